/*
 * Defines the abstract buff behaviour. A factory fills it through SetArg with a template ID, buff
 * properties and buff state. Callers then run its virtual hooks for begin, update, end and hit
 * against a virtual unit.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;
using GardeVanCommon.Lua;

namespace GardeVanCommon.Plugin
{
    public abstract class XSGBuffBase
    {
        public int mTemplateID = 0;
        public GardeVanBuffProperties mProp = null;
        /// <summary>
        /// Set only by OnBuffBegin, so it is null until a begin has run. An override of the begin
        /// hook keeps it only by calling base.
        /// </summary>
        public GardeVanVirtualUnit mSender = null;
        private InstanceUnit.BuffState buff = null;
        public bool IsActive = true;

        protected string buffBeginFormat = "{0}buffBegin {1}={2},{3}={4}";
        protected string buffEndFormat = "{0}buffEnd {1}={2},{3}={4}";

        public XSGBuffBase()
        {

        }

        public virtual void SetArg(int templateID, GardeVanBuffProperties prop, InstanceUnit.BuffState buff)
        {
            this.mTemplateID = templateID;
            this.mProp = prop;
            this.buff = buff;
        }

        public virtual void Dispose()
        {
            mProp = null;
        }

        public virtual void OnBuffBegin(GardeVanVirtualUnit unitVirtual, GardeVanVirtualUnit sender)
        {
            mSender = sender;
        }

        public virtual void OnBuffUpdate(GardeVanVirtualUnit unitVirtual)
        {
 
        }

        public virtual void OnBuffEnd(GardeVanVirtualUnit unitVirtual)
        {
 
        }

        /// <summary>
        /// The default hit hook does nothing and reports 0.
        /// </summary>
        public virtual int OnHit(GardeVanVirtualUnit hitter, GardeVanVirtualUnit attacker, AttackSource source)
        {
            return 0;
        }
    }
}
