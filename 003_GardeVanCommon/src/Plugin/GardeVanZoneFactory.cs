using CommonAI.Zone.ZoneEditor;
using CommonAI.Zone.Instance;
using CommonAI.Zone;
using CommonAI.Zone.Instance.Script;
using CommonAI.Zone.Instance.Formula;
using CommonAI.Zone.Helper;
using GardeVanCommon.Zone;

namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// 三国工厂
    /// </summary>
    public class GardeVanZoneFactory : InstanceZoneFactory
    {
        public override IFormula Formula { get { return mFormula; } }

        public GardeVanScene GardeVanScene;

        /// <summary>
        /// One formula instance is shared by every zone this factory creates.
        /// </summary>
        private GardeVanFormula mFormula = new GardeVanFormula();
       

        /// <summary>
        /// 创建ItemProperties
        /// </summary>
        /// <returns></returns>
        public override CommonAI.Zone.IItemProperties CreateItemProperties()
        {
            return new GardeVanItemProperties();
        }

        /// <summary>
        /// 创建UnitProperties
        /// </summary>
        /// <returns></returns>
        public override CommonAI.Zone.IUnitProperties CreateUnitProperties()
        {
            return new GardeVanUnitProperties();
        }

        /// <summary>
        /// 创建AttackProperties
        /// </summary>
        /// <returns></returns>
        public override CommonAI.Zone.IAttackProperties CreateAttackProperties()
        {
            return new GardeVanAttackProperties();
        }

        /// <summary>
        /// 创建buff
        /// </summary>
        /// <returns></returns>
        public override CommonAI.Zone.IBuffProperties CreateBuffProperties()
        {
            return new GardeVanBuffProperties();
        }

        /// <summary>
        /// 创建SkillProperties
        /// </summary>
        /// <returns></returns>
        public override CommonAI.Zone.ISkillProperties CreateSkillProperties()
        {
            return new GardeVanSkillProperties();
        }

        /// <summary>
        /// 创建SpellProperties
        /// </summary>
        /// <returns></returns>
        public override CommonAI.Zone.ISpellProperties CreateSpellProperties()
        {
            return new GardeVanSpellProperties();
        }

        /// <summary>
        /// 创建SceneProperties
        /// </summary>
        /// <returns></returns>
        public override ISceneProperties CreateSceneProperties()
        {
            return new GardeVanSceneProperties();
        }

        /// <summary>
        /// 创建Spell
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="data"></param>
        /// <param name="launch"></param>
        /// <param name="launcher"></param>
        /// <param name="sender"></param>
        /// <param name="chainLevel"></param>
        /// <returns></returns>
        public override InstanceSpell CreateSpell(InstanceZone zone, SpellTemplate data, LaunchSpell launch, InstanceUnit launcher, InstanceZoneObject sender, int chainLevel)
        {
            return new GardeVanCommon.Zone.GardeVanSpell(zone, data, launch, launcher, sender, chainLevel);
        }

        public override InstanceItem CreateItem(InstanceZone zone, ItemTemplate item, string name, byte force, InstanceUnit creater)
        {
            return new GardeVanCommon.Zone.XSGElementItem(zone, item, name, force, creater);
        }

        /// <summary>
        ///  创建单位
        /// </summary>
        /// <param name="zone"></param>
        /// <param name="info"></param>
        /// <param name="name"></param>
        /// <param name="force"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public override InstanceUnit CreateUnit(InstanceZone zone, UnitInfo info, string name, byte force, int level)
        {
            // Only PLAYER units get GardeVanPlayerUnit; every other type uses GardeVanUnit.
            InstanceUnit unit;

            if (info.UType == UnitInfo.UnitType.PLAYER)
            {
                unit = new GardeVanCommon.Zone.GardeVanPlayerUnit(zone, info, name, force, level);
            }
            else
            {
                unit = new GardeVanCommon.Zone.GardeVanUnit(zone, info, name, force, level);
            }

            return unit;
        }

        /// <summary>
        /// 创建仇恨
        /// </summary>
        /// <param name="owner"></param>
        /// <returns></returns>
        public override HateSystem CreateHateSystem(InstanceUnit owner)
        {
            return new GardeVanHateSystem(owner);
        }

        /// <summary>
        /// 创建panel数据
        /// </summary>
        /// <returns></returns>
        public override IUnitTriggerProperties CreateTriggerProperties()
        {
            return new GardeVanUnitTriggerProperties();
        }

        /// <summary>
        /// 创建EditorScene
        /// </summary>
        /// <param name="templates"></param>
        /// <param name="listener"></param>
        /// <param name="data"></param>
        /// <param name="script"></param>
        /// <param name="spaceDiv"></param>
        /// <returns></returns>
        public override EditorScene CreateEditorScene(TemplateManager templates, InstanceZoneListener listener, SceneData data, ISceneScriptFactory script, int spaceDiv)
        {
            // The script factory and spaceDiv arguments are not passed to GardeVanScene.
            var scene = new GardeVanScene(listener, data, templates);
            // The handler captures the scene into the public GardeVanScene field once the zone
            // initialises.
            scene.OnInit += new InstanceZone.InitHandler(scene_OnInit);
            return scene;
        }

        private void scene_OnInit(InstanceZone zone)
        {
            // This is null if the zone is not an GardeVanScene; each new scene overwrites the
            // previous one.
            GardeVanScene = zone as GardeVanScene;
        }

        /// <summary>
        /// 创建公共配置
        /// </summary>
        /// <returns></returns>
        public override CommonAI.Zone.ICommonConfig CreateCommonCFG()
        {
            return new GardeVanConfig();
        }

        /// <summary>
        /// 创建quest adapter
        /// </summary>
        /// <param name="zone"></param>
        /// <returns></returns>
        public override IQuestAdapter CreateQuestAdapter(InstanceZone zone)
        {
            // Quest handling always uses the shared SimpleQuestAdapter.
            return new SimpleQuestAdapter(zone);
        }
     }
}
