/*
 * Each tick, the unit is moved toward TargetX/TargetY for one zone update interval, and a
 * MoveBlockResult is returned. Update reports NoWay after pathing fails, and Hold until holdTime
 * expires. Otherwise it uses one of three modes: a sidestep run by XSGMoveTurnPos, following A*
 * waypoints linked through next_path, or heading straight at the target. Callers set the target
 * and call FindPath; Pause drops the path and restarts the hold.
 */
using System.Linq;
using CommonAI;
using CommonAI.RTS;
using CommonAI.RTS.Manhattan;
using CommonAI.Zone;
using CommonAI.Zone.Helper;
using CommonAI.Zone.Instance;
namespace GardeVanCommon
{
    /// <summary>
    /// 不断让单位的目标地点向     一个目标移动的AIX。推荐将XSGMoveAI当做基类使用。
    /// </summary>
    public class XSGMoveAI
    {

        public readonly InstanceUnit unit;
        public readonly InstanceZone zone;
        /// <summary>
        /// The sidestep helper counts as active while its IsEnd is false, and that mode takes
        /// priority over path and straight movement.
        /// </summary>
        XSGMoveTurnPos turnLR; 
        /// <summary>
        /// This holds the current waypoint, and its Next gives the following one. When it is null,
        /// the unit heads straight for the target.
        /// </summary>
        AstarManhattan.MWayPoint next_path;
        TimeExpire<int> holdTime;//检查


        public bool IsBypass{
            get;
            set;
        }

        public XSGMoveAI(InstanceUnit owner)
        {
            unit = owner;
            zone = owner.Parent;
            turnLR = new XSGMoveTurnPos(unit);
            holdTime = new TimeExpire<int>(owner.Templates.CFG.AI_MOVE_AI_HOLD_TIME_MS);
            holdTime.Update(owner.Templates.CFG.AI_MOVE_AI_HOLD_TIME_MS);
        }
        /// <summary>
        /// 目标地点X。
        /// </summary>
        public float TargetX{
            get;
            set;
        }
        public float TargetY{
            get;set;
        }
        public bool IsNoWay {
            get; private set;
        }
        /// <summary>
        /// 寻找路径，设定运动目标。
        /// </summary>
        public void FindPath()
        {
            // IsNoWay is set here on failure and cleared on success, so a later success resumes
            // movement.
            next_path = zone.findPath(unit.X, unit.Y, TargetX, TargetY);
            IsNoWay = false;
            if (next_path == null)
            {
                IsNoWay = true;
            }
        }
        /// <summary>
        /// Restarts holdTime, so the unit holds still for the full hold time before it moves on.
        /// </summary>
        public void Pause()
        {
            next_path = null;
            turnLR.Stop();
            holdTime.Reset();
        }

        public MoveBlockResult Update()
        {
            MoveBlockResult result = new MoveBlockResult();
            if (IsNoWay)
            {
                result.result = (byte)MoveBlockCarrier.NoWay;
                return result;
            }
            
            // The hold timer is advanced by one update interval each tick. While it returns false,
            // the unit does not move at all this tick.
            if (!holdTime.Update(zone.UpdateIntervalMS))
            {
                result.result = (byte)MoveBlockCarrier.Hold;
                return result;
            }

            if (!turnLR.IsEnd)
            {
                // move returns moveImpactTo's bool. When that is true the sidestep is stopped, and
                // the next tick goes back to path or straight movement.
                if (turnLR.move(unit.MoveSpeedSEC, zone.UpdateIntervalMS, out result))
                {
                    if ((result.result & (byte)(MoveBlockCarrier.ObjectStucked | MoveBlockCarrier.None)) != 0)
                        holdTime.Reset();
                    turnLR.Stop();

                }
            }
            else if (next_path != null)
            {
                unit.faceTo(next_path.X, next_path.Y);
                result = unit.moveBlockTo(next_path.X, next_path.Y, unit.MoveSpeedSEC, zone.UpdateIntervalMS);
                // Any of ClosedToEnd, Colision, ClosedEnd or Blocked counts as reaching the
                // waypoint. When Next is null, the following tick moves straight at the target.
                if (((result.result & (byte)(MoveBlockCarrier.ClosedToEnd | MoveBlockCarrier.Colision | MoveBlockCarrier.ClosedEnd)) != 0)
                    || ((result.result & (byte)(MoveBlockCarrier.Blocked)) != 0)
                    )//下一路径点到达
                {
                    next_path = next_path.Next;

                }
                else
                {
                    // When intersectLineMap reports nothing between unit and target, the rest of
                    // the path is dropped and the unit heads straight there.
                    if (!zone.intersectLineMap(TargetX, TargetY, unit.X, unit.Y))
                        next_path = null;
                }
            }
            else
            {
                
                unit.faceTo(TargetX, TargetY);
                result = unit.moveBlockTo(TargetX, TargetY, unit.MoveSpeedSEC, zone.UpdateIntervalMS);
                // A move flagged ObjectStucked or None triggers a fresh path search from the
                // current position. If that search fails, IsNoWay is set, so every later Update
                // returns NoWay.
                if ((result.result & (byte)(MoveBlockCarrier.ObjectStucked | MoveBlockCarrier.None)) !=0)
                {//重新目标前方太近为地图阻挡
                    next_path = zone.findPath(unit.X, unit.Y, TargetX, TargetY);
                    if (next_path == null)
                    {
                        IsNoWay = true;
                    }
                }
                else if((result.result & (byte)MoveBlockCarrier.Intersect) != 0)
                {
                    //碰撞那啥。
                    turnLR.Start(TargetX, TargetY, result.obj);
                }
            }
            // In Hold and NoWay ticks the result carries only that flag. Otherwise it carries the
            // flags of this tick's move.
            return result;
        }
    }
}
