/*
 * Item extension data holding one element type. Clone copies it, and WriteExternal and
 * ReadExternal send it as a single 32-bit integer.
 */
using System;
using CommonLang.Property;
using CommonLang.IO;
using CommonLang.IO.Attribute;
using CommonAI.Zone;
using GardeVanCommon.Zone.Component;
using CommonAI.Zone.Instance.Component;

namespace GardeVanCommon.Plugin
{
    [MessageType(720900)]
    [DescAttribute("道具属性")]
    public class GardeVanItemProperties : IItemProperties, ICloneable, IExternalizable
    {
        public ElementType elementType;

        public override string ToString()
        {
            return "GardeVan 道具扩展属性";
        }

        public GardeVanItemProperties()
        {
        }

        public object Clone()
        {
            GardeVanItemProperties newProp = new GardeVanItemProperties();
            newProp.elementType = this.elementType;
            return newProp;
        }

        /// <summary>
        /// 序列化使用，把子类型写到message里
        /// </summary>
        /// <param name="output"></param>
        public void WriteExternal(IOutputStream output)
        {
            output.PutS32((int)elementType);
        }

        public void ReadExternal(IInputStream input)
        {
            // The integer is cast directly, with no Enum.IsDefined check, so whatever number was
            // written comes back unchanged, whether or not it names a member.
            elementType = (ElementType)input.GetS32();
        }

    }
}
