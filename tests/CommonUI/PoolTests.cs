using CommonUnity3D.TalraRia.LoadUtil;
using SLua;
using UnityEngine;
using Xunit;

namespace Tests.CommonUI
{
    [Collection("GardeVan")]
    public class PoolTests
    {
        const string Url = "/res/xSanguo/effect/diaoluobaoxiang.assetBundles";

        // ResManLua loads a copy from the pool under its parent and hands it to a Lua function.
        [Fact]
        public void LoadsPooledCopiesForLua()
        {
            string dir = Bundles.Reset();
            Bundles.Write(dir, Url, "diaoluobaoxiang.prefab", new byte[0]);
            LuaState lua = LuaEngine.Start(LuaEngine.Root());
            lua.doString("loaded = {} function onLoaded(go) loaded[#loaded + 1] = go end");
            GameObject parent = new GameObject("parent");

            // The second call comes while the bundle loads, the third from the pool.
            ResManLua.LoadGameObject(Url, lua.getFunction("onLoaded"), parent);
            ResManLua.LoadGameObject(Url, lua.getFunction("onLoaded"), parent);
            PlayerLoop.RunFrames(3);
            ResManLua.LoadGameObject(Url, lua.getFunction("onLoaded"), parent);
            Assert.Equal(3.0, lua.doString("return #loaded"));
            Object.DestroyImmediate((GameObject)lua.doString("return loaded[3]"));
            GameObject first = (GameObject)lua.doString("return loaded[1]");
            GameObject second = (GameObject)lua.doString("return loaded[2]");
            Assert.Equal("diaoluobaoxiang", first.name);
            Assert.Same(parent.transform, first.transform.parent);
            Assert.NotSame(first, second);
            Assert.True(TalraRiaAssetBundleManager.GetInstance().ContainsBundle(Url));

            // Released copies give the asset back once the last one goes.
            Util.ReleaseDestroy(first);
            Assert.True(TalraRiaAssetBundleManager.GetInstance().ContainsBundle(Url));
            Object.DestroyImmediate(second);
            Assert.False(TalraRiaAssetBundleManager.GetInstance().ContainsBundle(Url));

            // A constant load stays pooled.
            ResManLua.LoadGameObjectConstant(Url, lua.getFunction("onLoaded"), parent);
            PlayerLoop.RunFrames(3);
            Object.DestroyImmediate((GameObject)lua.doString("return loaded[4]"));
            Assert.True(TalraRiaAssetBundleManager.GetInstance().ContainsBundle(Url));
        }

        // A pooled copy goes under a holder; without a parent the copy is dropped; a preload
        // calls back even when the bundle is missing.
        [Fact]
        public void PreloadsAppliesAndDropsOrphans()
        {
            string dir = Bundles.Reset();
            Bundles.Write(dir, Url, "diaoluobaoxiang.prefab", new byte[0]);
            LuaState lua = LuaEngine.Start(LuaEngine.Root());
            lua.doString("calls = 0 function onDone() calls = calls + 1 end");

            ResManLua.PreLoadGameObject(Url, lua.getFunction("onDone"));
            ResManLua.PreLoadGameObject("/res/xSanguo/effect/none.assetBundles", lua.getFunction("onDone"));
            PlayerLoop.RunFrames(3);
            Assert.Equal(2.0, lua["calls"]);

            ResManLua.LoadGameObject(Url, lua.getFunction("onDone"), null);
            Assert.Equal(2.0, lua["calls"]);

            GameObject holder = new GameObject("loot");
            ObjectPoolMgr.Instance.LoadObjecPoolData(Url, (error, data) =>
            {
                Assert.True(data.IsCanClone);
                data.ApplyGameObject(holder, true);
            }, ObjectPoolType.ENEMY);
            Transform copy = holder.transform.GetChild(0);
            Assert.Equal(Vector3.zero, copy.localPosition);
            Assert.Equal("diaoluobaoxiang", copy.name);
        }
    }
}
