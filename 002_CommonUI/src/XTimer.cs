/*
 * Lazily creates one persistent timer object that counts down registered callbacks in Update. Each
 * registration gets an id from a static counter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class XTimer : MonoBehaviour
{
    static XTimer _inst;
    static int _generator;
    Dictionary<int, XTimerData> _snap = new Dictionary<int, XTimerData>();

    public static XTimer Inst()
    {
        if (_inst == null)
        {
            var gameObj = new GameObject("XTimer");
            DontDestroyOnLoad(gameObj);
            _inst = gameObj.AddComponent<XTimer>();
        }
        return _inst;
    }

    public long Once(float interval, Action callback)
    {
        return TickNumber(1, interval, callback);
    }

    public int TickNumber(int ticks, float interval, Action callback)
    {
        var data = new XTimerData
        {
            ticks = ticks,
            interval = interval,
            period = interval,
            callback = callback
        };
        // Ids start at 1 and increase with each registration; Remove takes that id.
        _snap.Add(++_generator, data);
        return _generator;
    }

    public int TickUpdate(float interval, Action callback)
    {
        // The very large tick count makes the timer repeat until it is removed.
        return TickNumber(99999999, interval, callback);
    }

    public void Remove(int key)
    {
        _snap.Remove(key);
    }

    void Update()
    {
        // Iterating over a copy of the keys lets callbacks add or remove timers; TryGetValue then
        // skips any entry already removed.
        var keys = new List<int>(_snap.Keys);
        foreach (var k in keys)
        {
            XTimerData v;
            if (_snap.TryGetValue(k, out v))
            {
                // A timer fires at most once per frame, and any overshoot past zero is discarded.
                v.interval -= Time.deltaTime;

                if (v.interval <= 0)
                {
                    v.ticks--;
                    // The interval is restored after firing, so TickNumber(3, 1f, cb) fires
                    // about once a second.
                    v.interval = v.period;

                    if (v.callback != null)
                    {
                        v.callback();
                    }
                }

                // A timer created with 0 or fewer ticks is removed on the first Update without
                // firing.
                if (v.ticks <= 0)
                {
                    _snap.Remove(k);
                }
            }
        }
    }

    /// <summary>
    /// interval is the time remaining; period is the value it resets to.
    /// </summary>
    class XTimerData
    {
        public int ticks;
        public float interval;
        public float period;
        public Action callback;
    }
}
