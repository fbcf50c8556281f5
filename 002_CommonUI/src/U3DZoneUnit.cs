using CommonAI.Zone;

/// <summary>
/// A zone unit as the client sees it: its side, what it is doing and its HP and MP, kept up to
/// date from the battle's events.
/// </summary>
public class U3DZoneUnit
{
    public int ObjectID;
    public int TemplateID;
    public byte Force;
    public UnitActionStatus actionStatus = UnitActionStatus.Idle;
    public int HP;
    public int MaxHP;
    public int MP;
    public int MaxMP;

    public bool IsDead
    {
        get { return actionStatus == UnitActionStatus.Dead; }
    }
}
