/*
 * Maps a buff's numeric type to the object that carries out its behaviour. One shared factory is
 * reached through GetInstance. CreateXSGBuff casts the properties' BuffType to the BuffType enum,
 * builds a new XSGBuffBase subclass for the matching case, hands it the template ID, properties
 * and buff state through SetArg, and returns it. Any type value without a case, including numbers
 * outside the enum, falls to the default and gets an XSGBuff_None, so every type value yields an
 * object. Each call builds a fresh instance, so two buffs of the same type never share fields such
 * as mSender.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Formula;

namespace GardeVanCommon.Plugin
{
    public class XSGBuffFactory
    {
        private static XSGBuffFactory mInstance = null;

        /// <summary>
        /// The constructor records itself as the shared instance. Because it is private,
        /// GetInstance is the way callers obtain the factory.
        /// </summary>
        private XSGBuffFactory()
        {
            mInstance = this;
        }

        public static XSGBuffFactory GetInstance()
        {
            // Created on the first request; later calls return the same object.
            if (mInstance == null)
            {
                new XSGBuffFactory();
            }

            return mInstance;
        }

        /// <summary>
        /// prop must not be null, since its BuffType is read before anything else.
        /// </summary>
        public virtual XSGBuffBase CreateXSGBuff(int templateID, GardeVanBuffProperties prop, InstanceUnit.BuffState buff)
        {
            XSGBuffBase baseBuff = null;

            // The cast accepts any int. A value that names no enum member matches no case and
            // reaches the default.
            switch ((BuffType)prop.BuffType)
            {
        

                case BuffType.VERTIGO:
                    {
                        baseBuff = new XSGBuff_VERTIGO();
                    }
                    break;

                case BuffType.LOCK:
                    {
                        baseBuff = new XSGBuff_LOCK();
                    }
                    break;

                case BuffType.FROZEN:
                    {
                        baseBuff = new XSGBuff_FROZEN();
                    }
                    break;

                case BuffType.SLEEP:
                    {
                        baseBuff = new XSGBuff_SLEEP();
                    }
                    break;

                case BuffType.NOSIGHT:
                    {
                        baseBuff = new XSGBuff_NOSIGHT();
                    }
                    break;

                case BuffType.NOMAGIC:
                    {
                        baseBuff = new XSGBuff_NOMAGIC();
                    }
                    break;

                case BuffType.NOCONTROL:
                    {
                        baseBuff = new XSGBuff_NOCONTROL();
                    }
                    break;

                case BuffType.BLEED:
                    {
                        baseBuff = new XSGBuff_BLEED();
                    }
                    break;

                case BuffType.POISON:
                    {
                        baseBuff = new XSGBuff_POISON();
                    }
                    break;

                case BuffType.FLAME:
                    {
                        baseBuff = new XSGBuff_FLAME();
                    }
                    break;

                case BuffType.SCOFF:
                    {
                        baseBuff = new XSGBuff_SCOFF();
                    }
                    break;
                

                case BuffType.HIDE:
                    {
                        baseBuff = new XSGBuff_HIDE();
                    }
                    break;

                case BuffType.NOMOVE:
                    {
                        baseBuff = new XSGBuff_NOMOVE();
                    }
                    break;

                case BuffType.NOPOWER:
                    {
                        baseBuff = new XSGBuff_NOPOWER();
                    }
                    break;

                case BuffType.HPLOCK:
                    {
                        baseBuff = new XSGBuff_HPLOCK();
                    }
                    break;

                case BuffType.NOPUSH:
                    {
                        baseBuff = new XSGBuff_NOPUSH();
                    }
                    break;

                case BuffType.INVINCIBLE:
                    {
                        baseBuff = new XSGBuff_INVINCIBLE();
                    }
                    break;

                case BuffType.IMP:
                    {
                        baseBuff = new XSGBuff_IMP();
                    }
                    break;

                case BuffType.IMM:
                    {
                        baseBuff = new XSGBuff_IMM();
                    }
                    break;

                case BuffType.REC:
                    {
                        baseBuff = new XSGBuff_REC();
                    }
                    break;

                case BuffType.SHP:
                    {
                        baseBuff = new XSGBuff_SHP();
                    }
                    break;

                case BuffType.SHM:
                    {
                        baseBuff = new XSGBuff_SHM();
                    }
                    break;

                case BuffType.IMC:
                    {
                        baseBuff = new XSGBuff_IMC();
                    }
                    break;

                case BuffType.POWER:
                    {
                        baseBuff = new XSGBuff_POWER();
                    }
                    break;


                case BuffType.MAGIC:
                    {
                        baseBuff = new XSGBuff_MAGIC();
                    }
                    break;

                case BuffType.HPMAX:
                    {
                        baseBuff = new XSGBuff_HPMAX();
                    }
                    break;

                case BuffType.ARMOR:
                    {
                        baseBuff = new XSGBuff_ARMOR();
                    }
                    break;

                case BuffType.RESIST:
                    {
                        baseBuff = new XSGBuff_RESIST();
                    }
                    break;

                case BuffType.RPD:
                    {
                        baseBuff = new XSGBuff_RPD();
                    }
                    break;

                case BuffType.RMD:
                    {
                        baseBuff = new XSGBuff_RMD();
                    }
                    break;

                case BuffType.CRIT:
                    {
                        baseBuff = new XSGBuff_CRIT();
                    }
                    break;

                case BuffType.CRIT_RES:
                    {
                        baseBuff = new XSGBuff_CRIT_RES();
                    }
                    break;

                case BuffType.DODGE:
                    {
                        baseBuff = new XSGBuff_DODGE();
                    }
                    break;

                case BuffType.ATT_SPEED:
                    {
                        baseBuff = new XSGBuff_ATT_SPEED();
                    }
                    break;

                case BuffType.MOVE_SPEED:
                    {
                        baseBuff = new XSGBuff_MOVE_SPEED();
                    }
                    break;

                case BuffType.MP_SLOW:
                    {
                        baseBuff = new XSGBuff_MP_SLOW();
                    }
                    break;

                case BuffType.REC_HP_STAGE:
                    {
                        baseBuff = new XSGBuff_REC_HP_STAGE();
                    }
                    break;

                // Yields a buff that raises the unit's mirrored AbsorbHP by EffectValue on begin
                // and lowers it by the same amount on end, sending a validate event each time.
                case BuffType.ABSORBHP:
                    {
                        baseBuff = new XSGBuff_ABSORBHP();
                    }
                    break;

                case BuffType.STEALMP:
                    {
                        baseBuff = new XSGBuff_STEALMP();
                    }
                    break;

                case BuffType.RPA:
                    {
                        baseBuff = new XSGBuff_RPA();
                    }
                    break;

                // Yields a buff that shifts KillRewardMP by EffectValue for its lifetime, with
                // matching validate events on begin and end.
                case BuffType.KRMP:
                    {
                        baseBuff = new XSGBuff_KRMP();
                    }
                    break;

                case BuffType.MARK:
                    {
                        baseBuff = new XSGBuff_MARK();
                    }
                    break;

                // Yields a buff that adds EffectValue to defPoro while it lasts.
                case BuffType.DEF_PORO:
                    {
                        baseBuff = new XSGBuff_DEF_PORO();
                    }
                    break;

                // Yields a buff that adds EffectValue to hurtPoro while it lasts.
                case BuffType.HURT_PORO:
                    {
                        baseBuff = new XSGBuff_HURT_PORO();
                    }
                    break;

                // Yields the scripted buff. Its hooks call Lua functions from a script chosen by
                // EffectValue, so its effect is defined in the script, not in C#.
                case BuffType.EXPAND:
                    {
                        baseBuff = new XSGBuff_EXPAND();
                    }
                    break;

                case BuffType.MAGIC_HURT_PORO:
                    {
                        baseBuff = new XSGBuff_MAGIC_HURT_PORO();
                    }
                    break;


                // Yields a buff that adds EffectValue to magicDefPoro while it lasts.
                case BuffType.MAGIC_DEF_PORO:
                    {
                        baseBuff = new XSGBuff_MAGIC_DEF_PORO();
                    }
                    break;

                // Yields a buff that adds EffectValue to healPoro while it lasts.
                case BuffType.HEAL_PORO:
                    {
                        baseBuff = new XSGBuff_HEAL_PORO();
                    }
                    break;

                // Yields a buff that adds EffectValue to curePoro while it lasts.
                case BuffType.CURE_PORO:
                    {
                        baseBuff = new XSGBuff_CURE_PORO();
                    }
                    break;

                case BuffType.PURGE:
                    {
                        baseBuff = new XSGBuff_PURGE();
                    }
                    break;


                // Yields a buff whose hooks only log and call the base; it changes no unit
                // property itself.
                case BuffType.EXILE:
                    {
                        baseBuff = new XSGBuff_EXILE();
                    }
                    break;

                // Yields a buff that launches the spell from its template's hit key frame if the
                // unit is already dead when the buff begins or ends.
                case BuffType.DEAD_DMG:
                    {
                        baseBuff = new XSGBuff_DEAD_DMG();
                    }
                    break;
                
                case BuffType.MPMAXREDUCE:
                    {
                        baseBuff = new XSGBuff_MPMAXREDUCE();
                    }
                    break;

                // Yields a buff that shifts ChangeBuffLifetime by EffectValue, cast to short,
                // while it lasts.
                case BuffType.ChangeBuffLifetime:
                    {
                        baseBuff = new XSGBuff_ChangeBuffLifetime();
                    }
                    break;

                // Yields a buff that shifts DeadAwardMP by EffectValue; its end skips the undo
                // when the unit is dead.
                case BuffType.DeadAwardMP:
                    {
                        baseBuff = new XSGBuff_DeadAwardMP();
                    }
                    break;

                // Yields a buff that sets IsLaunchSkillAwardMP to false on begin and true on end,
                // by assignment rather than by a count.
                case BuffType.IsLaunchSkillAwardMP:
                    {
                        baseBuff=new XSGBuff_IsLaunchSkillAwardMP();
                    }
                    break;
                // Like the exile buff, its hooks only log and call the base, changing no property.
                case BuffType.ImmuneDamage:
                    {
                        baseBuff = new XSGBuff_ImmuneDamage();
                    }
                    break;
                // Yields a buff that shifts ExtraReduceDamage by EffectValue. Unlike the other
                // property buffs here, it sends no validate event.
                case BuffType.ExtraReduceDamage:
                    {
                        baseBuff = new XSGBuff_ExtraReduceDamage();
                    }
                    break;
                // Fallback for types with no dedicated behaviour, so callers always get an object
                // whose hooks can be called.
                default:
                    {
                        baseBuff = new XSGBuff_None();
                    }
                    break;
            }

            if (baseBuff != null)
            {
                // SetArg is what fills mTemplateID and mProp. The property buffs read
                // mProp.EffectValue in their hooks, so a buff used without this call would fail on
                // its first hook.
                baseBuff.SetArg(templateID, prop, buff);
            }

            return baseBuff;
        }
    }
}
