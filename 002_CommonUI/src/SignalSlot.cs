using System;

/// <summary>
/// Interim (issue 11): the battle signals Util raises; here the all-units-loaded event.
/// </summary>
public static class SignalSlot
{
    public static event Action LoadAllUnitFinishEvent;

    public static void ExcLoadAllUnitFinishEvent()
    {
        if (LoadAllUnitFinishEvent != null)
        {
            LoadAllUnitFinishEvent();
        }
    }
}
