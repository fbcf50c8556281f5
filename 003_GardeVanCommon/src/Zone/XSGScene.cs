using CommonAI.Zone.Instance.Script;
using CommonAI.Zone;
using CommonAI.Zone.Template;
using CommonAI.Zone.Instance;
using CommonAI.Zone.ZoneEditor;
using GardeVanCommon.Zone;
using GardeVanCommon.Plugin;
using CommonAI.Zone.Instance.Formula;
using CommonAI.Protocol;
using CommonLang.Codecs;

namespace GardeVanCommon.Zone
{
    /// <summary>
    /// XSGSceneState 场景状态
    /// </summary>
    public enum StageState
    {
        /// <summary>
        /// State order defines the integer values; keep new states appended.
        /// </summary>
        DEFAULT,
        FORMATE,//主场编队 PVP
        WAIT,//FORMATE 结束,WAIT
        GUARD, //无Activity的等待，比如PVP比武等待玩家上线，PVE完成一波，刷下一波
        GOTO_NEXT, //使用说对话的时候进行屏蔽。
        GAME_OVER//游戏结束 
    }

    public enum XUnitState
    { 
        GUARD, //占用的点
        BACK,  //退场
        WAIT,  //等待玩家信号
        GO_INTO_NEXT,//进入下一个阶段
        FORMATE,//编队阶段
        GOTO_NEXT//过场使用说话的时候需要屏蔽角色
    };
}
