using System;
using System.Collections.Generic;
using CommonAI.Zone;
using GardeVanCommon.Zone;
using CommonAI.RTS;

namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// 由Lua脚本发射技能
    /// </summary>
    public class XSGLuaSkillData : IDisposable
    {
        /// <summary>
        /// 组件类型
        /// </summary>
        public enum CompmentType
        {
            /// <summary>
            /// 技能
            /// </summary>
            eSkill = 0,

            /// <summary>
            /// 法术
            /// </summary>
            eSpell,

            /// <summary>
            /// Buff
            /// </summary>
            eBuff
        };

        /// <summary>
        /// 技能拦截类型
        /// </summary>
        public enum InterceptType
        {
            /// <summary>
            /// 不可被拦截
            /// </summary>
            eNone = 0,

            /// <summary>
            /// 尝试发动技能失败时拦截
            /// </summary>
            eTryLaunchSkill,

            /// <summary>
            /// 尝试释放技能时拦截
            /// </summary>
            eTryLaunchSpell,

            /// <summary>
            /// 尝试召唤单位时拦截
            /// </summary>
            eTrySummonUnit,
        };

        /// <summary>
        /// 是否已经发射过了
        /// </summary>
        public bool hasLaunch = false;

        /// <summary>
        /// 技能,法术,buff编号
        /// </summary>
        public int templateID = 0;

        /// <summary>
        /// 使用组件的类型
        /// </summary>
        public CompmentType useCompmentType = CompmentType.eSkill;
        
        /// <summary>
        /// 技能可拦截类型
        /// </summary>
        public InterceptType interceptType = InterceptType.eTryLaunchSkill;

        /// <summary>
        /// 攻击方式
        /// </summary>
        public enum AttackMode
        {
            /// <summary>
            /// 多段法术队列发动
            /// </summary>
            MultipleSpellQueue = 0,
            
            /// <summary>
            /// 多段法术同时发动
            /// </summary>
            MultipleSpeelSameTime,
        }
        /// <summary>
        /// Chooses whether the spells in templateIDList fire in sequence or all at once.
        /// </summary>
        public AttackMode attckMode = AttackMode.MultipleSpellQueue;
        /// <summary>
        /// 作用对象的编号
        /// </summary>
        public List<int> templateIDList = new List<int>();

        /// <summary>
        /// 作用目标的ID
        /// </summary>
        public List<int> targetIDList = new List<int>();

        /// <summary>
        /// 作用目标的坐标
        /// </summary>
        public List<Vector2> targetPosList = new List<Vector2>();

        /// <summary>
        /// 首次延迟释放法术的时间,单位毫秒
        /// </summary>
        public int firstDelayTime = 0;

        /// <summary>
        /// 每次延迟操作的时间，单位毫秒
        /// </summary>
        public int delayTime = 0;

        /// <summary>
        /// 攻击次数
        /// </summary>
        public int attackTimes = 0;

        /// <summary>
        /// 目标单位信息
        /// </summary>
        public List<GardeVanUnit> targetList = null;

        /// <summary>
        /// 此技能是否使用了发射体
        /// </summary>
        public bool FromBodyLaunch = true;

        /// <summary>
        /// 发射体的搜索高度
        /// </summary>
        public float LaunchSpellHeight = 0f;

        /// <summary>
        /// 发射体的搜索半径
        /// </summary>
        public float LaunchSpellRadius = 0f;

        /// <summary>
        /// 发射体的搜索类型
        /// </summary>
        public int PType = 0;

        /// <summary>
        /// 启动角度
        /// </summary>
        public float Angle = 0f;

        /// <summary>
        /// 初始角度
        /// </summary>
        public float StartAngle = 0f;

        /// <summary>
        /// 目标信息
        /// </summary>
        public UnitInfo targetInfo = null;

        public int maxCount = 1;//最大数目

        /// <summary>
        /// 召唤出的单位的ID
        /// </summary>
        public int summonUnitID = 0;

        /// <summary>
        /// 召唤出的单位被召唤者死亡时是否同时死亡
        /// </summary>
        public bool isTogetherDead = false;

        public XSGLuaSkillData()
        {
        }

        /// <summary>
        /// A null target is ignored, so both lists stay the same length.
        /// </summary>
        public void AddTargetID(GardeVanUnit target)
        {
            if (target == null)
                return;

            targetIDList.Add(target.ID);
            Vector2 pos = new Vector2();
            pos.x = target.X;
            pos.y = target.Y;
            targetPosList.Add(pos);
        }

        public void AddTemplateID(int id)
        {
            templateIDList.Add(id);
        }

        /// <summary>
        /// Marks the data as launched and nulls the target lists. AddTargetID after Dispose throws,
        /// while templateIDList stays usable.
        /// </summary>
        public void Dispose()
        {
            hasLaunch = true;

            if (targetIDList != null)
            {
                targetIDList.Clear();
                targetIDList = null;
            }

            if (targetPosList != null)
            {
                targetPosList.Clear();
                targetPosList = null;
            }
        }
    }
}
