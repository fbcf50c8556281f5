using System;
using System.Collections.Generic;

/// <summary>
/// Fixed-time local notifications. The device has no notification service here, so the next time
/// of each stays in scheduled.
/// </summary>
public class NotifyConfigManager
{
    public Dictionary<int, DateTime> scheduled = new Dictionary<int, DateTime>();

    /// <summary>
    /// Schedules each notification at its next time of day after the server time.
    /// </summary>
    public void UpdateFixtimeNotifications()
    {
        DateTime now = GameDataManager.Instance.serverTime;
        scheduled.Clear();
        foreach (NotifyConfig cfg in StaticDatabase.Instance.queryData<NotifyConfig>("SELECT * FROM notify_config"))
        {
            DateTime at = now.Date.AddHours(cfg.Hour).AddMinutes(cfg.Minute);
            if (at <= now)
            {
                at = at.AddDays(1);
            }
            scheduled[cfg.ID] = at;
        }
    }
}
