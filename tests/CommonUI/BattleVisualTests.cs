using System.Collections.Generic;
using System.Linq;
using CommonAI.Zone;
using com.GardeVan.Protocol;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class BattleVisualTests
    {
        private static UnitMono Unit(int id, int templateID, byte force)
        {
            U3DZoneUnit unit = new U3DZoneUnit { ObjectID = id, TemplateID = templateID, Force = force, HP = 80, MaxHP = 100, MaxMP = 1000 };
            UnitMono mono = UnitMono.Create(unit, new XSanguoUnitDimic { ID = id, templateID = templateID, force = force }, id, 0);
            mono.namePanel = NamePanel.Show().setup(mono);
            return mono;
        }

        private static Animation Anim(UnitMono mono)
        {
            return mono.animater.GetComponent<Animation>();
        }

        // Actions play queued and then idle; a feature freezes every other unit's clip, a battle
        // pause freezes them all, a buff lock outlasts a resume, and a dead unit fades out.
        [Fact]
        public void AnimaterQueuesActionsAndFreezesForFeatures()
        {
            BattleEnv.Reset();
            UnitMono a = Unit(1, 101, 0);
            UnitMono b = Unit(2, 102, 1);
            PlayerLoop.RunUntil(() => a.animater != null);
            new GameObject(AnimaterMono.tailName).transform.parent = a.animater.transform;
            PlayerLoop.RunFrames(5);
            Assert.True(Anim(a).IsPlaying("f_idle"));
            // A clip missing from the queue is skipped, and idle still follows.
            a.animater.PlayQueueAction(new List<UnitActionData> { new UnitActionData { ActionName = "f_attack01" }, new UnitActionData { ActionName = "f_none" } });
            Assert.True(Anim(a).IsPlaying("f_attack01"));
            PlayerLoop.RunFrames(40);
            Assert.True(Anim(a).IsPlaying("f_idle"));

            b.animater.PlayHurt();
            SignalSlot.ExcFeatureStart(1);
            Assert.All(Anim(b).Cast<AnimationState>(), s => Assert.Equal(0f, s.speed));
            Assert.All(Anim(a).Cast<AnimationState>(), s => Assert.Equal(1f, s.speed));
            // The frozen unit's clip holds where it is and plays on after the feature.
            PlayerLoop.RunFrames(90);
            SignalSlot.ExcFeatureOver();
            Assert.True(Anim(b).IsPlaying("f_hurt"));
            Assert.Equal(1f, Anim(b)["f_idle"].speed);
            b.animater.buffLock(true);
            Util.ExcBattlePauseEvent(true, true);
            Assert.Equal(0f, Anim(a)["f_idle"].speed);
            Util.ExcBattlePauseEvent(false, true);
            Assert.Equal(1f, Anim(a)["f_idle"].speed);
            Assert.Equal(0f, Anim(b)["f_idle"].speed);

            b.animater.PlayDead();
            PlayerLoop.RunFrames(75);
            Assert.True(b == null);
        }

        // The name panel: damage falls as "-n" (critical hits pop larger), healing rises as "+n",
        // and the bars show a while after a change.
        [Fact]
        public void NamePanelShowsNumbersAndBars()
        {
            BattleEnv.Reset();
            NamePanel panel = Unit(1, 101, 0).namePanel;
            PlayerLoop.RunFrames(50);
            Assert.False(panel.sldHP.gameObject.activeSelf);
            panel.showHurt(25, false);
            UILabel hurt = panel.GetComponentsInChildren<UILabel>().Last();
            Assert.Equal("-25", hurt.text);
            Assert.Equal(new Vector3(1.5f, 1.5f, 1), hurt.GetComponent<TweenScale>().to);
            Assert.True(panel.sldHP.gameObject.activeSelf);
            Assert.Equal(0.8f, panel.sldHP.value);
            panel.showHurt(40, true);
            Assert.Equal(new Vector3(2, 2, 1), panel.GetComponentsInChildren<TweenScale>().Last().to);
            panel.showHurt(-30, false);
            Assert.Contains(panel.GetComponentsInChildren<UILabel>(), l => l.text == "+30");
            PlayerLoop.RunFrames(50);
            Assert.False(panel.sldHP.gameObject.activeSelf);
            Assert.False(hurt.gameObject.activeSelf);
        }

        // Floating hit numbers rise and go; the mask shows while its count is positive (the
        // close-up is ReachToolTests').
        [Fact]
        public void HitNumbersAndMask()
        {
            BattleEnv.Reset();
            HitHPPanel hits = HitHPPanel.Show();
            PlayerLoop.RunFrame();
            hits.showHitHpNum(new Vector3(10, 0, 0), 120, "hit");
            GameObject hit = GameObject.Find("hit");
            Assert.Equal("120", hit.GetComponent<UILabel>().text);
            // A second hit has its own end: the first one going leaves it.
            PlayerLoop.RunFrames(15);
            hits.showHitHpNum(new Vector3(20, 0, 0), 80, "hit2");
            GameObject hit2 = GameObject.Find("hit2");
            PlayerLoop.RunFrames(25);
            Assert.True(hit == null);
            Assert.True(hit2 != null);
            PlayerLoop.RunFrames(15);
            Assert.True(hit2 == null);

            MaskCamera mask = MaskCamera.Show();
            mask.Fresh(2);
            mask.Fresh(-1);
            Assert.True(mask.Visible);
            mask.Fresh(-1);
            Assert.False(mask.Visible);
        }

        // The background map swaps when another one is asked for; a drop flies to its place and
        // shows its item when touched, or is collected by itself.
        [Fact]
        public void BackgroundMapAndDrops()
        {
            BattleEnv.Reset();
            RuntimeBgMap.Instance.Visible = true;
            RuntimeBgMap.Instance.PreLoadBgMap("/res/xSanguo/scene/map_a.assetBundles");
            PlayerLoop.RunFrames(3);
            GameObject a = GameObject.Find("map_a");
            RuntimeBgMap.Instance.Visible = false;
            RuntimeBgMap.Instance.PreLoadBgMap("/res/xSanguo/scene/map_a.assetBundles");
            Assert.True(a != null && !a.activeSelf);
            RuntimeBgMap.Instance.PreLoadBgMap("/res/xSanguo/scene/map_b.assetBundles");
            PlayerLoop.RunFrames(3);
            Assert.True(a == null);
            Assert.False(RuntimeBgMap.Instance.Visible);

            LootItemMono loot = LootItemMono.show(Vector3.zero, new Vector3(4, 0, 2), new ItemView { templateId = "3003", num = 2 });
            PlayerLoop.RunFrames(25);
            Assert.Equal(new Vector3(4, 0, 2), loot.transform.position);
            // The chest model's bone, which the blank model lacks.
            new GameObject("baoxiang").transform.parent = GameObject.Find("diaoluobaoxiang").transform;
            loot.OnClick();
            Assert.Equal("3003 x2", PanelLootItem.Get().labName.text);
            LootItemMono auto = LootItemMono.show(Vector3.zero, Vector3.one);
            int collected = 0;
            System.Action onCollect = () => collected++;
            SignalSlot.CollectDropItem += onCollect;
            PlayerLoop.RunFrames(5);
            new GameObject("baoxiang").transform.parent = auto.transform.GetChild(0);
            auto.AutoColect();
            PlayerLoop.RunFrames(70);
            SignalSlot.CollectDropItem -= onCollect;
            Assert.Equal(1, collected);
            Assert.True(auto == null);
        }
    }
}
