/*
 * Exercises the static Util helpers: named scene roots cached in RootDic, breadth-first child
 * search with several match modes, conversions between grid cells, world, screen and NGUI units,
 * camera presets, images on NGUI textures, and clone normalising. Child comes from
 * UINGUIExtraTests through the static import. Clears take effect after a frame, so each one is
 * followed by PlayerLoop.RunFrame before the null checks.
 */
using CommonUI_Unity3D.Impl;
using UnityEngine;
using Xunit;
using static Tests.CommonUI.UINGUIExtraTests;

namespace Tests.CommonUI
{
    public class UtilTests
    {
        // Scene roots are made once, cleared by name, and a battle clear keeps the constant ones.
        [Fact]
        public void SceneRoots()
        {
            DataEnv.Reset();
            // GetRoot caches each root by name, so a second call returns the same object.
            GameObject battle = Util.GetRoot("Battle");
            GameObject city = Util.GetRoot("ConstMainCity");
            Assert.Same(battle, Util.GetRoot("Battle"));

            // clearBattle destroys the Battle root but keeps ConstMainCity, and a later GetRoot
            // builds a new Battle root.
            Util.clearBattle();
            PlayerLoop.RunFrame();
            Assert.True(battle == null);
            Assert.False(city == null);
            Assert.NotSame(battle, Util.GetRoot("Battle"));

            // clearRoot destroys the named root and drops its RootDic entry.
            Util.clearRoot("ConstMainCity");
            PlayerLoop.RunFrame();
            Assert.True(city == null);
            Assert.False(Util.RootDic.ContainsKey("ConstMainCity"));
        }

        // Child search by the match modes (breadth first), typed lookups and layers.
        [Fact]
        public void ChildSearchAndLayers()
        {
            DataEnv.Reset();
            GameObject root = new GameObject("root");
            GameObject deep = Child(Child(Child(root, "panel"), "inner"), "btn_ok_label");
            GameObject shallow = Child(root, "btn_ok");
            shallow.AddComponent<UILabel>();
            // The search is breadth-first, so btn_ok at depth 1 wins over deeper names. Prefix
            // btn_ finds it first, while Suffix _label and Include ok_lab match only the deep
            // btn_ok_label.
            Assert.Same(shallow.transform, Util.getChildBone(root.transform, "btn_ok"));
            Assert.Same(shallow.transform, Util.getChildBone(root.transform, "btn_", Util.MatchPattern.Prefix));
            Assert.Same(deep.transform, Util.getChildBone(root.transform, "_label", Util.MatchPattern.Suffix));
            Assert.Same(deep.transform, Util.getChildBone(root.transform, "ok_lab", (int)Util.MatchPattern.Include));
            // Path mode matches ancestors in order even with levels between them, here panel then
            // btn_ok_label past inner, but not a reversed order.
            Assert.Same(deep.transform, Util.getChildBone(root.transform, "panel/btn_ok_label", Util.MatchPattern.Path));
            Assert.Null(Util.getChildBone(root.transform, "inner/panel", Util.MatchPattern.Path));
            // getChildControl returns the named child's component, or null when that child has
            // none or the root is null.
            Assert.Same(shallow.GetComponent<UILabel>(), Util.getChildControl<UILabel>("btn_ok", root.transform));
            Assert.Null(Util.getChildControl<UILabel>("btn_ok_label", root.transform));
            Assert.Null(Util.getChildControl<UILabel>("btn_ok", null));

            deep.transform.parent.gameObject.layer = 5;
            Util.setLayer(root.transform, 5);
            Assert.Equal(5, shallow.layer);
            // With inner already on layer 5, setLayer without the third argument leaves deep at 0;
            // passing true sets deep as well.
            Assert.Equal(0, deep.layer);
            Util.setLayer(root.transform, 5, true);
            Assert.Equal(5, deep.layer);
        }

        // Grid cells to world and back, screen to NGUI units, and the camera presets.
        [Fact]
        public void CoordinatesAndCameraPresets()
        {
            DataEnv.Reset();
            // Cell (3, 5) maps to world (3, 0, 15), cell x to world x and cell y times 3 to world
            // z. The reverse ignores world y.
            Assert.Equal(new Vector3(3, 0, 15), Util.GetU3DPosByUnitCell(3, 5));
            CommonAI.RTS.Vector2 cell = Util.GetUnitPosByU3DPos(new Vector3(3, 9, 15));
            Assert.Equal(3f, cell.x);
            Assert.Equal(5f, cell.y);

            Screen.width = 1280;
            Screen.height = 720;
            UIRoot uiRoot = new GameObject("UI Root").AddComponent<UIRoot>();
            uiRoot.manualHeight = 1440;
            // Manual height 1440 on a 720-high screen makes NGUI units twice screen pixels,
            // measured from the centre: x (0 - 640) * 2 = -1280, y (720 - 360) * 2 = 720, z kept.
            // GetScrFromNGUIScale multiplies by 2 the same way.
            Assert.Equal(new Vector3(-1280, 720, 4), Util.GetNGUIPositionScale(new Vector3(0, 720, 4)));
            Assert.Equal(new Vector3(2, 4, 0), Util.GetScrFromNGUIScale(new Vector3(1, 2, 0)));
            // The field of view scales by manual height over 616: 10 * 1440 / 616 is about 23.38.
            Assert.Equal(10 * 1440 / 616f, Util.getCameraFOV(10), 3);

            Camera cam = new GameObject("Main Camera").AddComponent<Camera>();
            cam.gameObject.tag = "MainCamera";
            // ChangeCamera acts on the camera tagged MainCamera. false applies the battle position
            // and field of view, while true with a second true moves the camera to a fixed
            // perspective position.
            Util.ChangeCamera(false);
            Assert.Equal(Util.battleCameraPiosition, cam.transform.position);
            Assert.Equal(Util.battlefieldOfView, cam.fieldOfView);
            Util.ChangeCamera(true, true);
            Assert.Equal(new Vector3(14.5f, 50f, -38.5f), cam.transform.position);
            Assert.False(cam.orthographic);
        }

        // An image goes onto an NGUI texture, through a mask material when it has a mask.
        [Fact]
        public void ImagesOnTextures()
        {
            DataEnv.Reset();
            UITexture tex = new GameObject("tex").AddComponent<UITexture>();
            UnityImage image = new UnityImage("hero", new Texture2D(64, 32), 64, 32);
            image.MaxU = 0.5f;
            image.MaxV = 0.25f;
            // MaxU 0.5 and MaxV 0.25 give a uv rect 0.5 wide and 0.25 high starting at y 1 - 0.25
            // = 0.75.
            Util.SetNGUITexture(tex, image);
            Assert.Same(image.Texture, tex.mainTexture);
            Assert.Equal(new Rect(0, 0.75f, 0.5f, 0.25f), tex.uvRect);

            // With a mask, the texture moves into a material with the mask shader and mainTexture
            // is cleared; a null image then removes the material.
            image.TextureMask = new Texture2D(64, 32);
            Util.SetNGUITexture(tex, image);
            Assert.Null(tex.mainTexture);
            Assert.Same(image.Texture, tex.material.mainTexture);
            Assert.Equal("iPhone/MFUI_ImageMask", tex.material.shader.name);

            Util.SetNGUITexture(tex, null);
            Assert.Null(tex.material);
        }

        // Mended slip (Util.cs:241): a normalised clone takes the local position of its model.
        [Fact]
        public void NormalizeCloneCopiesLocalPosition()
        {
            TestEnv.Reset();
            GameObject parent = new GameObject("parent");
            parent.transform.position = new Vector3(100, 0, 0);
            GameObject model = Child(parent, "model");
            model.transform.localPosition = new Vector3(1, 2, 3);
            GameObject clone = new GameObject("clone");
            Util.NormalizeClone(clone, model, true);
            Assert.Equal(new Vector3(1, 2, 3), clone.transform.localPosition);
            // Local (1, 2, 3) plus the same world position as the model means the clone ends under
            // the model's parent.
            Assert.Equal(model.transform.position, clone.transform.position);
        }
    }
}
