/// <summary>
/// A quality box that takes touches.
/// </summary>
public class MFUIClickableQualityBox : MFUIQualityBox
{
    public MFUIClickableQualityBox(string name, int size) : base(name, size)
    {
        Enable = true;
    }
}
