/*
 * Builds bare scene objects on the battle environment, drives them through PlayerLoop frames and
 * checks what the camera, effect, drag, lightmap and movie helpers leave behind. Each test begins
 * with BattleEnv.Reset, which destroys the last test's objects and creates the tagged main camera
 * that Camera.main returns here. Frames run at the default 1/30 s, so 30 frames are one second of
 * game time.
 */
using System.Linq;
using MMT;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class BattleSceneTests
    {
        /// <summary>
        /// Returns the added component rather than its object; callers reach the object through
        /// gameObject or transform.
        /// </summary>
        private static T Add<T>(string name) where T : Component
        {
            return new GameObject(name).AddComponent<T>();
        }

        // The camera and scene helpers do their work over the frames: the fly camera heads
        // for its waypoints, the hero camera stays off, a billboard faces the camera, an effect
        // hides when its parts end, the background follows a narrower screen, the blur is
        // captured once and copied onto the formation board, a fading model's meshes take the
        // colour.
        [Fact]
        public void CameraAndSceneHelpersWork()
        {
            BattleEnv.Reset();
            WaypointCam route = Add<WaypointCam>("route");
            route.transform.position = new Vector3(0, 0, 50);
            FlyCam fly = Add<FlyCam>("fly");
            Camera hero = Add<Camera>("hero");
            hero.gameObject.AddComponent<HeroCameraDisable>();
            LookAtCamara board = Add<LookAtCamara>("board");
            // Tilting the main camera makes the rotation check at the end meaningful, since an
            // unrotated billboard would not match it.
            Camera.main.transform.rotation = Quaternion.Euler(30, 0, 0);
            Animation clip = Add<Animation>("effect");
            // A 2 s clip is 60 frames at the default delta.
            clip.clip = new AnimationClip { length = 2f };
            clip.AddClip(clip.clip, "fx");
            clip.Play("fx");
            DisableEffectMono effect = clip.gameObject.AddComponent<DisableEffectMono>();
            BgStretch bg = Add<BgStretch>("bg");
            PlayerLoop.RunFrames(2);
            Assert.False(effect.gameObject.activeSelf);
            effect.ShowEffect(0.5f);
            // 30 frames is 1 s after ShowEffect(0.5f), and the effect is still expected to be
            // active then.
            PlayerLoop.RunFrames(30);
            Assert.True(effect.gameObject.activeSelf);
            // 960 against the usual 1280 gives the 0.75 scale checked below.
            Screen.width = 960;
            UICamera.onScreenResize();
            PlayerLoop.RunFrames(50);
            // Screen.width is static, so it is set back before the asserts and later tests see the
            // usual width.
            Screen.width = 1280;
            // The 50 frames push the total past the 2 s clip, so the effect is expected to have
            // hidden again.
            Assert.False(effect.gameObject.activeSelf);
            Assert.Equal(0.75f, bg.transform.localScale.x, 3);
            // The waypoint sits at z 50, so passing 10 shows the fly camera moved toward it.
            Assert.True(fly.transform.position.z > 10);
            Assert.False(hero.enabled);
            Assert.Equal(Camera.main.transform.rotation, board.transform.rotation);

            BlurBackground blur = Camera.main.gameObject.AddComponent<BlurBackground>();
            MeshRenderer boardMesh = board.gameObject.AddComponent<MeshRenderer>();
            board.gameObject.AddComponent<BuzhenBG>();
            // The texture is read straight after Capture and then compared after two frames, so
            // the board must hold that same texture object rather than a new capture.
            blur.Capture();
            Texture captured = blur.texBlur;
            PlayerLoop.RunFrames(2);
            Assert.NotNull(captured);
            Assert.Same(captured, boardMesh.material.GetTexture("_MainTex"));
            blur.DropCapture();
            PlayerLoop.RunFrame();
            // Compared with == rather than Assert.Null, so the engine's object equality decides
            // whether the dropped texture counts as gone.
            Assert.True(blur.texBlur == null);

            GameObject model = new GameObject("model");
            SkinnedMeshRenderer weapon = new GameObject("weapon").AddComponent<SkinnedMeshRenderer>();
            weapon.transform.parent = model.transform;
            // The weapon starts disabled so that ShowSkinnedMesh's effect shows at the end.
            weapon.enabled = false;
            MeshRenderMono meshes = model.AddComponent<MeshRenderMono>();
            meshes.setup(model.transform);
            // The alpha of 0.5 sent here is checked on the weapon's material, though its renderer
            // is disabled.
            model.SendMessage("AlphaUpdate", new Color(1, 1, 1, 0.5f));
            Assert.Equal(0.5f, weapon.materials[0].GetColor("_clrBase").a);
            meshes.ShowSkinnedMesh();
            Assert.True(weapon.enabled);
        }

        // A drag on the main board moves it and its linked boards, halfway a step, within limits.
        [Fact]
        public void DragMovesBoardAndLinkedBoards()
        {
            BattleEnv.Reset();
            DragMono linked = Add<DragMono>("linked");
            DragMono main = Add<DragMono>("main");
            main.isMain = true;
            main.useTouch = false;
            main.useMouse = true;
            main.max = 3;
            main.dragSyncList = new[] { linked };
            // A finger that an earlier run left down is lifted before the board's first frame.
            Input.SetMouse(new Vector2(100, 100), false);
            // One frame with the button up clears any earlier press before the drag begins.
            PlayerLoop.RunFrame();
            Input.SetMouse(new Vector2(100, 100), true);
            PlayerLoop.RunFrame();
            Input.SetMouse(new Vector2(300, 100), true);
            // The first 200-pixel move leaves both boards at x 1.
            PlayerLoop.RunFrame();
            Assert.Equal(1f, main.transform.localPosition.x, 3);
            Assert.Equal(1f, linked.transform.localPosition.x, 3);
            Input.SetMouse(new Vector2(700, 100), true);
            PlayerLoop.RunFrame();
            // The button is released after the last frame so no press remains for later tests.
            Input.SetMouse(new Vector2(700, 100), false);
            // The further 400-pixel move takes the main board only to 2, within max 3, and the
            // linked board stays at 1.
            Assert.Equal(2f, main.transform.localPosition.x, 3);
            Assert.Equal(1f, linked.transform.localPosition.x, 3);
        }

        // The scene's lightmaps and each renderer's place in them are saved and given back.
        [Fact]
        public void LightmapSettingsSaveAndLoad()
        {
            BattleEnv.Reset();
            Texture2D far = new Texture2D(4, 4), near = new Texture2D(4, 4);
            LightmapSettings.lightmaps = new[] { new LightmapData { lightmapColor = far, lightmapDir = near } };
            MeshRenderer r = Add<MeshRenderer>("rock");
            r.lightmapIndex = 0;
            RendererLightMapSetting rs = r.gameObject.AddComponent<RendererLightMapSetting>();
            SceneLightMapSetting scene = Add<SceneLightMapSetting>("scene");
            scene.SaveSettings();
            Assert.Equal(0, rs.lightmapIndex);
            // Clearing the lightmaps first means the entries checked next can only come from
            // LoadSettings.
            LightmapSettings.lightmaps = new LightmapData[0];
            scene.LoadSettings();
            Assert.Same(far, LightmapSettings.lightmaps.Single().lightmapColor);
            Assert.Same(near, LightmapSettings.lightmaps.Single().lightmapDir);
        }

        // A movie plays on the MMT stand-in, pauses while its object is off, restarts on
        // Play, stops, and goes with its decode manager.
        [Fact]
        public void MoviePlaysPausesAndStops()
        {
            BattleEnv.Reset();
            GameObject screen = new GameObject("MobileMovieTexture");
            Camera cam = Add<Camera>("MovieTextureCamera");
            cam.transform.parent = screen.transform;
            MovieTextureCtrl ctrl = screen.AddComponent<MovieTextureCtrl>();
            screen.AddComponent<MobileMovieManager>();
            PlayerLoop.RunFrame();
            Assert.Same(cam, MovieTextureCtrl.Get());
            MobileMovieTexture movie = screen.GetComponent<MobileMovieTexture>();
            Assert.False(movie.IsPlaying);
            MovieTextureCtrl.Play("intro.mp4", false);
            Assert.Equal("intro.mp4", movie.Path);
            PlayerLoop.RunFrames(15);
            screen.SetActive(false);
            // 15 frames of play, then 2 s inactive; the movie still counts as playing once its
            // object is active again.
            PlayerLoop.RunFrames(60);
            screen.SetActive(true);
            Assert.True(movie.IsPlaying);
            // 20 more frames end the play started with false.
            PlayerLoop.RunFrames(20);
            Assert.False(movie.IsPlaying);

            MovieTextureCtrl.Play("intro.mp4", true);
            // Started with true, the movie still plays after 90 frames, 3 s.
            PlayerLoop.RunFrames(90);
            Assert.True(movie.IsPlaying);
            MovieTextureCtrl.Stop();
            Assert.False(movie.IsPlaying);
            ctrl.Destroy();
            PlayerLoop.RunFrame();
            Assert.Null(MobileMovieManager.Instance);
            // == is used because the destroyed component compares equal to null through the
            // engine's equality.
            Assert.True(movie == null);
        }
    }
}
