/**
 *绝技播放类型
 */
public enum BigSkillFeatureType
{
    //战斗开始
    Start,

    //战斗结束
    Over
}
