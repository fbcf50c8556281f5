/*
 * Builds a vertical scroll bar beside a scroll page's item area. It uses a 14-pixel-wide parent
 * canvas at the area's right edge, a fill strip and seek slider inside the bar, and 12x12 arrow
 * buttons on the parent canvas. Initialize wires an existing instance, while the static Create
 * builds a new one with no up-arrow canvas. Either way the pieces go to one UIPanXSlider, which
 * the seek slider and button canvases add as their listener, so that slider is where input and
 * page movement meet.
 */
using CommonUI.Editor.Math;
using CommonUI.UI;

namespace CommonUI.Editor.UI
{
    public class ScrollBar : UECanvasClip
    {
        public float FADE_DURATION = 0.5f;
		
        private UIPanXSlider mPanSlider = null;
        private UEImageBox mDownBtn = null;
        
        public bool hasScroll = false;

        private float mDuration = 0;
        /// <summary>
        /// hasScroll becomes true only here; Create leaves it false.
        /// </summary>
        public void Initialize(UEScrollPanEx pPage, UEImageBox pDownBtn)
        {
            mDownBtn = pDownBtn;
            hasScroll = true;

            // 12 is the arrow size and 2 the right margin, so an item area 200 high gives a 14x188
            // bar canvas.
            int cScrollWidth = 12 + 2;
            int cScrollHeight = (int)pPage.ItemArea.Height - 12;

            UECanvas cCavnvas = new UECanvas();
            cCavnvas.Initialize((int)cScrollWidth, (int)cScrollHeight);
            cCavnvas.SetCoord((int)pPage.ItemArea.XMax - 12 - 2, (int)(pPage.ItemArea.YMin + 10));

            //! 添加父物件
            cCavnvas.AddNode(this);

            UEImageBox cImgFill = new UEImageBox();
            // The track leaves room for two 12-pixel arrows plus 8 pixels, so for a bar height of
            // 188 it is 168 high.
            cImgFill.Initialize(6, cScrollHeight - 12 - 8);
            cImgFill.SetArgbColor(0x88164D69);
            cImgFill.SetCoord(0, 0);
            this.AddNode(cImgFill);

            UIXSlider cSeekSlider = new UIXSlider();
            cSeekSlider.Initialize();
            cSeekSlider.SetCoord(0, 0);
            this.AddNode(cSeekSlider);

			UECanvas cUpBtn = new UECanvas();
			cUpBtn.Initialize(12, 12);
            // Uses the bar's Y as it stands at this point, placing the up arrow 10 above it.
            cUpBtn.SetCoord(pPage.ItemArea.XMax-12-2, this.Y - 10);
			
			cCavnvas.AddNode(cUpBtn);

			UEImageBox cUpImg = new UEImageBox();
			cUpImg.Initialize(12, 12);
			cUpImg.SetCoord(0, 0);
			cUpBtn.AddNode(cUpImg);
			

			UECanvas cDownBtn = new UECanvas();
			cDownBtn.Initialize(12, 12);
            // With a bar height of 188 the down arrow's Y is 171 plus the bar's Y.
            cDownBtn.SetCoord(pPage.ItemArea.XMax - 12 - 2, cScrollHeight - 12 + this.Y -5);
			
			cCavnvas.AddNode(cDownBtn);

            // Without a caller image the bar makes its own 12x12 one, as Create does.
            if (pDownBtn == null)
            {
                pDownBtn = new UEImageBox();
                pDownBtn.Initialize(12, 12);
                mDownBtn = pDownBtn;
            }
            pDownBtn.SetCoord(0, 0);
            cDownBtn.AddNode(pDownBtn);

            //! 添加拖动条
            this.mPanSlider = new UIPanXSlider();
            this.mPanSlider.Initialize(pPage, cSeekSlider, cImgFill, cUpImg, pDownBtn, this);
            cSeekSlider.AddListener(this.mPanSlider);
            cUpBtn.AddListener(this.mPanSlider);
            cDownBtn.AddListener(this.mPanSlider);

            this.mDuration = 0;
        }

        public static ScrollBar Create(UEScrollPanEx pPage)
        {
            ScrollBar cSlider = new ScrollBar();

            int cScrollWidth = 12 + 2;
            int cScrollHeight = (int)pPage.ItemArea.Height - 12;

            UECanvas cCavnvas = new UECanvas();
            cCavnvas.Initialize((int)cScrollWidth, (int)cScrollHeight);
            cCavnvas.SetCoord((int)pPage.ItemArea.XMax - 12 - 2, (int)(pPage.ItemArea.YMin + 10));

            //! 添加父物件
            cCavnvas.AddNode(cSlider);

            UEImageBox cImgFill = new UEImageBox();
            cImgFill.Initialize(6, cScrollHeight - 12 - 8);
            cImgFill.SetArgbColor(0x88164D69);
            cImgFill.SetCoord(0, 0);
            cSlider.AddNode(cImgFill);

            UIXSlider cSeekSlider = new UIXSlider();
            cSeekSlider.Initialize();
            cSeekSlider.SetCoord(0, 0);
            cSlider.AddNode(cSeekSlider);

            UEImageBox cImg = new UEImageBox();
            cImg.Initialize(12, 12);
            cImg.SetCoord(0, 0);
            cSlider.AddNode(cImg);

            UECanvas cDownBtn = new UECanvas();
            cDownBtn.Initialize(12, 12);
            // Unlike Initialize, this subtracts YMin and drops the 5-pixel lift, so height 188
            // with YMin 10 gives 166 plus the bar's Y.
            cDownBtn.SetCoord(pPage.ItemArea.XMax - 12 - 2, cScrollHeight - 12 - (int)pPage.ItemArea.YMin + cSlider.Y);
            cCavnvas.AddNode(cDownBtn);

            UEImageBox cDown = new UEImageBox();
            cDown.Initialize(12, 12);
            cDown.SetCoord(0, 0);
            cDownBtn.AddNode(cDown);

            //! 添加拖动条
            cSlider.mPanSlider = new UIPanXSlider();
            // The image added to the bar itself fills the up-image slot, since Create makes no
            // up-arrow canvas.
            cSlider.mPanSlider.Initialize(pPage, cSeekSlider, cImgFill, cImg, cDown, cSlider);
            cSeekSlider.AddListener(cSlider.mPanSlider);
            cDownBtn.AddListener(cSlider.mPanSlider);

            cSlider.mDuration = 0;
            return cSlider;
        }
    }
}
