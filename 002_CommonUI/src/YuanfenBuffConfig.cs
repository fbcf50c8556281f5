/// <summary>
/// A row of the relation (yuanfen) table. YuanfenID groups a hero's relations; Class1 is the
/// related hero or equip; Next is the UniID of the next stage of the relation.
/// </summary>
public class YuanfenBuffConfig
{
    public int UniID { get; set; }
    public int YuanfenID { get; set; }
    public string Type { get; set; }
    public string Class1 { get; set; }
    public int Next { get; set; }
}
