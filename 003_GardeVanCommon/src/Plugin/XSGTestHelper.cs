/*
 * Lazily created singleton holding one runtime switch, UseLuaFunction, which starts true.
 */
namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// 测试辅助类，用来设置测试相关信息
    /// </summary>
    public class XSGTestHelper
    {
        private static XSGTestHelper mInstance = null;

        private bool mUseLuaFunction = true;

        /// <summary>
        /// GetInstance relies on this constructor storing itself in mInstance.
        /// </summary>
        private XSGTestHelper()
        {
            mInstance = this;
        }

        public static XSGTestHelper GetInstance()
        {
            if (mInstance == null)
            {
                new XSGTestHelper(); 
            }

            return mInstance;
        }

        /// <summary>
        /// 使用Lua的函数接口（以新为标准）
        /// </summary>
        public bool UseLuaFunction
        {
            get { return mUseLuaFunction; }
            set { mUseLuaFunction = value; }
        }
    }
}
