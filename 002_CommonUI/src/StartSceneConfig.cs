/// <summary>
/// The story scene the role is in.
/// </summary>
public class StartSceneConfig
{
    public int ID { get; set; }
    public string Name { get; set; }
}
