using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.ZoneEditor;
using GardeVanCommon.Plugin;

namespace GardeVanCommon.Zone
{
    /// <summary>
    /// The battle scene: it ends once only one force has units left, and reports the result.
    /// </summary>
    public class GardeVanScene : EditorScene
    {
        /// <summary>
        /// The player's side, for the validation result.
        /// </summary>
        public byte OurForce = 1;

        public bool IsOver { get; private set; }

        public GardeVanScene(InstanceZoneListener listener, SceneData data, TemplateManager templates)
            : base(templates, listener, data)
        {
        }

        /// <summary>
        /// Adds a reinforcement; the units already on its side hear of it.
        /// </summary>
        public GardeVanUnit AddRescueUnit(UnitInfo info, string name, byte force, int level, float x, float y)
        {
            GardeVanUnit rescue = AddUnit(info, name, force, level, x, y) as GardeVanUnit;
            foreach (InstanceUnit u in Units)
            {
                GardeVanUnit gu = u as GardeVanUnit;
                if (gu != null && gu != rescue && gu.Force == force && gu.IsActive)
                {
                    gu.RaiseRescueEnter(rescue);
                }
            }
            return rescue;
        }

        protected override void onUpdate()
        {
            int forces = 0;
            // No force left standing is a draw, won by none.
            byte winForce = byte.MaxValue;
            bool any = false;
            foreach (InstanceUnit u in Units)
            {
                GardeVanUnit gu = u as GardeVanUnit;
                if (gu == null)
                {
                    continue;
                }
                gu.FlushValidateEvents();
                any = true;
                // A unit waiting for rebirth still counts for its side.
                if (!gu.isSummon && (!gu.IsDead || gu.Info.RebirthTimeMS > 0) && (forces & (1 << gu.Force)) == 0)
                {
                    forces |= 1 << gu.Force;
                    winForce = gu.Force;
                }
            }
            if (IsOver || !any || (forces & (forces - 1)) != 0)
            {
                return;
            }
            IsOver = true;
            XSGValidateResultEvent result = new XSGValidateResultEvent();
            result.isWin = forces != 0 && winForce == OurForce;
            queueEvent(result);
            XSGReportOverEvent over = new XSGReportOverEvent();
            over.winForce = winForce;
            queueEvent(over);
        }
    }
}
