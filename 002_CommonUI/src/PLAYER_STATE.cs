/// <summary>
/// Fourteen player states numbered 0 to 13 in declaration order; inserting one shifts every later
/// value.
/// </summary>
public enum PLAYER_STATE
{
    STATE_DEFY = 0,
    STATE_DEFY_OVER,
    STATE_SEC,
    STATE_RUN,
    STATE_WIN,
    STATE_SEC_KILL,
    STATE_SEC_KILL_RUN,
    STATE_WIN_LOOK_ESCAPE,
    STATE_SHOT_ESCAPE,
    STATE_RUNKILL_ESCAPE,
    STATE_KILL_ESCAPE,
    STATE_BESNEAKED,
    STATE_SNEAK_AFTER_SPRINT,
    STATE_BESNEAK_AFTER_SPRINT
}
