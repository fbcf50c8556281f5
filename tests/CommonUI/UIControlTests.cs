/*
 * Checks the UI controls in a test Unity environment. It covers the layout editor building
 * controls from a gui XML file, the effect camera slots, the 3D hero box with a pooled model, the
 * effect and battle image boxes, the gauge, and the extended scroll pane with its scroll bar.
 * Tests that use effect cameras first call Reference to set EffectCameraManager's reference
 * camera. Models come from pool entries that Model registers under the asset path before a control
 * asks for them. UIEnv.Reset starts each test afresh and returns the directory that layouts are
 * written to.
 */
using System.Linq;
using CommonUI.Display;
using CommonUI.Editor;
using CommonUI.Editor.UI;
using CommonUI.UI;
using MFUI;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    public class UIControlTests
    {
        /// <summary>
        /// The first name is the root element. The rest are the child kinds, each of which must
        /// come back as a class with the same name.
        /// </summary>
        const string Kinds = "UERoot UEButton UEToggleButton UEImageBox UELabel UECanvas UETextInput UETextBox UETextBoxHtml UEFileNode UEScrollPan UEGauge";

        /// <summary>
        /// Makes an orthographic camera named UIEffectCamera and sets it as the manager's reference
        /// camera before any effect camera is made.
        /// </summary>
        static Camera Reference()
        {
            Camera ui = new GameObject("UIEffectCamera").AddComponent<Camera>();
            ui.orthographic = true;
            ui.orthographicSize = 3.2f;
            EffectCameraManager.Instance.referceneCamera = ui;
            return ui;
        }

        // A model with the hero's clips, as the pool holds it.
        static GameObject Model(string path)
        {
            // All clips are 1 s long and only f_idle loops, so a played f_win gives way to f_idle
            // after a second.
            GameObject model = new GameObject("hero");
            Animation anim = model.AddComponent<Animation>();
            foreach (string clip in new[] { "f_win", "f_idle", "f_attack01", "f_attack02" })
            {
                anim.AddClip(new AnimationClip { length = 1, wrapMode = clip == "f_idle" ? WrapMode.Loop : WrapMode.Once }, clip);
            }
            // Keyed by path, so a control that asks for this path gets this model.
            ObjectPoolMgr.Instance.mPool[path] = new ObjectPoolData(path, model, ObjectPoolType.CONSTANT);
            return model;
        }

        // The editor builds every control kind of a layout, with names, sizes and texts.
        [Fact]
        public void EditorBuildsControlsFromLayout()
        {
            string dir = UIEnv.Reset();
            string xml = "<com.g2d.studio.ui.edit.gui.UERoot name='root' width='400' height='300'>";
            foreach (string kind in Kinds.Split(' ').Skip(1))
            {
                // Each child sits at x 5, is 50 by 20, and is named and labelled after its kind,
                // so the checks below can find it by name.
                xml += "<com.g2d.studio.ui.edit.gui." + kind + " name='" + kind + "' x='5' width='50' height='20' text='" + kind + "!' />";
            }
            // An unknown element is appended and must be skipped: the root ends with 11 children,
            // one per known kind.
            TestEnv.Write(dir + "/all.gui.xml", xml + "<unknown name='skip' /></com.g2d.studio.ui.edit.gui.UERoot>");
            UICompment root = XSanguoUIEditor.Instance.CreateFromFile(dir + "/all.gui.xml");
            Assert.IsType<UERoot>(root);
            Assert.Equal(400, root.Width);
            foreach (string kind in Kinds.Split(' ').Skip(1))
            {
                UICompment ui = root.GetUI(kind);
                Assert.Equal(kind, ui.GetType().Name);
                Assert.Equal(50, ui.Width);
                Assert.Equal(5, ui.X);
            }
            Assert.Equal(11, root.NumChildren);
            Assert.Equal("UELabel!", ((UELabel)root.GetUI("UELabel")).Text);
            Assert.True(((UETextInput)root.GetUI("UETextInput")).IsInput);
            // A layout file that does not exist gives null instead of an exception.
            Assert.Null(XSanguoUIEditor.Instance.CreateFromFile("/ui_edit/none.gui.xml"));
        }

        // The effect cameras take the lowest free slot, each apart from the others; a slot
        // given back twice stays free.
        [Fact]
        public void EffectCamerasHandOutAndTakeBackSlots()
        {
            UIEnv.Reset();
            Reference();
            EffectCameraManager cameras = EffectCameraManager.Instance;
            Camera a = cameras.NewCamera();
            Camera b = cameras.NewCamera();
            // Cameras are named by slot number and kept apart, with each higher slot placed above
            // the lower ones in y.
            Assert.Equal("MFUIEffectCamera0", a.name);
            Assert.Equal("MFUIEffectCamera1", b.name);
            // Each effect camera renders only the effect layer.
            Assert.Equal(1 << EffectCameraManager.MFUI_EFFECT_LAYER, b.cullingMask);
            Assert.True(b.transform.position.y > a.transform.position.y);

            // Releasing a twice must not free its slot twice. The next two cameras take slot 0 and
            // then slot 2, not slot 0 again.
            cameras.ReleaseCamera(a);
            cameras.ReleaseCamera(a);
            Assert.Equal("MFUIEffectCamera0", cameras.NewCamera().name);
            Assert.Equal("MFUIEffectCamera2", cameras.NewCamera().name);
            // The remaining slots up to EFFECT_CAMERAID_MAX are filled; once all are taken,
            // NewCamera returns null.
            for (int i = 3; i < EffectCameraManager.EFFECT_CAMERAID_MAX; i++)
            {
                cameras.NewCamera();
            }
            Assert.Null(cameras.NewCamera());
        }

        // The hero box takes a camera, shows the pooled model playing its win then idle, spins
        // it on a drag, plays an attack on a tap, and gives the camera back.
        [Fact]
        public void Hero3DShowsModelRotatesAndAttacks()
        {
            UIEnv.Reset();
            Reference();
            Model("/res/hero/h101.assetBundles");
            UEHero3D box = new UEHero3D();
            box.setSize(200, 300);
            UIStage.Instance.UILayerAddChild(box);
            // The model is parented to the box's camera and moved to the effect layer, so only
            // that camera shows it.
            box.Show("/res/hero/h101.assetBundles", -1f);
            GameObject hero = box.heroObject;
            Assert.Same(box.camera.transform, hero.transform.parent);
            Assert.Equal(EffectCameraManager.MFUI_EFFECT_LAYER, hero.layer);
            Assert.NotNull(hero.GetComponent<AnimaterMono>());
            Assert.True(hero.GetComponent<Animation>().IsPlaying("f_win"));
            // After 1.1 s the one-second f_win clip has ended and f_idle is playing.
            UIEnv.Seconds(1.1f);
            Assert.True(hero.GetComponent<Animation>().IsPlaying("f_idle"));

            // A drag from x 300 to x 400 turns the model 60 degrees about y. A click that ends a
            // drag plays no attack, while a click after a fresh touch begin plays f_attack01.
            Input.SetMouse(new Vector2(300, 200), true);
            box.OnTouchBegin(box);
            Input.SetMouse(new Vector2(400, 200), true);
            box.OnTouchMove(box);
            Assert.Equal(60, hero.transform.localRotation.eulerAngles.y, 1);
            box.OnTouchClick(box);
            Assert.True(hero.GetComponent<Animation>().IsPlaying("f_idle"));
            box.OnTouchBegin(box);
            box.OnTouchClick(box);
            Assert.True(hero.GetComponent<Animation>().IsPlaying("f_attack01"));

            Camera camera = box.camera;
            // Dispose gives the camera back, so the next NewCamera reuses its name.
            box.Dispose();
            Assert.Null(box.heroObject);
            Assert.Equal(camera.name, EffectCameraManager.Instance.NewCamera().name);
        }

        // Image boxes: the effect box plays a pooled effect for its time, the battle box
        // renders a camera it does not own, the Ex box scales about its anchor.
        [Fact]
        public void ImageBoxesEffectAndCrossBattle()
        {
            UIEnv.Reset();
            Reference();
            Model("/res/effect/fire.assetBundles");
            UEImageBox3dEffect effect = new UEImageBox3dEffect();
            effect.setSize(100, 100);
            UIStage.Instance.UILayerAddChild(effect);
            int done = 0;
            effect.playFinishCallback = () => done++;
            // The effect plays for 0.5 s. After 0.6 s the callback has run once and the effect
            // object is destroyed, which is why it is checked with Unity's null comparison.
            effect.playEffect("/res/effect/fire.assetBundles", 0.5f);
            GameObject fire = effect.effectObject;
            Assert.True(fire.activeSelf);
            UIEnv.Seconds(0.6f);
            Assert.Equal(1, done);
            Assert.True(fire == null);
            // Loading a path that is not in the pool, then drawing and disposing, must all
            // complete without error.
            effect.loadEffect("/res/effect/none.assetBundles");
            effect.Visit(new global::CommonUI.Display.Graphics());
            effect.Dispose();

            UEImageCrossBattle3d battle = new UEImageCrossBattle3d();
            Camera outside = new GameObject("battle").AddComponent<Camera>();
            BlurBackground blur = outside.gameObject.AddComponent<BlurBackground>();
            // Drawing the battle box fills the blur texture of the outside camera. Dispose leaves
            // that camera alive.
            battle.SetCamera(outside);
            battle.Visit(new global::CommonUI.Display.Graphics());
            Assert.NotNull(blur.texBlur);
            battle.Dispose();
            Assert.True(outside != null);

            UEImageBoxEx ex = new UEImageBoxEx();
            // Scale 2 applies to the y axis as well, and setting the anchor point leaves the scale
            // unchanged.
            ex.Scale = 2;
            ex.SetAnchorPoint(10, 10);
            Assert.Equal(2, ex.GetScaleY());
            // The image keeps the name passed as LoadImage's second argument.
            ex.SetImage(LoaderUtils.LoadImage("", "ui_common_landian"));
            Assert.Equal("ui_common_landian", ex.Layout.Image.Name);
        }

        // The gauge, the extended scroll pane and its scroll bar (with or without a down image).
        [Fact]
        public void GaugeScrollPaneAndScrollBar()
        {
            UIEnv.Reset();
            UEGauge gauge = new UEGauge();
            gauge.ShowPercent = true;
            gauge.Percent = 40;
            // With ShowPercent on, Text follows Percent as a percentage string. Dispose clears
            // _parts.
            Assert.Equal("40%", gauge.Text);
            gauge.Dispose();
            Assert.Null(gauge._parts);

            UEScrollPanEx pan = new UEScrollPanEx();
            pan.setSize(100, 100);
            int inits = 0, moves = 0;
            pan.OnInitialize = n => inits++;
            pan.OnMove = n => moves++;
            // Only one of the two Initialize calls fires OnInitialize. The sized call gives
            // content 80 times 4 = 320 wide and 60 times 3 = 180 high.
            pan.Initialize();
            pan.Initialize(80, 60, 3, 4);
            Assert.Equal(1, inits);
            Assert.Equal(320, pan.GetContentRealSize().width);
            Assert.Equal(180, pan.GetContentRealSize().height);
            // Scrolling to 50 fires OnMove at least once.
            pan.ScrollTo(0, 50);
            Assert.True(moves > 0);

            ScrollBar bar = new ScrollBar();
            // A bar initialized with a null down image still scrolls and is attached to a parent,
            // while the bar made by Create does not scroll.
            bar.Initialize(pan, null);
            Assert.True(bar.hasScroll);
            Assert.NotNull(bar.Parent);
            Assert.False(ScrollBar.Create(pan).hasScroll);
        }
    }
}
