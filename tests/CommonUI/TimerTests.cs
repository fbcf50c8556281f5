/*
 * Checks XTimer's one-shot, per-frame, counted and removed timers on the simulated player loop.
 * Each test runs one frame after creating the instance and before adding timers.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    public class TimerTests
    {
        // One-shot, counted and endless timers on the player loop, and removal.
        [Fact]
        public void RunsOnceCountedAndEndlessTimers()
        {
            TestEnv.Reset();
            List<string> fired = new List<string>();
            XTimer timer = XTimer.Inst();
            PlayerLoop.RunFrame();
            timer.Once(0.5f, () => fired.Add("once"));
            int endless = timer.TickUpdate(0f, () => fired.Add("frame"));
            // Ten frames of 0.1 s pass the 0.5 s one-shot exactly once, and the zero-interval
            // timer fires on every frame.
            PlayerLoop.RunFrames(10, 0.1f);
            Assert.Single(fired, "once");
            Assert.Equal(10, fired.FindAll(f => f == "frame").Count);

            // Removing by the ID that TickUpdate returned stops that timer. The one-shot has
            // already gone, so nothing fires afterwards.
            timer.Remove(endless);
            fired.Clear();
            PlayerLoop.RunFrames(10, 0.1f);
            Assert.Empty(fired);
        }

        // Mended slip (XTimer.cs:65): a repeating timer keeps its interval after the first tick.
        [Fact]
        public void RepeatingTimerKeepsItsInterval()
        {
            TestEnv.Reset();
            List<int> frames = new List<int>();
            int frame = 0;
            XTimer.Inst();
            PlayerLoop.RunFrame();
            // Three ticks one second apart. At 0.25 s per frame that is every fourth frame, so
            // frames 4, 8 and 12, with none after the count of 3.
            XTimer.Inst().TickNumber(3, 1f, () => frames.Add(frame));
            for (frame = 1; frame <= 40; frame++)
            {
                PlayerLoop.RunFrame(0.25f);
            }
            Assert.Equal(new[] { 4, 8, 12 }, frames);
        }
    }
}
