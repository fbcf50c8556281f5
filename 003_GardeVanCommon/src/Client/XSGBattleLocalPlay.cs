/*
 * Runs a battle entirely in-process. A scene built by the template factory serves as the zone, and
 * the local actor's actions are pushed straight into it. Every event and actor response the zone
 * raises comes back through the InstanceZoneListener callbacks and is handed to the client Layer.
 * Before that hand-off, each message can be copied to an optional replay recorder and an optional
 * validation recorder, tagged with the zone's elapsed milliseconds. Ping is always zero because
 * nothing crosses a network.
 */
using System;

using CommonLang;
using CommonAI;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Script;
using CommonAI.Zone.ZoneEditor;
using CommonAI.Zone.Template;
using CommonAI.ZoneClient;
using CommonAIClient.Client;
using GardeVanCommon.Client;
using GardeVanCommon.Zone;
using GardeVanCommon.Plugin;

namespace GardeVanCommon.Client
{
    public class XSGBattleLocalPlay : AbstractBattle, InstanceZoneListener
    {
        private EditorScene mZone;

        private InstanceUnit mSender;
        //my recoder
        private XSGReplayRecorder mReplayRecorder;
        private XSGValidateRecorder mValidateRecorder;
        private int mRecvPack = 0;

        private int mSendPack = 0;
        
        public EditorScene Zone { get { return mZone; } }
        public override int CurrentPing
        {
            get { return 0; }
        }

        public override long RecvPackages
        {
            get { return mRecvPack; }
        }

        public override long SendPackages
        {
            get { return mSendPack; }
        }

        public override bool IsNet
        {
            get { return false; }
        }

        public override RoomService.Net.BsServer.KickedByServerNotifyB2C KickMessage
        {
            get { return null; }
        }

        public  SceneData SceneData { get { return this.Zone.Data; } }

        // 用于终止回复的记录
        private bool IsCanRecorder =true;
        public XSGBattleLocalPlay(EditorTemplates data_root, SceneData scene, int splitDIV, ISceneScriptFactory scriptEngine = null)
            : base(data_root)
        {
            Layer.ActorSyncMode = SyncMode.SYNC_ALL;
            // Passing this as the listener routes the zone's output into onEventHandler and
            // onResponseHandler. The spatial division is splitDIV grid cells wide: splitDIV 4 with
            // a cell width of 16 gives 64.
            mZone = TemplateManager.Factory.CreateEditorScene(data_root.Templates, (InstanceZoneListener)this, scene, scriptEngine, splitDIV * scene.Terrain.GridCellW);
            mZone.IsSyncZ = true;
            // With no server to answer, the scene entry is queued into the zone itself, together
            // with the resource version.
            mZone.queueEvent(new ClientEnterScene(scene.ID, data_root.Templates.ResourceVersion));
        }

        public override void SendAction(CommonAI.Zone.Action action)
        {
            // The sending unit is looked up once the layer has an actor, then cached. Actions sent
            // before that carry a null sender.
            if (mSender == null && Layer.Actor != null)
            {
                mSender = Zone.getUnit(((ZoneObject)Layer.Actor).ObjectID);
            }
            action.sender = mSender;
            Zone.pushAction(action);
            mSendPack++;
        }
        public void onEventHandler(Event e)
        {
            mRecvPack++;

            // Recorders see each message before the layer processes it. Once StopRecorder has run,
            // nothing in this class turns recording back on.
            if (IsCanRecorder)
            {
                if (mReplayRecorder != null)
                {
                    mReplayRecorder.Record(e, Zone.PassTimeMS);
                }

                if (mValidateRecorder != null)
                {
                    mValidateRecorder.Record(e, Zone.PassTimeMS);
                }

            }

            Layer.ProcessMessage(e);
        }
        public void onResponseHandler(InstanceZoneObject obj, ActorRequest req, ActorResponse rsp)
        {
            mRecvPack++;

            if (IsCanRecorder)
            {
                if (mReplayRecorder != null)
                {
                    mReplayRecorder.Record(rsp, Zone.PassTimeMS);
                }

                if (mValidateRecorder != null)
                {
                    mValidateRecorder.Record(rsp, Zone.PassTimeMS);
                }

            }

            
            Layer.ProcessMessage(rsp);
        }

        /// <summary>
        /// Both recorders are replaced on every call, so an omitted argument clears that recorder.
        /// </summary>
        public void SetRecoder(XSGReplayRecorder replayRecorder = null, XSGValidateRecorder validateRecorder = null)
        {
            mReplayRecorder = replayRecorder;
            mValidateRecorder = validateRecorder;
        }

        public void StopRecorder()
        {
            IsCanRecorder = false;
        }
    }
}
