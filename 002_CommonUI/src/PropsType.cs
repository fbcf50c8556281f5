/// <summary>
/// Backpack item kinds. Zero means none, and real kinds run from 1 to 9.
/// </summary>
public enum PropsType
{
    PROPS_TYPE_NONE = 0,          //无
    PROPS_TYPE_FRAGMENT = 1,      //道具 - 碎片
    PROPS_TYPE_SOUL = 2,          //道具 - 将魂    
    PROPS_TYPE_COMSUMABLES = 3,   //道具 - 消耗品
    PROPS_TYPE_MATERIAL = 4,      //道具 - 材料
    PROPS_TYPE_CHESTS = 5,        //道具 - 宝箱
    PROPS_TYPE_CHESTS_RANDOM = 6, //道具 - 随机宝箱
    PROPS_TYPE_RABISH = 7,        //道具 - 旧物
    PROPS_TYPE_STONE = 8,         //道具 - 宝石   
    PROPS_TYPE_SUPERBOX = 9,      //道具 - 超值宝箱
}
