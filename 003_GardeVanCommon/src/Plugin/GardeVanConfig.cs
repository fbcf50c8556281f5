/*
 * Editor-facing common configuration holding a single Version string, which the default
 * constructor leaves null until it is assigned.
 */
using System;
using CommonLang.Property;
using CommonLang.IO;
using CommonLang.IO.Attribute;
using CommonAI.Zone;
using GardeVanCommon.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Component;
using GardeVanCommon.Zone.Component;
using CommonAI.Zone.Instance.Formula;

namespace GardeVanCommon.Plugin
{
    public class GardeVanConfig : ICommonConfig
    {
        [DescAttribute("逻辑版本号(必须和游戏版本号一致,战报验证需要用)", "编辑器配置属性")]
        public string Version;

        public GardeVanConfig()
        {
        }
    }
}
