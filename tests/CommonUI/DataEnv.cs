using System;
using System.Collections.Generic;
using System.IO;
using CommonAI.Zone;
using com.GardeVan.Protocol;
using GardeVanCommon.Plugin;
using Tests.GardeVanCommon;
using UnityEngine;

namespace Tests.CommonUI
{
    /// <summary>
    /// A fresh data folder holding the config script and the language tables, the scene objects the
    /// player data reads (LangManager, Systems with BattleMgr) and empty player data.
    /// </summary>
    public static class DataEnv
    {
        public static string Reset()
        {
            string dir = TestEnv.Reset();
            File.Copy(Path.Combine(AppContext.BaseDirectory, "data/StreamingAssets/config.sql"), dir + "/StreamingAssets/config.sql");
            TestEnv.Write(dir + "/Resources/Script/Lang/equip_cn.txt", "EQUIPFILENAME.equip_equip=Equip\n");
            TestEnv.Write(dir + "/Resources/Script/Lang/common_cn.txt", "COMMON.data_13= Zone \n");
            StaticDatabase.Instance.ReleaseAllConnections();
            GameConfigManager.Instance.Dispose();
            GameDataManager.Instance.Dispose();
            GameSession.Instance.server = null;
            new GameObject("LangManager").AddComponent<LangManager>().Reload();

            // Battle templates: hero 101 revives after 3 s; skill 1003 revives once.
            new GameObject("Systems").AddComponent<BattleMgr>().TemplatesMgr = World.Templates;
            UnitInfo unit = new UnitInfo { TemplateID = 101, Name = "u101" };
            ((GardeVanUnitProperties)unit.Properties).rebirthTimeMS = 3000;
            World.Templates.AddUnit(unit);
            SkillTemplate skill = new SkillTemplate { TemplateID = 1003, Name = "s1003" };
            GardeVanSkillProperties sp = (GardeVanSkillProperties)skill.Properties;
            sp.SkillAbility = GardeVanSkillAbility.Rebirth;
            sp.SkillEffectValue1 = 1;
            World.Templates.AddSkill(skill);
            return dir;
        }

        /// <summary>
        /// The shipped language tables in the data folder, loaded by the scene's LangManager.
        /// </summary>
        public static void Languages(string dir)
        {
            foreach (string f in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "data/Resources/Script/Lang")))
            {
                File.Copy(f, dir + "/Resources/Script/Lang/" + Path.GetFileName(f), true);
            }
            LangManager.Instance.Reload();
        }

        /// <summary>
        /// The role "r1" owning the heroes h101, h102, h103 of templates 101 to 103.
        /// </summary>
        public static RoleData Role(int level = 12, byte awaken = 0)
        {
            RoleData role = new RoleData();
            role.roleView = new RoleView { id = "r1", name = "Liu Bei", level = 30, vip = 5, yuanbao = 800, sex = 1, head = "h1~f1", createDate = 1000, levelUpDate = 2000 };
            foreach (int id in new int[] { 101, 102, 103 })
            {
                role.AddHero(Hero(id, level, awaken));
            }
            GameDataManager.Instance.roleData = role;
            return role;
        }

        /// <summary>
        /// A hero view with skills 1002 and 1003 at level 1 and a few stats.
        /// </summary>
        public static HeroView Hero(int templateId, int level, byte awaken)
        {
            return new HeroView
            {
                id = "h" + templateId,
                templateId = templateId,
                name = "hero" + templateId,
                level = (short)level,
                star = 2,
                qColor = 3,
                awakenState = awaken,
                compositeCombat = 5000,
                skills = new IntIntPair[] { new IntIntPair { first = 1002, second = 1 }, new IntIntPair { first = 1003, second = 1 } },
                properties = new GrowableProperty[]
                {
                    new GrowableProperty { code = "hp", value = 1000, grow = 100.7f },
                    new GrowableProperty { code = "crit%", value = 50, grow = 30.5f },
                    new GrowableProperty { code = "anger_save%", value = 2000 },
                    new GrowableProperty { code = "span", value = 1200 },
                    new GrowableProperty { code = "brave", value = 77 },
                },
            };
        }
    }
}
