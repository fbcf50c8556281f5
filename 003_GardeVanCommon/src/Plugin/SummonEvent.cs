/*
 * An object event that adds one IsSummon flag. The flag is written after the fields ObjectEvent
 * serializes and read back in the same order, so the base call must stay first on both sides.
 */
using CommonAI.Zone;
using CommonLang.IO;
using CommonLang.IO.Attribute;


namespace GardeVanCommon.Plugin
{
    [MessageType(720909)]
    public class SummonEvent : ObjectEvent
    {
        public bool IsSummon;

        public SummonEvent()
        {
        }

        public override void WriteExternal(IOutputStream output)
        {
            base.WriteExternal(output);
            output.PutBool(IsSummon);
        }

        public override void ReadExternal(IInputStream input)
        {
            base.ReadExternal(input);
            this.IsSummon = input.GetBool();
        }
    }
}
