using CommonUI.Node;

/// <summary>
/// A quality box that answers taps: OnClick gets the box when it is touched.
/// </summary>
public class MFUIClickableQualityBox : MFUIQualityBox
{
    public delegate void ClickHandler(MFUIClickableQualityBox sender);

    public event ClickHandler OnClick;

    public MFUIClickableQualityBox(string name, int size) : base(name, size)
    {
        Enable = true;
        OnTouchClick = sender =>
        {
            if (OnClick != null)
            {
                OnClick(this);
            }
        };
    }
}
