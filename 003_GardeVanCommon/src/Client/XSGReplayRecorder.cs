/*
 * Replay recorder. It writes every event except pure validation events and any whose full type
 * name is in the ignore list, which starts empty. Once an XSGReportOverEvent arrives it pauses
 * itself, so nothing after the battle report is written.
 */
using System.Collections.Generic;
using CommonLang.IO;
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using CommonAI.Zone.Helper;
using GardeVanCommon.Plugin;


namespace GardeVanCommon.Client
{
    public class XSGReplayRecorder :  XSGRecorder 
    {
        private List<string> IgnoreMessages = new List<string>();
        public XSGReplayRecorder(TemplateManager templates, int sceneID, string name) : base(templates, sceneID, name)
        {
        }

        protected override void DoRecorder(Event evt, long passTimeMS)
        {
            if (IsMaskEvent(evt))
            {
                var log = new BattleRecordData.EventLog();
                log.PassTimeMS = passTimeMS;
                log.EventData = evt;
                BattleRecordData.EncodeLog(mTemplates, mStream, log);
            }

            // The pause follows the write, so the report event itself is still recorded if it
            // passes the mask.
            if (evt is XSGReportOverEvent)
            {
                SetPause(true);
            }
        }

        private bool IsMaskEvent(Event evt)
        {
            // An event that is both a ValidateEvent and a ReplayEvent is kept.
            if (evt is ValidateEvent && !(evt is ReplayEvent)) return false;
            string classname = evt.GetType().FullName;

            if (IgnoreMessages.Contains(classname)) return false;
            return true;
        }
    }
}
