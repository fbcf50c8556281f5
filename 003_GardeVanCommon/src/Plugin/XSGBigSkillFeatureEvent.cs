/*
 * An object event that adds the IsInFeature flag after the ObjectEvent fields. Both the write and
 * the read call the base first, so the flag is always the last value in the stream.
 */
using CommonAI.Zone;
using CommonLang.IO;
using CommonLang.IO.Attribute;

namespace GardeVanCommon.Plugin
{
    [MessageType(720908)]
    public class XSGBigSkillFeatureEvent : ObjectEvent
    {
        public bool IsInFeature;

        public XSGBigSkillFeatureEvent()
        {
        }

        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);

            output.PutBool(this.IsInFeature);
        }

        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);

            this.IsInFeature = input.GetBool();
        }
    }
}
