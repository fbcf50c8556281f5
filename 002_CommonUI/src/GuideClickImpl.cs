using TalviDexLuaEngine;

/// <summary>
/// For the steps that show the guide figure: hides it again (DataManager.role.ShowChenXiao) once
/// the tutorial ends.
/// </summary>
public class GuideClickImpl : UETutoialSystem.ICommunicate
{
    public void OnTutoialEnd()
    {
        Lua.doString("DataManager.role.ShowChenXiao=false");
    }
}
