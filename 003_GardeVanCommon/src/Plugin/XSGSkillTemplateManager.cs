/*
 * Lazily created singleton registry that maps a template ID to its XSGSkillTemplate. The first
 * registration for an ID wins and later ones are ignored.
 */
namespace GardeVanCommon.Plugin
{
    using System.Collections.Generic;

    public class XSGSkillTemplateManager
    {
        private static XSGSkillTemplateManager mInstance = null;
        private Dictionary<int, XSGSkillTemplate> mMap = null;

        private XSGSkillTemplateManager()
        {
            // The constructor publishes itself here, which is why GetInstance can discard the
            // result of new.
            mInstance = this;
            this.mMap = new Dictionary<int, XSGSkillTemplate>();
        }

        /// <summary>
        /// Null templates and IDs already present are ignored silently. To replace a template, call
        /// RemoveSkillTemplate first.
        /// </summary>
        public void AddSkillTemplate(XSGSkillTemplate template)
        {
            if ((this.mMap != null) && (template != null))
            {
                if (!this.mMap.ContainsKey(template.GetID()))
                {
                    this.mMap[template.GetID()] = template;
                }
            }
        }

        public static XSGSkillTemplateManager GetInstance()
        {
            if (mInstance == null)
            {
                new XSGSkillTemplateManager();
            }
            return mInstance;
        }

        public XSGSkillTemplate GetSkillTemplate(int id)
        {
            // Returns null for an unregistered ID.
            return ((this.mMap != null) ? (this.mMap.ContainsKey(id) ? this.mMap[id] : null) : null);
        }

        public void RemoveSkillTemplate(int id)
        {
            if ((this.mMap != null) && this.mMap.ContainsKey(id))
            {
                this.mMap.Remove(id);
            }
        }
    }
}
