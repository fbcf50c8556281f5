/*
 * Each Update turns the unit toward one fixed target unit and moves it there at a speed set in the
 * constructor. It does this only once holdTime has expired for the tick. When the move is flagged
 * ObjectStucked or None, findPath is run, and a failed search sets IsNoWay.
 */
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Helper;
using CommonAI;
using CommonAI.RTS;
using CommonAI.RTS.Manhattan;

namespace GardeVanCommon
{
    /// <summary>
    /// 持续跟踪某一个固定目标。
    /// </summary>
    public class XSGMoveDirectTargetAI
    {
        public readonly InstanceUnit unit;
        public readonly InstanceUnit target;
        public readonly InstanceZone zone;
        AstarManhattan.MWayPoint next_path;
        TimeExpire<int> holdTime;//检查
        /// <summary>
        /// This speed is used for every move, in place of the unit's own MoveSpeedSEC.
        /// </summary>
        private float speed = 0f;
        public XSGMoveDirectTargetAI(InstanceUnit owner, InstanceUnit target,float speed)
        {
            this.speed = speed;
            unit = owner;
            this.target = target;
            zone = owner.Parent;
            holdTime = new TimeExpire<int>(owner.Templates.CFG.AI_MOVE_AI_HOLD_TIME_MS);
            holdTime.Update(owner.Templates.CFG.AI_MOVE_AI_HOLD_TIME_MS);
        }
        /// <summary>
        /// Once set, this stays true, because no member here clears it.
        /// </summary>
        public bool IsNoWay
        {
            get;
            private set;
        }
       
        public void Update()
        {
            MoveBlockResult result = new MoveBlockResult();
            // NoWay does not end the update. The flag is overwritten by Hold or by the move
            // result, so movement continues.
            if (IsNoWay)
            {
                result.result = (byte)MoveBlockCarrier.NoWay;
            }
            // Until the hold timer expires, the unit neither turns nor moves.
            if (!holdTime.Update(zone.UpdateIntervalMS))
            {
                result.result = (byte)MoveBlockCarrier.Hold;
            }
            else
            {
                unit.faceTo(target.X, target.Y);
                result = unit.moveBlockTo(target.X, target.Y, speed, zone.UpdateIntervalMS);
                if ((result.result & (byte)(MoveBlockCarrier.ObjectStucked | MoveBlockCarrier.None)) != 0)
                {//重新目标前方太近为地图阻挡

                    next_path = zone.findPath(unit.X, unit.Y, target.X,target.Y);
                    if (next_path == null)
                    {
                        IsNoWay = true;
                    }

                }
            }
        }
    }
}
