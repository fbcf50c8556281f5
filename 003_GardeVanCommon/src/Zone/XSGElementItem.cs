/*
 * A selectable map cell item takes its element type from the template properties and records
 * whether it has been selected. Select sets the flag, and it queues a Select event on the zone
 * only when the item is client-visible, which holds only for force 0. The two static comparers
 * order items by element type or by ID, for use as sort callbacks.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.RTS;
using CommonAI.RTS.Manhattan;
using GardeVanCommon.Plugin;

namespace GardeVanCommon.Zone
{
    /// <summary>
    /// 游戏摆放的地图格子（可以被选择）
    /// </summary>
    public class XSGElementItem : InstanceItem
    {
        /// <summary>
        /// This is copied from the template's GardeVanItemProperties once, in the constructor.
        /// </summary>
        public GardeVanCommon.Plugin.ElementType elementType;
        public bool isSelected = false;
        /// <summary>
        /// 我将不可见的地图编辑器才显示的物件，加入为 视野为0 这样普通逻辑单位看不到他，客户端有需要的地方开一个视野里面才能看到。
        /// </summary>
        public override bool ClientVisible
        {
            // This is true only when Force is 0. That gates whether Select sends anything to
            // clients.
            get { return Force == 0; }
        }

        protected GardeVanScene xSanguoScene = null;
        public GardeVanScene XSGScene
        {
            get
            {
                // Cached on first read; throws if the template factory is not an
                // GardeVanZoneFactory.
                if (this.xSanguoScene == null)
                    this.xSanguoScene = (TemplateManager.Factory as GardeVanZoneFactory).GardeVanScene;
                return this.xSanguoScene;
            }
        }

         
    
        
        /// <summary>
        /// The cast result is used directly, so the template properties must be
        /// GardeVanItemProperties or construction throws.
        /// </summary>
        public XSGElementItem(InstanceZone zone, ItemTemplate item, string name, byte force, InstanceUnit creater)
            :
            base(zone, item, name, force, creater)
        {
            // Throws if the template properties are not GardeVanItemProperties.
            this.elementType = (item.Properties as GardeVanItemProperties).elementType;
        }


        protected override void onAdded()
        {
        }


        protected override void onRemoved()
        {

        }


        protected override void onUpdate()
        {
        }

        /// <summary>
        /// isSelected is set even when the item is not client-visible. In that case no event is
        /// queued.
        /// </summary>
        public void Select()
        {
            this.isSelected = true;
            if (this.ClientVisible)
            {
                XSGElementItemEvent eve = new XSGElementItemEvent();
                eve.actionType = XSGElementItemEvent.ActionType.Select;
                this.Parent.queueObjectEvent(this, eve);
            }
        }
        public static int SortByType(XSGElementItem x, XSGElementItem y)
        {
            // Both enum values are subtracted as bytes, which gives ascending order by type. For
            // example, types 3 and 1 return 2, so x sorts after y.
            return (byte)x.elementType - (byte)y.elementType;
        }
        public static int SortByID(XSGElementItem x, XSGElementItem y)
        {
            // A negative result puts x first, so the sort is ascending by ID.
            return x.ID - y.ID;
        }
    }
}
