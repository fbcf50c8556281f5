using System;
using System.Collections.Generic;
using System.IO;
using CommonAI.Zone;
using CommonAI.Zone.Replay;
using CommonLang.IO;
using GardeVanCommon.Plugin;
using UnityEngine;
using XSanguoClient.Battle;

/// <summary>
/// The battle system on the "Systems" object: the battle templates, the battle tuning (HP rate,
/// max anger) that building a hero's battle stats reads, and the battle being shown, which it
/// runs a step each frame.
/// </summary>
public class BattleMgr : MonoBehaviour
{
    public bool isShowLog;
    public bool isEnableLog;
    public LoaderSourceType LOADER_SOURCE_TYPE;
    public bool isDrawAttack;
    public bool isDrawBody;

    /// <summary>The battle templates, set when the battle data is loaded.</summary>
    public TemplateManager TemplatesMgr;

    /// <summary>
    /// The templates' data root. Making one runs the plug-in's setup, which may run only once a
    /// process, so it is kept across BattleMgr objects.
    /// </summary>
    public static EditorTemplates DataRoot;

    /// <summary>The kind of battle being set up; its row of battle_hp_config tunes it.</summary>
    public BattleConfigType BattleType = BattleConfigType.Defalut;

    /// <summary>The battle being shown, and the same when it is played on this device.</summary>
    public ClientBattle clientBattle;
    public RunTimeBattle clientRunTime;

    /// <summary>Whether a sandbox battle (played here or replayed) is on; tutorials keep away from it.</summary>
    public bool isRunTimeBattle;

    /// <summary>
    /// The unit template's properties of a hero template id.
    /// </summary>
    public GardeVanUnitProperties GetUnitProp(int templateId)
    {
        return TemplatesMgr.getUnit(templateId).Properties as GardeVanUnitProperties;
    }

    /// <summary>
    /// HP scale of the current battle; 1 when the table has no row for it.
    /// </summary>
    public float GetBattleHPRate()
    {
        BattleHpConfig cfg = BattleHpConfig.GetInstance().GetData(BattleType);
        return cfg == null ? 1f : cfg.HPRatio;
    }

    /// <summary>
    /// Max anger of the current battle; 0 when the table has no row for it.
    /// </summary>
    public int GetBattleMaxMP()
    {
        BattleHpConfig cfg = BattleHpConfig.GetInstance().GetData(BattleType);
        return cfg == null ? 0 : cfg.angerMax;
    }

    private bool mTablesLoaded;

    /// <summary>
    /// Installs 003's plug-in (GardeVanZoneFactory with its GardeVanFormula), makes the templates
    /// when none are set, and adds the battle_unit, battle_skill, battle_spell and battle_buff tables
    /// to them once.
    /// </summary>
    public void LoadTemplates()
    {
        if (TemplateManager.Factory == null)
        {
            TemplateManager.SetFactory(new GardeVanZoneFactory());
        }
        if (TemplatesMgr == null && DataRoot != null)
        {
            // A BattleMgr made again takes the process's templates.
            TemplatesMgr = DataRoot.Templates;
        }
        if (TemplatesMgr == null)
        {
            TemplatesMgr = new TemplateManager();
            ((GardeVanConfig)TemplatesMgr.ExtConfig).Version = "1.0";
        }
        if (!mTablesLoaded)
        {
            mTablesLoaded = true;
            foreach (XSanguoUnitDimic row in StaticDatabase.Instance.queryData<XSanguoUnitDimic>("SELECT * FROM battle_skill"))
            {
                SkillTemplate skill = new SkillTemplate(Int(row, "ID"));
                row.GetString("Name", ref skill.Name);
                ReadAttack(row, skill.Attack);
                string target = "Enemy";
                row.GetString("ExpectTarget", ref target);
                skill.ExpectTarget = (SkillTemplate.CastTarget)Enum.Parse(typeof(SkillTemplate.CastTarget), target);
                if (Int(row, "SpellID") != 0)
                {
                    skill.Spell = new LaunchSpell { SpellID = Int(row, "SpellID") };
                }
                skill.AttackRange = Int(row, "AttackRange");
                skill.CoolDownMS = Int(row, "CoolDownMS");
                skill.ActionTimeMS = Int(row, "ActionTimeMS");
                ((GardeVanSkillProperties)skill.Properties).SkillType = (GardeVanSkillType)Int(row, "SkillType");
                ((GardeVanSkillProperties)skill.Properties).totalTimeMS = Int(row, "TotalTimeMS");
                string actions = "";
                row.GetString("Actions", ref actions);
                foreach (string action in actions.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = action.Split(':');
                    skill.ActionQueue.Add(new UnitActionData { ActionName = parts[0], TotalTimeMS = int.Parse(parts[1]) });
                }
                TemplatesMgr.AddSkill(skill);
            }
            foreach (XSanguoUnitDimic row in StaticDatabase.Instance.queryData<XSanguoUnitDimic>("SELECT * FROM battle_spell"))
            {
                SpellTemplate spell = new SpellTemplate();
                spell.TemplateID = Int(row, "ID");
                spell.MoveSpeedSEC = Int(row, "MoveSpeedSEC");
                ReadAttack(row, spell.Attack);
                TemplatesMgr.AddSpell(spell);
            }
            foreach (XSanguoUnitDimic row in StaticDatabase.Instance.queryData<XSanguoUnitDimic>("SELECT * FROM battle_buff"))
            {
                BuffTemplate buff = new BuffTemplate();
                buff.TemplateID = Int(row, "ID");
                row.GetString("Name", ref buff.Name);
                buff.LifeTimeMS = Int(row, "LifeTimeMS");
                GardeVanBuffProperties p = (GardeVanBuffProperties)buff.Properties;
                string type = "";
                row.GetString("BuffType", ref type);
                p.BuffType = (GardeVanBuffProperties.GardeVanBuffType)Enum.Parse(typeof(GardeVanBuffProperties.GardeVanBuffType), type);
                p.EffectValue = Int(row, "EffectValue");
                p.EffectTimes = Int(row, "EffectTimes");
                p.IsDebuff = Int(row, "IsDebuff") != 0;
                TemplatesMgr.AddBuff(buff);
            }
            foreach (XSanguoUnitDimic row in StaticDatabase.Instance.queryData<XSanguoUnitDimic>("SELECT * FROM battle_unit"))
            {
                UnitInfo unit = new UnitInfo();
                unit.TemplateID = Int(row, "ID");
                row.GetString("Name", ref unit.Name);
                // The hero model's bundle, which the hero card shows.
                row.GetString("FileName", ref unit.FileName);
                GardeVanUnitProperties p = (GardeVanUnitProperties)unit.Properties;
                unit.HealthPoint = p.HP = Int(row, "HP");
                p.MPMax = Int(row, "MPMax");
                p.PhysicsAttack = Int(row, "PhysicsAttack");
                p.PhysicsDefense = Int(row, "PhysicsDefense");
                string skills = "";
                row.GetString("Skills", ref skills);
                foreach (string id in skills.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    unit.Skills.Add(new LaunchSkill(int.Parse(id)));
                }
                TemplatesMgr.AddUnit(unit);
            }
        }
        if (DataRoot == null || DataRoot.Templates != TemplatesMgr)
        {
            DataRoot = new EditorTemplates(TemplatesMgr);
        }
    }

    /// <summary>
    /// A blow of a skill or spell row: its value, type (physical or magic), script, on-hit function
    /// and the buffs it puts on its target.
    /// </summary>
    private static void ReadAttack(XSanguoUnitDimic row, AttackProp attack)
    {
        attack.Attack = Int(row, "Attack");
        GardeVanAttackProperties p = (GardeVanAttackProperties)attack.Properties;
        p.attackPropType = (GardeVanAttackProperties.GardeVanAttackPropType)Int(row, "AttackProp");
        p.fromSkillID = Int(row, "FromSkillID");
        row.GetString("BuffFunction", ref p.buffFunctionName);
        string buffs = "";
        row.GetString("BuffIDs", ref buffs);
        foreach (string id in buffs.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
        {
            attack.BuffIDs.Add(int.Parse(id));
        }
    }

    private static int Int(XSanguoUnitDimic row, string name)
    {
        int v = 0;
        row.GetIntValue(name, ref v);
        return v;
    }

    /// <summary>
    /// Starts a battle of the two formations on this device (the sandbox), optionally recording
    /// its replay and its validation log, and shows its controls.
    /// </summary>
    public void InitRuntime(List<XSanguoUnitDimic> ourFormate, List<XSanguoUnitDimic> ourRescue, List<XSanguoUnitDimic> enemyFormate,
        List<XSanguoUnitDimic> enemyRescue, bool isRecordReplay, bool isRecordValidate)
    {
        LoadTemplates();
        BattleExit();
        clientRunTime = new RunTimeBattle(DataRoot, ourFormate, ourRescue, enemyFormate, enemyRescue, isRecordReplay, isRecordValidate);
        clientBattle = clientRunTime;
        isRunTimeBattle = true;
        PanelRuntimeControl.Show();
    }

    /// <summary>
    /// Plays a recorded battle (a replay or a validation log) from the stream's position. The
    /// record is read whole here, so the caller may close the stream afterwards.
    /// </summary>
    public void BattleRuntimeReplay(Stream stream, bool isValidate)
    {
        LoadTemplates();
        BattleExit();
        InputStream input = new InputStream(stream, TemplateManager.MessageCodec);
        BattleRecordData head = BattleRecordData.DecodeHead(input);
        List<BattleRecordData.EventLog> logs = new List<BattleRecordData.EventLog>();
        while (!input.IsEnd)
        {
            logs.Add(BattleRecordData.DecodeLog(TemplatesMgr, input));
        }
        if (isShowLog)
        {
            Debuger.Log("replay " + head.Name + " of scene " + head.SceneID + ": " + logs.Count + " logs");
        }
        clientBattle = new ClientBattle(logs, isValidate);
        isRunTimeBattle = true;
    }

    /// <summary>
    /// Leaves the battle being shown: its units and controls go.
    /// </summary>
    public void BattleExit()
    {
        if (clientBattle != null)
        {
            clientBattle.Dispose();
        }
        clientBattle = null;
        clientRunTime = null;
        isRunTimeBattle = false;
        NGUIExtraPanel<PanelRuntimeControl>.Hide(0f);
        NGUIExtraPanel<PanelUnitControl>.Hide(0f);
    }

    /// <summary>
    /// The opening story: its movie plays.
    /// </summary>
    public void StoryEnter()
    {
        MovieTextureCtrl.Play("opening.mp4", false);
    }

    void Update()
    {
        if (clientBattle != null)
        {
            clientBattle.Update();
        }
    }
}
