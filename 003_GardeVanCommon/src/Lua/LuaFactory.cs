/*
 * Each concrete factory registers itself as the global Instance when constructed. The last one
 * constructed wins.
 */
namespace GardeVanCommon.Lua
{
    public abstract class LuaFactory
    {
        private static LuaFactory mInstance;
        public static LuaFactory Instance { get { return mInstance; } }

        public LuaFactory()
        {
            mInstance = this;
        }

        public abstract void Init();

        public abstract ILuaState Load(string filename);
    }
}
