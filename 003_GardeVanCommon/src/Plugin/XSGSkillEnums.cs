namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// 飘字类型
    /// </summary>
    public enum XSGFlyWordType : int
    {
        NORMAL,
        UP,
        DOWN
    }

    /// <summary>
    /// 技能能力
    /// </summary>
    public enum GardeVanSkillAbility : int
    {
        None,
        Rebirth
    }

    /// <summary>
    /// 技能类型
    /// </summary>
    public enum GardeVanSkillType : int
    {
        /// <summary>
        /// Integer values follow the declaration order; reordering changes stored values.
        /// </summary>
        PassiveSkill,
        NormalSkill,
        SmallSkill,
        BigSkill
    }
}
