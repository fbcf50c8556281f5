-- The client's config tables: schema and a few rows of each table the player data reads.
-- StaticDatabase loads this script into an in-memory SQLite database.

CREATE TABLE battle_hp_config (ID INTEGER PRIMARY KEY, FunctionName TEXT, Type TEXT, HPRatio REAL, angerMax INTEGER, isSpeedUp INTEGER, OneOnOne INTEGER, NewBattle INTEGER);
INSERT INTO battle_hp_config VALUES (0, 'default', 'PVE', 1.0, 1000, 0, 0, 0);
INSERT INTO battle_hp_config VALUES (1, 'arena', 'PVP', 2.0, 1000, 1, 0, 0);
INSERT INTO battle_hp_config VALUES (3, 'duplicate', 'PVE', 1.5, 1200, 0, 0, 1);

CREATE TABLE hero_config (ID INTEGER PRIMARY KEY, Name TEXT, ProfType INTEGER, Country TEXT, Depict TEXT, Joke TEXT, Valor INTEGER, Sober INTEGER, SoloDesc TEXT, img TEXT, AwakenImg TEXT, IsSolo INTEGER, SoloSkill INTEGER, ActSpace INTEGER, Awaken3DID INTEGER, YuanfenAll INTEGER, Skill TEXT, SkillQueue TEXT, SkillAwaken INTEGER, Star INTEGER);
INSERT INTO hero_config VALUES (101, 'Guan Yu', 1, 'Shu', 'The green dragon blade.', 'Wine first.', 90, 70, 'Cleaves the foe.', 'guanyu', 'guanyu_awaken', 1, 501, 1500, 1101, 11, '1001,1002,1003', '1002,1001,1003,1004', 1004, 1);
INSERT INTO hero_config VALUES (102, 'Zhang Fei', 1, 'Shu', 'The serpent spear.', 'Who dares?', 95, 40, 'Roars.', 'zhangfei', '', 1, 502, 1600, 1102, 12, '1001,1005', '1005,1001', 0, 0);
INSERT INTO hero_config VALUES (103, 'Zhuge Liang', 5, 'Shu', 'The sleeping dragon.', 'As planned.', 30, 99, '', 'zhugeliang', '', 0, 0, 2000, 1103, 0, '2001,2002', '2002,2001', 0, 2);

CREATE TABLE star_up_config (Star INTEGER PRIMARY KEY, StarUp INTEGER);
INSERT INTO star_up_config VALUES (0, 10);
INSERT INTO star_up_config VALUES (1, 20);
INSERT INTO star_up_config VALUES (2, 50);
INSERT INTO star_up_config VALUES (3, 100);
INSERT INTO star_up_config VALUES (4, 200);
INSERT INTO star_up_config VALUES (5, 0);

CREATE TABLE hero_voice_lines_config (HeroID INTEGER PRIMARY KEY, Lines TEXT);
INSERT INTO hero_voice_lines_config VALUES (101, 'Face my blade!');

CREATE TABLE skill_config (ID INTEGER PRIMARY KEY, Name TEXT, Icon TEXT);
INSERT INTO skill_config VALUES (1001, 'Strike', 'skill_1001');
INSERT INTO skill_config VALUES (1002, 'Whirlwind', 'skill_1002');
INSERT INTO skill_config VALUES (1003, 'Second Life', 'skill_1003');
INSERT INTO skill_config VALUES (1004, 'Dragon Blade', 'skill_1004');
INSERT INTO skill_config VALUES (1005, 'Roar', 'skill_1005');
INSERT INTO skill_config VALUES (2001, 'Fire', 'skill_2001');
INSERT INTO skill_config VALUES (2002, 'Wind', 'skill_2002');

-- The hero level at which the skill in slot SkillIndex (of the skills after the normal attack) reaches Level.
CREATE TABLE skill_levelup_config (Level INTEGER, SkillIndex INTEGER, HeroLv INTEGER);
INSERT INTO skill_levelup_config VALUES (1, 0, 1);
INSERT INTO skill_levelup_config VALUES (1, 1, 10);
INSERT INTO skill_levelup_config VALUES (2, 0, 1);
INSERT INTO skill_levelup_config VALUES (2, 1, 20);

CREATE TABLE yuanfen_buff_config (UniID INTEGER PRIMARY KEY, YuanfenID INTEGER, Type TEXT, Class1 TEXT, Next INTEGER);
INSERT INTO yuanfen_buff_config VALUES (1, 11, 'Equip', 'E100', 2);
INSERT INTO yuanfen_buff_config VALUES (2, 0, 'Equip', 'E101', 3);
INSERT INTO yuanfen_buff_config VALUES (3, 0, 'Equip', 'E102', 0);
INSERT INTO yuanfen_buff_config VALUES (4, 11, 'Hero', '102', 5);
INSERT INTO yuanfen_buff_config VALUES (5, 0, 'Hero', '103', 0);

CREATE TABLE solo_skill_config (ID INTEGER PRIMARY KEY, Target INTEGER, Prop TEXT, Value INTEGER, Time INTEGER, BuffName TEXT, Icon TEXT, Des1 TEXT);
INSERT INTO solo_skill_config VALUES (501, 1, 'power', 20, 3, 'Fury', 'solo_501', 'Power up for three rounds.');
INSERT INTO solo_skill_config VALUES (502, 2, 'hp', -10, 2, 'Terror', 'solo_502', 'The foe loses HP.');

CREATE TABLE formation_buff_config (ID TEXT PRIMARY KEY, Name TEXT, qColorId INTEGER);
INSERT INTO formation_buff_config VALUES ('B1', 'Crane Wing', 2);
INSERT INTO formation_buff_config VALUES ('B2', 'Fish Scale', 3);

-- By level from 0: the experience to reach the level, and the money at the level.
CREATE TABLE formation_buff_levelup_config (qColorId INTEGER PRIMARY KEY, LvExp TEXT, LvMoney TEXT);
INSERT INTO formation_buff_levelup_config VALUES (2, '0|100|200|400|800|1600|3200', '50|100|200|400|800|1600|3200');
INSERT INTO formation_buff_levelup_config VALUES (3, '0|150|300|600|1200|2400|4800', '80|160|320|640|1280|2560|5120');

CREATE TABLE formation_break_config (brokelv INTEGER, direction INTEGER, PositionNum INTEGER, name TEXT, discription TEXT, NeedItem TEXT, Money INTEGER, relief1 TEXT, relief2 TEXT, relief3 TEXT);
INSERT INTO formation_break_config VALUES (1, 1, 5, 'Break I', 'Five heroes fight.', 'P1,2', 1000, 'hp,100', '101', '3');
INSERT INTO formation_break_config VALUES (1, 2, 5, 'Break I', 'Five heroes fight.', 'P1,2', 1000, 'power,50', '', '');
INSERT INTO formation_break_config VALUES (3, 1, 6, 'Break III', 'Six heroes fight.', 'P1,5|s101,1', 5000, 'hp,300', '102', '4');
INSERT INTO formation_break_config VALUES (5, 1, 7, 'Break V', 'Seven heroes fight.', 's101,3', 9000, 'hp,500', '', '');

CREATE TABLE props_config (ItemID TEXT PRIMARY KEY, Name TEXT, ColorId INTEGER, ItemTypeID INTEGER, IsUse INTEGER, Property TEXT, PropValue TEXT, IsGroup INTEGER, IsSale INTEGER, Price INTEGER, RMB INTEGER, Desc TEXT, Icon TEXT, Produce TEXT, Joke TEXT, ItemShow TEXT, IsAuction INTEGER, UseLevel INTEGER, VipLevel INTEGER);
INSERT INTO props_config VALUES ('P1', 'Iron Ore', 1, 4, 0, '', '', 1, 1, 10, 0, 'Smelts into steel.', 'prop_p1', 'Stages', '', '', 0, 1, 0);
INSERT INTO props_config VALUES ('s101', 'Guan Yu Soul', 3, 2, 0, '', '101', 1, 0, 0, 0, 'Recruits Guan Yu.', 'prop_p2', 'Stages', '', '', 0, 1, 0);
INSERT INTO props_config VALUES ('s102', 'Zhang Fei Soul', 3, 2, 0, '', '102', 1, 0, 0, 0, 'Recruits Zhang Fei.', 'prop_p4', 'Stages', '', '', 0, 1, 0);
INSERT INTO props_config VALUES ('P3', 'Old Coin', 0, 0, 0, '', '', 1, 1, 1, 0, 'Worth nothing.', 'prop_p3', '', '', '', 0, 1, 0);
INSERT INTO props_config VALUES ('1001', 'Ingot Pouch', 2, 3, 1, '', '10', 1, 1, 10, 0, 'Gives ten ingots.', 'prop_1001', 'Chests', '', '', 0, 1, 0);
INSERT INTO props_config VALUES ('2001', 'Bronze Chest', 2, 5, 1, '', '', 1, 1, 10, 0, 'Holds five Ingot Pouches and an equip.', 'prop_2001', 'Stages', '', '1001:5', 0, 1, 0);

CREATE TABLE equip_config (ID TEXT PRIMARY KEY, EquipID INTEGER, EquipType TEXT, SetID INTEGER, Name TEXT, qColor TEXT, qColorId INTEGER, lv INTEGER, MainProp1 TEXT, Value1 INTEGER, Desc TEXT, Icon TEXT, IsGot INTEGER);
INSERT INTO equip_config VALUES ('E100', 100, 'Weapon', 0, 'Green Dragon Blade', 'Orange', 4, 1, 'power', 120, 'Guan Yu''s blade.', 'equip_e100', 0);
INSERT INTO equip_config VALUES ('E101', 101, 'Horse', 0, 'Red Hare', 'Orange', 4, 1, 'hp', 500, 'A swift horse.', 'equip_e101', 0);

-- Sprites of a quality colour at a quality (plus) level and break level.
CREATE TABLE quality_map_config (ColorId INTEGER, QualityLevel INTEGER, BreakLevel INTEGER, Sprite TEXT, RGBA INTEGER, VIPQuality TEXT);
INSERT INTO quality_map_config VALUES (0, 0, 0, 'frame_silver', 3233857791, 'vip_silver');
INSERT INTO quality_map_config VALUES (1, 0, 0, 'frame_green', 16711935, 'vip_green');
INSERT INTO quality_map_config VALUES (2, 0, 0, 'frame_blue', 65535, 'vip_blue');
INSERT INTO quality_map_config VALUES (3, 0, 0, 'frame_violet', 2566979583, 'vip_violet');
INSERT INTO quality_map_config VALUES (3, 1, 0, 'frame_violet_1', 2566979583, 'vip_violet');
INSERT INTO quality_map_config VALUES (3, 1, 1, 'frame_violet_1b', 2566979583, 'vip_violet');
INSERT INTO quality_map_config VALUES (4, 0, 0, 'frame_orange', 4288217343, 'vip_orange');

CREATE TABLE pve_chapter_config (ID INTEGER PRIMARY KEY, SceneName TEXT, Diff INTEGER);
INSERT INTO pve_chapter_config VALUES (1, 'Yellow Turbans', 0);
INSERT INTO pve_chapter_config VALUES (2, 'Hulao Pass', 1);

CREATE TABLE pve_stage_config (ID INTEGER PRIMARY KEY, Name TEXT, StagePNG TEXT, ChapterID INTEGER, DiffType INTEGER, DropItems TEXT);
INSERT INTO pve_stage_config VALUES (11, 'Village', 'stage_11', 1, 0, 'P1');
INSERT INTO pve_stage_config VALUES (12, 'Camp', 'stage_12', 1, 0, 'P1|s101');
INSERT INTO pve_stage_config VALUES (21, 'Gate', 'stage_21', 2, 1, 's101');

CREATE TABLE notify_config (ID INTEGER PRIMARY KEY, Hour INTEGER, Minute INTEGER, Text TEXT);
INSERT INTO notify_config VALUES (1, 12, 0, 'Lunch: stamina is ready.');
INSERT INTO notify_config VALUES (2, 18, 30, 'Dinner: stamina is ready.');

CREATE TABLE vip_config (Level INTEGER PRIMARY KEY, SkillLimit INTEGER, SkillNum INTEGER);
INSERT INTO vip_config VALUES (0, 20, 2);
INSERT INTO vip_config VALUES (1, 25, 3);
INSERT INTO vip_config VALUES (5, 40, 5);

CREATE TABLE skill_buy_config (Times INTEGER PRIMARY KEY, Getskillnum INTEGER, Spendingot INTEGER);
INSERT INTO skill_buy_config VALUES (1, 10, 20);
INSERT INTO skill_buy_config VALUES (2, 10, 20);
INSERT INTO skill_buy_config VALUES (3, 10, 20);
INSERT INTO skill_buy_config VALUES (4, 10, 20);
INSERT INTO skill_buy_config VALUES (5, 10, 20);

-- Battle templates (BattleMgr.LoadTemplates): the units with their stats, skills and model bundle, and
-- the skills with their blow, range, cool-down, time to the blow, type (0 passive, 1 normal, 3 big),
-- actions (clip:ms), the big skill's close-up length, the blow's type (1 magic, 2 physical), its
-- script (lua/skill/<FromSkillID>.lua, with OH_<id> and <BuffFunction>_<id>; without the file the
-- plain formula of its type), the buffs it puts on its target, the spell it launches instead and
-- whom it is cast on. The spells fly at MoveSpeedSEC and strike with their own blow; a buff's type is
-- a GardeVanBuffType name.
CREATE TABLE battle_skill (ID INTEGER PRIMARY KEY, Name TEXT, Attack INTEGER, AttackRange INTEGER, CoolDownMS INTEGER, ActionTimeMS INTEGER, SkillType INTEGER, Actions TEXT, TotalTimeMS INTEGER, AttackProp INTEGER, FromSkillID INTEGER, BuffFunction TEXT, BuffIDs TEXT, SpellID INTEGER, ExpectTarget TEXT);
INSERT INTO battle_skill VALUES (1001, 'Strike', 20, 3, 900, 300, 1, 'f_attack01:600', 0, 2, 1001, 'OnStrike', '', 0, 'Enemy');
INSERT INTO battle_skill VALUES (1003, 'Triumph', 0, 3, 0, 0, 0, '', 0, 2, 0, '', '3001', 0, 'Self');
INSERT INTO battle_skill VALUES (1004, 'Dragon Blade', 60, 3, 900, 300, 3, 'f_skill01:800', 1500, 2, 0, '', '', 0, 'Enemy');
INSERT INTO battle_skill VALUES (1005, 'Roar', 10, 3, 900, 300, 1, 'f_attack01:600', 0, 2, 0, '', '3002', 0, 'Enemy');
INSERT INTO battle_skill VALUES (2001, 'Fire', 30, 4, 1200, 450, 1, 'f_attack01:500,f_skill01:400', 0, 1, 0, '', '', 2001, 'Enemy');

CREATE TABLE battle_spell (ID INTEGER PRIMARY KEY, Attack INTEGER, AttackProp INTEGER, FromSkillID INTEGER, MoveSpeedSEC INTEGER);
INSERT INTO battle_spell VALUES (2001, 30, 1, 2001, 8);

CREATE TABLE battle_buff (ID INTEGER PRIMARY KEY, Name TEXT, BuffType TEXT, EffectValue INTEGER, EffectTimes INTEGER, IsDebuff INTEGER, LifeTimeMS INTEGER);
INSERT INTO battle_buff VALUES (3001, 'Haste', 'eATK_SPEED', 10000, 0, 0, 3000);
INSERT INTO battle_buff VALUES (3002, 'Daze', 'eVERTIGO', 0, 0, 1, 1500);

CREATE TABLE battle_unit (ID INTEGER PRIMARY KEY, Name TEXT, HP INTEGER, MPMax INTEGER, PhysicsAttack INTEGER, PhysicsDefense INTEGER, Skills TEXT, FileName TEXT);
INSERT INTO battle_unit VALUES (101, 'Guan Yu', 900, 1000, 90, 0, '1001,1004,1003', '/res/xSanguo/hero/101.assetBundles');
INSERT INTO battle_unit VALUES (102, 'Zhang Fei', 700, 1000, 70, 0, '1005', '/res/xSanguo/hero/102.assetBundles');
INSERT INTO battle_unit VALUES (103, 'Zhuge Liang', 400, 1000, 50, 0, '2001', '/res/xSanguo/hero/103.assetBundles');

-- Help texts (HelperConfig): the "?" buttons of the PvP, lead-skill and taunt screens.
CREATE TABLE helper_config (ID INTEGER PRIMARY KEY, Content TEXT, IsEffect INTEGER);
INSERT INTO helper_config VALUES (1, 'One on one: your champion duels the other side''s.', 1);
INSERT INTO helper_config VALUES (2, 'Many on many: both line-ups fight.', 1);
INSERT INTO helper_config VALUES (3, 'Lead skills: each position may carry one.', 1);
INSERT INTO helper_config VALUES (4, 'Taunts: shown to the opponent before the fight.', 0);

-- The line-up the first-battle guide shows (GuideHeroPosConfig): three heroes and their places.
CREATE TABLE guide_hero_pos_config (HeroID1 INTEGER, HeroName1 TEXT, Pos1 INTEGER, HeroID2 INTEGER, HeroName2 TEXT, Pos2 INTEGER, HeroID3 INTEGER, HeroName3 TEXT, Pos3 INTEGER, Pos4 INTEGER, Words TEXT);
INSERT INTO guide_hero_pos_config VALUES (101, 'Guan Yu', 4, 102, 'Zhang Fei', 3, 103, 'Zhuge Liang', 7, 5, 'Put Zhuge Liang behind the front.');
