/// <summary>
/// A row of the notification table: a message shown every day at a fixed time.
/// </summary>
public class NotifyConfig
{
    public int ID { get; set; }
    public int Hour { get; set; }
    public int Minute { get; set; }
    public string Text { get; set; }
}
