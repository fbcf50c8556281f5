/*
 * Process-wide logging front end reached through GetInstance or Instance. Every overload funnels
 * into Log, LogWarning or LogError with a plain string, and each of these does nothing while
 * Enable is false. Plain messages go to the bound Logger; warnings and errors go to their bound
 * callback when one is set, and otherwise to the logger's Error output.
 */
using System;
using CommonLang.Log;
using CommonLang.IO;
using CommonLang.Property;
using CommonAI.Zone;
using CommonAI.Zone.Instance;
using CommonAI.Zone.Instance.Component;
using CommonAI.Zone.Instance.Formula;

namespace GardeVanCommon.Plugin
{
    /// <summary>
    /// XSango的日志输出类
    /// Log的逻辑为：不管是直接传内容还是用参数来传,最后调用的都只有Log(content)、LogWarning(content)和LogError(content)三个方法
    /// </summary>
    public class XSGLogger
    {
        static XSGLogger mInstance = null;

        static bool mLogEnable = true;//日志打印器开关
        public static bool LogEnable
        {
            get { return mLogEnable; }
            set { mLogEnable = value; }
        }

        /// <summary>
        /// Starts as a BlankLogger instance, so log is not null before BindLog runs.
        /// </summary>
        private Logger log = new BlankLogger();//默认对象为空
        private bool enable = true;
        public bool Enable
        {
            set { enable = value; }
            get { return enable; }
        }

        public System.Action<string> OnWarning;//警告事件绑定
        public System.Action<string> OnError;//错误事件绑定

        private XSGLogger() {
            // The constructor stores itself as the single instance. That is how the new call in
            // GetInstance, whose result is discarded, still fills mInstance.
            mInstance = this;
        }

        public static XSGLogger GetInstance()
        {
            if (mInstance == null)
            {
                new XSGLogger();
            }
            return mInstance;
        }
        public static XSGLogger Instance
        {
            get
            {
                return GetInstance();
            }
        }

        /// <summary>
        /// 将文件Log对象绑定到此类，此后试用此类记录的日志都会被保存
        /// </summary>
        public void BindLog(Logger logger)
        {
            log = logger;
        }

        /// <summary>
        /// 绑定警告和错误监听
        /// </summary>
        public void BindWaringError(System.Action<string> OnLogWarning = null, System.Action<string> OnLogError = null)
        {
            // Both parameters default to null, so a call with no arguments clears both callbacks
            // and sends warnings and errors back to log.Error.
            OnWarning = OnLogWarning;
            OnError = OnLogError;
        }

        /// <summary>
        /// 普通打印，用于一般的测试输出
        /// </summary>
        public void Log(string content, params object[] args)
        {
            // content is a composite format string, so literal braces in it must be doubled or
            // string.Format throws a FormatException. The format runs even when Enable is false.
            Log(string.Format(content, args));
        }

        /// <summary>
        /// 普通打印，用于一般的测试输出
        /// </summary>
        public void Log(string content)
        {
            if (!this.Enable)
                return;
            log.Log(content);
        }

        /// <summary>
        /// 警告打印，用于一些较为严重的出错
        /// </summary>
        public void LogWarning(string content, params object[] args)
        {
            LogWarning(string.Format(content, args));
        }

        /// <summary>
        /// 警告打印，用于一些较为严重的出错
        /// </summary>
        public void LogWarning(string content)
        {
            if (!this.Enable)
                return;
            if (OnWarning != null)
            {
                OnWarning(content);
            }
            else 
            {
                // With no warning callback, warnings are written through log.Error, the same
                // output that errors use.
                log.Error(content);
            }
        }

        /// <summary>
        /// 错误打印，用于一些较为严重的出错
        /// </summary>
        public void LogError(string content, params object[] args)
        {
            LogError(string.Format(content, args));
        }

        /// <summary>
        /// 错误打印，用于一些较为严重的出错
        /// </summary>
        public void LogError(string content)
        {
            if (!this.Enable)
                return;
            if (OnError != null)
            {
                OnError(content);
            }
            else
            {
                log.Error(content);
            }
        }
    }
}
