using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    public class LanguageTests
    {
        // The shipped language tables in a fresh data folder, loaded by the scene's LangManager.
        static LangManager Shipped()
        {
            DataEnv.Languages(DataEnv.Reset());
            return LangManager.Instance;
        }

        // GetMsg answers by message type and key from the shipped tables, in the current language.
        [Fact]
        public void GetMsgAnswersInTheCurrentLanguage()
        {
            LangManager lang = Shipped();
            Assert.Equal("网络连接失败，请稍后重试", LangManager.GetMsg(LangMsgType.ErrorMsg, "network_14"));
            Assert.Equal("是否花费60元宝购买5技能点？", LangManager.GetMsg(LangMsgType.hero, "hero_skill_7", 5, 60));
            Assert.Equal("UIMsg.missing", LangManager.GetMsg(LangMsgType.UIMsg, "missing"));

            // Switching drops the old tables; a reload reads the new language's.
            lang.Language = Lang.LanguageType.EN;
            Assert.Equal("StateMsg.state_580", LangManager.GetMsg(LangMsgType.StateMsg, "state_580"));
            lang.Reload();
            Assert.Equal("The server is under maintenance", LangManager.GetMsg(LangMsgType.StateMsg, "state_580"));
            Assert.Equal("Spend 60 ingots for 5 skill points?", LangManager.GetMsg(LangMsgType.hero, "hero_skill_7", 5, 60));
            // The hero card reads the countries in its flags' order (Shu first), in each language.
            Assert.Equal("Shu,Wei,Wu,Qun", LangManager.GetMsg(LangMsgType.Unit, "equip_country"));
            Assert.Equal("Version: ", lang.GetMessage(LangMsgType.UIMsg, "version"));
        }

        // LanguageText labels show their key's text; NGUIExtraMan refreshes a list's labels.
        [Fact]
        public void LabelsShowTheCurrentLanguage()
        {
            LangManager lang = Shipped();
            GameObject list = new GameObject("Drop-down List");
            GameObject quit = new GameObject("quit");
            quit.transform.parent = list.transform;
            UILabel quitLabel = quit.AddComponent<UILabel>();
            quit.AddComponent<LanguageText>().key = "UIMsg.r_quit";
            GameObject item = new GameObject("item");
            item.transform.parent = list.transform;
            UILabel itemLabel = item.AddComponent<UILabel>();
            itemLabel.text = "pve.pve_diff_1";
            PlayerLoop.RunFrame();
            Assert.Equal("退出游戏", quitLabel.text);

            lang.Language = Lang.LanguageType.EN;
            lang.Reload();
            Util.NGUIExtraMan.updateI18nString(list.transform);
            Assert.Equal("Quit", quitLabel.text);
            Assert.Equal("Elite", itemLabel.text);
        }
    }
}
