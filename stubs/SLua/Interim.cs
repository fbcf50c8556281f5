// Stand-in for SLua: the LuaTable that DictParam enumerates, until the SLua stand-in lands.
using System.Collections;
using System.Collections.Generic;

namespace SLua
{
    public class CustomLuaClassAttribute : System.Attribute
    {
    }

    public class LuaTable : IEnumerable<LuaTable.TablePair>
    {
        public struct TablePair
        {
            public object key;
            public object value;
        }

        private readonly List<TablePair> mPairs = new List<TablePair>();

        public IEnumerator<TablePair> GetEnumerator()
        {
            return mPairs.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
