/// <summary>
/// Loads the config tables that battles read often, once, when the login screen opens.
/// </summary>
public class PreloadSqlitData : Singleton<PreloadSqlitData>
{
    public override void InitInstance()
    {
        BattleHpConfig.GetInstance();
    }
}
