/// <summary>
/// Holds a channel and address pair with no logic.
/// </summary>
public class ActiveCodeConfig
{
	public int Channel { get; set; }
	public string Addr { get; set; }
}
