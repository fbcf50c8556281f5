using CommonAI.Zone;
using CommonLang.IO;
using CommonLang.IO.Attribute;

namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// Closes a battle report; the replay recorder stops after it.
    /// </summary>
    [MessageType(720910)]
    public class XSGReportOverEvent : ZoneEvent
    {
        /// <summary>
        /// The force left standing; byte.MaxValue for a draw.
        /// </summary>
        public byte winForce;

        public override void WriteExternal(IOutputStream output)
        {
            output.PutU8(winForce);
        }

        public override void ReadExternal(IInputStream input)
        {
            winForce = input.GetU8();
        }
    }
}
