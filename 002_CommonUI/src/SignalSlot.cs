using System;

/// <summary>
/// The battle's signals between its parts: big-skill features, pauses, drops and unit loading.
/// The events are static, so listeners must remove themselves when they go.
/// </summary>
public static class SignalSlot
{
    public static event Action<int> FeatureStart;
    public static event Action FeatureOver;
    /// <summary>
    /// (isPause, isPauseFrame): a frame pause also freezes animations and tweens. It is
    /// Util.BattlePauseEvent, which Util.ExcBattlePauseEvent raises.
    /// </summary>
    public static event Action<bool, bool> BattlePauseEvent
    {
        add { Util.BattlePauseEvent += value; }
        remove { Util.BattlePauseEvent -= value; }
    }
    public static event Action CollectDropItem;
    public static event Action LoadAllUnitFinishEvent;

    public static void ExcFeatureStart(int unitID)
    {
        if (FeatureStart != null) FeatureStart(unitID);
    }

    public static void ExcFeatureOver()
    {
        if (FeatureOver != null) FeatureOver();
    }

    public static void ExcCollectDropItem()
    {
        if (CollectDropItem != null) CollectDropItem();
    }

    public static void ExcLoadAllUnitFinishEvent()
    {
        if (LoadAllUnitFinishEvent != null) LoadAllUnitFinishEvent();
    }
}
