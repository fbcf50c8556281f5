/*
 * Opens a hero card detail by passing the HeroData to the Lua function ShowHeroCard in table
 * HeroCardDetailModule.
 */
using CommonUI.Display;
using CommonUI.Editor.UI;
using CommonUI.Action;
using CommonUI.Node;
using com.GardeVan.Protocol;
using SLua;

public class MFUIHeroCardDetail
{
    public static void Show(HeroData hero)
    {
        LuaTable module = XSanguoLuaEngine.Lua.getTable("HeroCardDetailModule");
        LuaFunction func = module["ShowHeroCard"] as LuaFunction;
        func.vcall(new object[] { hero });
    }
}
