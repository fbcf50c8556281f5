/*
 * Serialises a battle's events into a BattleRecordData stream. The first recorded event writes a
 * header with name, description, time, scene, resource version and the GardeVanConfig version.
 * Each event, including that first one, is then encoded as a log entry with its elapsed
 * milliseconds. Output goes to an in-memory stream until SetOut redirects it. While paused, Record
 * drops events, and subclasses override DoRecorder to filter what is written.
 */
using System;
using System.IO;

using CommonAI.Zone;
using CommonAI.Zone.Replay;
using CommonLang.IO;

using GardeVanCommon;
using GardeVanCommon.Plugin;
using GardeVanCommon.Zone;

namespace GardeVanCommon.Client
{
    public class XSGRecorder
    {
        protected OutputStream mStream;
        protected TemplateManager mTemplates;

        private GardeVanConfig XSGConfig;
        public int SceneID { get; private set; }

        public string Name { get; set; }
        public string Desc { get; set; }
        public DateTime Time { get; set; }
        public string ResVersion { get; private set; }

        private bool isRecordHeader = false;

        protected bool isPause = false;

        public XSGRecorder(TemplateManager templates, int sceneID, string name)
        {
            mTemplates = templates;
            // Requires ExtConfig to be GardeVanConfig; otherwise RecorderHeader fails on
            // XSGConfig.Version.
            XSGConfig = templates.ExtConfig as GardeVanConfig;

            SceneID = sceneID;
            Name = name;
            Desc = "";
            // Time is when the recorder was built, not when the first event arrives. Because the
            // header is written lazily, it can still be overwritten before then.
            Time = DateTime.Now;
            ResVersion = templates.ResourceVersion;

            var ms = new MemoryStream();
            mStream = new OutputStream(ms, TemplateManager.MessageCodec);
        }

        public void SetOut(Stream stream)
        {
            // Clearing the flag gives each new target stream its own header before its first
            // event.
            isRecordHeader = false;
            mStream.SetStream(stream);
        }

        public void SetPause(bool isPause)
        {
            this.isPause = isPause;
        }

        public void Record(Event evt, long passTimeMS)
        {
            // The pause check comes before the header, so a recorder paused from the start writes
            // nothing at all, not even a header.
            if (isPause)
            {
                return;
            }
            RecorderHeader();
            DoRecorder(evt, passTimeMS);
        }

        /// <summary>
        /// Name, Desc and Time are read here, so changes made after the first recorded event never
        /// reach the header.
        /// </summary>
        protected void RecorderHeader()
        {
            if (isRecordHeader)
            {
                return;
            }
            isRecordHeader = true;
            var header = new BattleRecordData();
            header.Name = Name;
            header.Desc = Desc;
            header.Time = Time;
            header.SceneID = SceneID;
            header.ResVersion = ResVersion;
            header.Version = XSGConfig.Version;
            BattleRecordData.EncodeHead(mStream, header);
        }

        protected virtual void DoRecorder(Event evt, long passTimeMS)
        {
            var log = new BattleRecordData.EventLog();
            log.PassTimeMS = passTimeMS;
            log.EventData = evt;
            BattleRecordData.EncodeLog(mTemplates, mStream, log);
        }
    }
}
