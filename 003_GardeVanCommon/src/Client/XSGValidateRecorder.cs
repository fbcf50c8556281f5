/*
 * Validation recorder with the opposite filter. It keeps every ValidateEvent plus unit add,
 * field-change, death and object-removal events. It pauses itself after an XSGValidateResultEvent.
 */
using System.Collections.Generic;

using CommonLang.IO;
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using CommonAI.Zone.Helper;
using GardeVanCommon.Plugin;

namespace GardeVanCommon.Client
{
    public class XSGValidateRecorder : XSGRecorder 
    {
        /// <summary>
        /// Matching is by exact runtime type name, so a subclass of these types is skipped unless
        /// it is also a ValidateEvent.
        /// </summary>
        private List<string> maskMessages = new List<string> { 
            typeof(AddUnitEvent).FullName,
            typeof(UnitFieldChangedEvent).FullName,
            typeof(UnitDeadEvent).FullName,
            typeof(RemoveObjectEvent).FullName
        };

        public XSGValidateRecorder(TemplateManager templates, int sceneID, string name)
            : base(templates, sceneID, name)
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

            // The pause follows the write, so the result event is recorded if it passes the mask.
            if (evt is XSGValidateResultEvent)
            {
                SetPause(true);
            }
        }

        private bool IsMaskEvent(Event evt)
        {
            if (evt is ValidateEvent) return true;
            return (maskMessages.Contains(evt.GetType().FullName));
        }
    }
}
