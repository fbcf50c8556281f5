/// <summary>
/// The 3D formation shown behind the forms. A form's help button turns its clicks off while the
/// help is up.
/// </summary>
public partial class Formation3DManager
{
    private static Formation3DManager sInstance;

    public static Formation3DManager Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new Formation3DManager();
            }
            return sInstance;
        }
    }

    /// <summary>
    /// Whether a click on the formation reaches its heroes.
    /// </summary>
    public bool Clickable = true;
}
