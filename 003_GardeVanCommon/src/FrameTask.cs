/*
 * FrameTaskQueue holds a list of FrameTasks and advances every one of them by a frame on each of
 * its own Update calls. A task fires its callback when its frame counter reaches the interval,
 * then starts counting again from zero. AddFrameTask always creates one-shot tasks. Such a task
 * fires once, is marked over, and is removed in the same queue pass.
 */
using System;
using System.Collections.Generic;

namespace GardeVanCommon
{
    /// <summary>
    /// 帧数触发任务。
    /// </summary>
    public class FrameTask
    {
        /// <summary>
        /// Pause and over are separate states; a task is over once its repeats run out.
        /// </summary>
        bool isPause = false;
        bool isOver = false;
        /// <summary>
        /// repeatTimes counts completed callbacks. passFrameCount counts frames since the last
        /// firing.
        /// </summary>
        int repeatTimes = 0;
        int passFrameCount = 0;
        readonly int intervalFrameCount;
        readonly Action callback;
        readonly int repeatCount;

        public FrameTask(int intervalFrameCount, int repeatCount, Action callback)
        {
            this.callback = callback;
            this.intervalFrameCount = intervalFrameCount;
            this.repeatCount = repeatCount;
        }

        internal void Update()
        {
            if (isPause)
                return;
            if (isOver)
                return;
            passFrameCount++;
            // With an interval of 3, the callback fires on every third Update. An interval of 0 or
            // 1 fires on every Update.
            if (intervalFrameCount > passFrameCount)
                return;
            else
            {
                passFrameCount = 0;
            } 
            // A repeatCount of zero or less never runs the callback and never sets isOver. The
            // counter still resets each interval.
            if (repeatCount > 0)
            {
                callback();
                repeatTimes++;
                // Once the repeats run out the task ends, and FrameTaskQueue removes it.
                if (repeatTimes >= repeatCount)//结束。
                {
                    isOver = true;
                }
            }
        }
        public bool IsOver
        {
            get
            {
                return this.isOver;
            }
        }

    }
    /// <summary>
    /// 帧计数器，管理很多帧任务。
    /// </summary>
    public class FrameTaskQueue
    {
        public FrameTaskQueue()
        {

        }
        /// <summary>
        /// 添加任务。
        /// </summary>
        /// <param name="intervalFrameCount">间隔帧数：经过多少帧后执行当前命令。</param>
        /// <param name="callback">回调。</param>
        public  void AddFrameTask(int intervalFrameCount , Action callback)
        {
            // The repeat count is fixed at 1, so the callback runs once and the task then leaves
            // the queue.
            FrameTask task = new FrameTask(intervalFrameCount,1, callback);
            lock (frameTaskList)
            {
                frameTaskList.Add(task);
            }
        }

        public void Update()
        {
            for (int i = 0; i < frameTaskList.Count; i++)
            {
                FrameTask task = frameTaskList[i];
                task.Update() ;
                if (task.IsOver)
                {
                    // Stepping i back after RemoveAt keeps the next task, which shifted into slot
                    // i, from being skipped.
                    frameTaskList.RemoveAt(i);
                    i--;
                }
            }
        }
        List<FrameTask> frameTaskList = new List<FrameTask>();
    }

}
