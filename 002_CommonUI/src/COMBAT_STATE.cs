/// <summary>
/// Combat phases, from stand-by at zero through waiting at three.
/// </summary>
public enum COMBAT_STATE
{ 
    STATE_STAND_BY = 0, //站立
    STATE_DOING = 1, 	//战斗
    STATE_ATT = 2, 		//出攻击
    STATE_WAITING = 3,	//准备攻击
};
