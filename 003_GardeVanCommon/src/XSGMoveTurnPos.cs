/*
 * A sidestep helper is driven by XSGMoveAI. Start records the touched object and a point and
 * clears IsEnd. Each move call then steps the owner toward X,Y with moveImpactTo and returns its
 * bool, until Stop sets IsEnd. A new instance starts ended.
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
    /// 转向到一个坐标X，Y。然后转向面向目标。
    /// </summary>
    public class XSGMoveTurnPos
    {
        public XSGMoveTurnPos(InstanceUnit owner)
        {
            Owner = owner;
            IsEnd = true;
            random = Owner.RandomN.Next(0, 10);
        }
        public InstanceZoneObject Touched{
            get;
            private set;
        }
        Vector2 TargetPos;
        /// <summary>
        /// 我是否结束。
        /// </summary>
        public bool IsEnd {
            get;
            private set;
        }
        public InstanceUnit Owner{
            get;
            private set;
        }
        public void Start(float targetX, float targetY,InstanceZoneObject touched)
        {
            Touched = touched;
            IsEnd = false;
            TargetPos = new Vector2(targetX, targetY);
            // X and Y are the point passed to Start, which is the same point stored in TargetPos.
            X = targetX;
            Y = targetY;
        }
        public void Stop()
        {
            IsEnd = true;
        }
        public float X{
            get;
            private set;
        }
        public float Y{
            get;
            private set;
        }
        int random;

        public bool FaceTo { get; private set; }

        public bool move(float speedSEC,int intervalMS , out MoveBlockResult result)
        {
            // The owner is turned toward X,Y only when FaceTo is true. Its setter is private, and
            // nothing here assigns it.
            if(FaceTo)
                Owner.faceTo(X, Y);

            // result is a new MoveBlockResult that the move does not fill in. The only outcome of
            // the step is the returned bool.
            result = new MoveBlockResult();
            bool r = Owner.moveImpactTo(X, Y, speedSEC, intervalMS);
            return r;
        }
    }
}
