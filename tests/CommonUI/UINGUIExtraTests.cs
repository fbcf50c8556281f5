/*
 * Tests for the NGUI extension components: panel controls that clip hyper text and add scrollbars,
 * the popup list, the quest notice board, masked textures and the root height fitter. Each test
 * first calls UIEnv.Reset, builds a GameObject tree with Child, and runs player-loop frames before
 * it asserts, so the components' per-frame code has run. Scene lookups go through GameObject.Find
 * paths, and the tests set static NGUIText fields and Screen sizes.
 */
using System.Collections.Generic;
using CommonUI.Display;
using CommonUI_Unity3D.Impl;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    public class UINGUIExtraTests
    {
        /// <summary>
        /// Makes a named GameObject and parents it under parent when one is given; with null the
        /// object is a scene root, and its name then starts Find paths such as
        /// "anchor/verticalSlider".
        /// </summary>
        internal static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            if (parent != null)
            {
                go.transform.parent = parent.transform;
            }
            return go;
        }

        // The panel controls clip their hyper text and add the scrollbars its overflow needs;
        // the bars and the wheel move the text.
        [Fact]
        public void PanelControlsScrollOverflowingText()
        {
            UIEnv.Reset();
            GameObject anchor = Child(null, "anchor");
            anchor.AddComponent<UIAnchor>().side = UIAnchor.Side.Center;
            GameObject panel = Child(anchor, "panel");
            panel.AddComponent<UIPanel>();
            NGUIExtraHyperText text = Child(panel, "text").AddComponent<NGUIExtraHyperText>();
            text.text = "aaaaaaaaaaaaaaaaaaaa\nbbbbbbbbbbbbbbbbbbbb\ncccccccccccccccccccc";
            text.dialogbox = new Vector2(200, 30);
            panel.AddComponent<NGUIExtraPanelControl>();
            // Two frames pass before the clip region, panel position and sliders are read; the
            // sliders do not exist until the control has run.
            PlayerLoop.RunFrames(2);

            Assert.Equal(UIDrawCall.Clipping.ConstrainButDontClip, panel.GetComponent<UIPanel>().clipping);
            // The asserted region is 210x40, ten units larger each way than the 200x30 dialog box.
            Assert.Equal(new Vector4(105, -20, 210, 40), panel.GetComponent<UIPanel>().baseClipRegion);
            Assert.Equal(new Vector3(-100, 25, 0), panel.transform.localPosition);
            // The control places both sliders under the anchor, not the panel, so they are looked
            // up by the anchor's name with the slider names spelled exactly as they are.
            UISlider h = GameObject.Find("anchor/horizonthalSlider").GetComponent<UISlider>();
            UISlider v = GameObject.Find("anchor/verticalSlider").GetComponent<UISlider>();
            h.value = 0.5f;
            v.value = 1f;
            PlayerLoop.RunFrame();
            // The slider values are set before the frame, so the text's new position shows that
            // the control reads them during the frame.
            Assert.Equal(new Vector3(-55, 18, 0), text.transform.localPosition);
            panel.SendMessage("OnScroll", 0.2f);
            v.gameObject.SendMessage("OnScroll", 0.2f);
            Assert.Equal(0.8f, v.value, 3);

            // The sliders are found by name over the scene, so one such panel at a time.
            Object.DestroyImmediate(anchor);
            GameObject anchor2 = Child(null, "anchor2");
            anchor2.AddComponent<UIAnchor>().side = UIAnchor.Side.TopLeft;
            GameObject panel2 = Child(anchor2, "panel2");
            panel2.AddComponent<UIPanel>();
            NGUIExtraHyperText2 text2 = Child(panel2, "text2").AddComponent<NGUIExtraHyperText2>();
            text2.text = text.text;
            text2.panelBox = new Vector2(400, 30);
            NGUIExtraPanelControl2 control2 = panel2.AddComponent<NGUIExtraPanelControl2>();
            PlayerLoop.RunFrames(2);
            // With the box widened to 400 the control adds no horizontal slider under anchor2,
            // while the vertical one is still added.
            Assert.Null(GameObject.Find("anchor2/horizonthalSlider"));
            // The scroll value goes through the control rather than the slider, and after one
            // frame both the slider and the text's height reflect it.
            control2.addScrollValue(0.5f);
            PlayerLoop.RunFrame();
            Assert.Equal(0.75f, GameObject.Find("anchor2/verticalSlider").GetComponent<UISlider>().value, 3);
            Assert.Equal(13.5f, text2.transform.localPosition.y, 3);

            // Under no anchor, the panels are placed as at the top left.
            Object.DestroyImmediate(anchor2);
            // The outer "plain" object has no UIAnchor; the sliders still go under the panel's
            // parent, so they are found as "plain/verticalSlider".
            GameObject plain = Child(Child(null, "plain"), "panel3");
            plain.AddComponent<UIPanel>();
            NGUIExtraHyperText2 text3 = Child(plain, "text3").AddComponent<NGUIExtraHyperText2>();
            text3.text = text.text;
            text3.panelBox = new Vector2(400, 30);
            plain.AddComponent<NGUIExtraPanelControl2>();
            PlayerLoop.RunFrames(2);
            Assert.NotNull(GameObject.Find("plain/verticalSlider"));
            // The outer root is destroyed before the next one, also named "plain", is made, so the
            // next Find does not match the old tree.
            Object.DestroyImmediate(plain.transform.parent.gameObject);
            plain = Child(Child(null, "plain"), "panel4");
            plain.AddComponent<UIPanel>();
            NGUIExtraHyperText text4 = Child(plain, "text4").AddComponent<NGUIExtraHyperText>();
            text4.text = text.text;
            text4.dialogbox = new Vector2(200, 30);
            plain.AddComponent<NGUIExtraPanelControl>();
            PlayerLoop.RunFrames(2);
            // Without an anchor the panel stays at the origin, unlike the (-100, 25, 0) it gets
            // under the Center anchor.
            Assert.Equal(Vector3.zero, plain.transform.localPosition);
            Assert.NotNull(GameObject.Find("plain/verticalSlider"));
        }

        // The popup list localises its drop-down on a click and passes selections to its
        // callbacks while it can take events.
        [Fact]
        public void PopupListPassesSelections()
        {
            UIEnv.Reset();
            GameObject bar = Child(null, "bar");
            // The label sits under a child named "Drop-down List" and carries a LanguageText key;
            // the assert after the click expects its text to be that key's value from LangManager.
            UILabel entry = Child(Child(bar, "Drop-down List"), "entry").AddComponent<UILabel>();
            entry.gameObject.AddComponent<LanguageText>().key = "COMMON.data_13";
            GameObject popup = Child(bar, "popup");
            UIPopupList list = popup.AddComponent<UIPopupList>();
            NGUIExtraPopupList extra = popup.AddComponent<NGUIExtraPopupList>();
            List<string> picked = new List<string>();
            extra.selectionChangeCallbacks.Add((sender, item) => picked.Add(item));

            Assert.True(UICamera.Click("popup"));
            Assert.Equal(LangManager.Get("COMMON.data_13"), entry.text);
            list.value = "Two";
            // Once the extra component is disabled, the later "Three" selection does not reach the
            // callback, so picked holds only "Two".
            extra.enabled = false;
            list.value = "Three";
            Assert.Equal(new[] { "Two" }, picked);
        }

        // The notice board wraps its text and fits its background to it.
        [Fact]
        public void QuestNoticeBoardFitsItsText()
        {
            UIEnv.Reset();
            // Another label left narrow settings behind; the board wraps by its own label's.
            NGUIText.fontSize = 40;
            NGUIText.rectWidth = 40;
            GameObject board = Child(null, "board");
            Child(board, "panel");
            UILabel label = Child(board, "lab_text").AddComponent<UILabel>();
            label.width = 200;
            UISprite back = Child(Child(board, "background"), "spr_beijing").AddComponent<UISprite>();
            NGUIExtraQuestNoticeBoard notice = board.AddComponent<NGUIExtraQuestNoticeBoard>();
            // Text colour red and Color.clear go in; the asserts then expect the label red and the
            // background sprite white.
            notice.setup("Hello quest", Color.red, Color.clear);
            PlayerLoop.RunFrame();
            Assert.Equal("Hello quest", label.text);
            Assert.Equal(Color.red, label.color);
            Assert.Equal(Color.white, back.color);
            // The sprite's size is read from its transform's scale, here 192 by 32 with z left at
            // 1.
            Assert.Equal(new Vector3(192, 32, 1), back.transform.localScale);
            Assert.Equal("panel", notice.PanelTr.name);
        }

        // An image goes onto an NGUI texture (with a mask material when it has a mask), and
        // images load from the common atlas when no path is given.
        [Fact]
        public void ExtraTextureAndImageLoading()
        {
            string dir = UIEnv.Reset();
            // The image is written into the "common" folder; both loads below find it there, one
            // with an empty path and one with a null path and a ".png" argument.
            UIWidgetTests.Image(dir, "common", "ui_flag", 24, 12);
            UnityImage image = (UnityImage)LoaderUtils.LoadImage("", "ui_flag");
            Assert.Equal(24, image.Width);
            Assert.Equal(12, LoaderUtils.LoadImage(null, ".png", "ui_flag").Height);

            UITexture plain = new GameObject("plain").AddComponent<UITexture>();
            // Without a mask the image's texture is set directly as mainTexture and no material is
            // assigned.
            new ExtraUITexture(image, "Unlit").SetNGUITexture(plain, "Unlit");
            Assert.Same(image.Texture, plain.mainTexture);
            Assert.Null(plain.material);

            // With a mask the texture goes through a material instead: mainTexture stays null, the
            // mask is in _MaskTex, and MaxV 0.75 gives a uvRect starting at y 1 − 0.75 = 0.25 with
            // height 0.75.
            image.TextureMask = new Texture2D(24, 12);
            image.MaxV = 0.75f;
            UITexture masked = new GameObject("masked").AddComponent<UITexture>();
            ExtraUITexture extra = new ExtraUITexture(image, "Unlit");
            extra.SetNGUITexture(masked, "Unlit");
            Assert.Null(masked.mainTexture);
            Assert.Same(image.TextureMask, masked.material.GetTexture("_MaskTex"));
            Assert.Equal(new Rect(0, 0.25f, 1, 0.75f), masked.uvRect);
            // A second call on the same widget with another shader name leaves a material using
            // that shader.
            extra.SetNGUITexture(masked, "Other/Mask");
            Assert.Equal("Other/Mask", masked.material.shader.name);

            UITexture untouched = new GameObject("none").AddComponent<UITexture>();
            // A null image leaves the texture without a mainTexture.
            new ExtraUITexture(null, "Unlit").SetNGUITexture(untouched, "Unlit");
            Assert.Null(untouched.mainTexture);
        }

        // The NGUI root keeps 1024 units across on screens taller than 1024x616.
        [Fact]
        public void RootExtendFitsTallScreens()
        {
            UIEnv.Reset();
            // Each root is added while its own screen size is set, and the size is restored before
            // the frame runs; the two heights still differ, so each one matches the size that was
            // current when its UIRootExtend was added.
            int w = Screen.width, h = Screen.height;
            Screen.width = 1024;
            Screen.height = 768;
            GameObject tall = new GameObject("tall");
            tall.AddComponent<UIRoot>();
            tall.AddComponent<UIRootExtend>();
            Screen.width = 1280;
            Screen.height = 720;
            GameObject wide = new GameObject("wide");
            wide.AddComponent<UIRoot>();
            wide.AddComponent<UIRootExtend>();
            Screen.width = w;
            Screen.height = h;
            PlayerLoop.RunFrame();
            Assert.Equal(768, tall.GetComponent<UIRoot>().manualHeight);
            Assert.Equal(616, wide.GetComponent<UIRoot>().manualHeight);
        }
    }
}
