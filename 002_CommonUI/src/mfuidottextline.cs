/*
 * Shows a description as rows of labels, each with a fixed number of characters, next to either a
 * dot image or an index number. Nothing is built until Init runs, or until Text is set, which
 * clears the children and calls Init. Index must be set before that, because it is read only while
 * building. The bounds take the given width and the wrapped height.
 */
using System;
using System.Text;
using CommonUI.Node;
using CommonUI.Editor.UI;
using CommonUI.Layout;
using CommonUI.Gemo;


public class MFUIDotTextLine : DisplayNode
{
    private string mDesc;
    private bool mUseDot;    
    private int mCurrIndex;

    private int mFontSize = 20;
    private int mCharNumPerLine = 10;
    private float mLineWidth = 100;
    private float mLineHeight = 25;
    private UInt32 mTxtColor = 0xa0a0a0ff;

    public MFUIDotTextLine(int width, int charNumPerLine, string str = "")
        : base(string.Empty)
    {
        mDesc = str;
        mLineWidth = width;
        mCharNumPerLine = charNumPerLine;
    }

    public void Init()
    {
        // The text starts 12 pixels right of the marker's X, so at 17.
        float X = 0;
        if (mUseDot)
        {
            UEImageBox img = new UEImageBox();
            img.setSize(18, 18);
            CommonUI.Display.Image  circleImg = LoaderUtils.LoadImage("/common/", "ui_common_landian");
            img.Layout.SetImage(circleImg, UILayoutStyle.Style.STYLE_CENTER);

            AddChild(img);
            img.X = 5;
            img.Y = 5;

            X = img.X;
        }
        else
        {
            UELabel lblCount = new UELabel();
            lblCount.setSize(18, 18f);
            lblCount.Text = mCurrIndex+string.Empty;
            lblCount.SetFontSize(mFontSize);
            lblCount.SetTextColor(mTxtColor);

            AddChild(lblCount);

            lblCount.X = 5;

            X = lblCount.X;
        }

        // Rounds up: 25 characters at 10 per line give 3 rows, a height of 75, and bounds 85 high.
        int lineNum = mDesc.Length % mCharNumPerLine == 0 ? mDesc.Length / mCharNumPerLine : (mDesc.Length / mCharNumPerLine + 1);
        float height = lineNum * mLineHeight;

        this.ShowChars(lineNum, mDesc, this, X+12);
       
        // The width is always the constructor's width, however long the rows are.
        Bounds = new Rectangle2D(mLineWidth, height+10);
    }

    private void ShowChars(int lineNum, string str, DisplayNode parent, float x)
    {
        for (int i = 0; i < lineNum; i++)
        {
            UELabel lbl = new UELabel();

            string currLine = this.GetCurrLine(str, i);
            lbl.Text = currLine;
            lbl.SetFontSize(this.mFontSize);
            lbl.SetTextColor(this.mTxtColor);
            lbl.X = x;
            // The rows stack downward from the top in mLineHeight (25-pixel) steps.
            lbl.Y = this.mLineHeight * i;

            parent.AddChild(lbl);
        }
    }

    /// <summary>
    /// Returns up to mCharNumPerLine characters starting at line × mCharNumPerLine; the last row
    /// can be shorter.
    /// </summary>
    private string GetCurrLine(string str, int line)
    {
        StringBuilder builder = new StringBuilder();
        int start = line * mCharNumPerLine;
        for (int i = start; i < Math.Min(start + mCharNumPerLine, str.Length); i++)
        {
            builder.Append(str[i]);
        }
        
        return builder.ToString() ;
    }   

    public string Text
    {
        set
        {
            mDesc = value;
            // The old marker and rows go first, so setting the text again does not add a second
            // set of labels.
            this.RemoveAllChildren(true);
            this.Init();
        }
    }

    public int Index
    {
        // Only stored; the number appears at the next Init or Text set.
        set
        {
            mCurrIndex = value;
        }
    }
}
