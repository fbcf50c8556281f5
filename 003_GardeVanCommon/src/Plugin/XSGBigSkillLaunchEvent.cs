/*
 * An object event whose IsCanLaunch flag follows the ObjectEvent fields in the stream. Both
 * methods call the base first, so the flag is always read from the same position it was written
 * to.
 */
using CommonAI.Zone;
using CommonLang.IO;
using CommonLang.IO.Attribute;

namespace GardeVanCommon.Plugin
{
    [MessageType(720907)]
    public class XSGBigSkillLaunchEvent : ObjectEvent
    {
        public bool IsCanLaunch;

        public XSGBigSkillLaunchEvent()
        {
        }

        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);

            output.PutBool(IsCanLaunch);
        }

        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);

            this.IsCanLaunch = input.GetBool();
        }
    }
}
