/*
 * Lazily builds one shared configuration dictionary on first access. Its JSON text comes from a
 * static Java method called through the Android bridge.
 */
using UnityEngine;

public class AppConfig : DictParam
{
    private static AppConfig _instance;

    private AppConfig()
        : base(AppConfig.LoadConfigData())
    {
    }

    public static AppConfig Instance
    {
        get
        {
            if (AppConfig._instance == null)
            {
                AppConfig._instance = new AppConfig();
            }

            return AppConfig._instance;
        }
    }

    private static string LoadConfigData()
    {
        using (AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.galdenor.xsanguo.XSanguoUtils"))
        {
            // This string goes to the base JSON constructor; text that is not a JSON object leaves
            // an empty dictionary.
            return androidJavaClass.CallStatic<string>("GetConfigData", new object[0]);
        }
    }
}
