// Stand-in for the CommonLang base library: collections, bit sets, time, logging and XML helpers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CommonLang.IO;

namespace CommonLang
{
    /// <summary>A dictionary whose Get answers default for a missing key.</summary>
    public class HashMap<K, V> : Dictionary<K, V>
    {
        public V Get(K key)
        {
            V v;
            TryGetValue(key, out v);
            return v;
        }

        public V RemoveByKey(K key)
        {
            V v;
            if (TryGetValue(key, out v)) Remove(key);
            return v;
        }
    }

    /// <summary>Eight flags in one byte.</summary>
    public struct BitSet8
    {
        public byte Mask;

        public bool Get(int index) { return (Mask & (1 << index)) != 0; }

        public void Set(int index, bool value)
        {
            if (value) Mask = (byte)(Mask | (1 << index));
            else Mask = (byte)(Mask & ~(1 << index));
        }
    }

    /// <summary>Up to 64 flags in one long.</summary>
    public class BitSet64 : IExternalizable
    {
        public long Mask;

        public BitSet64(long mask) { Mask = mask; }

        public bool Get(int index) { return (Mask & (1L << index)) != 0; }

        public void Set(int index, bool value)
        {
            if (index < 0 || index >= 64) throw new ArgumentOutOfRangeException("index");
            if (value) Mask |= 1L << index;
            else Mask &= ~(1L << index);
        }

        public void WriteExternal(IOutputStream output) { output.PutS64(Mask); }
        public void ReadExternal(IInputStream input) { Mask = input.GetS64(); }
    }

    public static class CUtils
    {
        private static readonly System.Diagnostics.Stopwatch sWatch = System.Diagnostics.Stopwatch.StartNew();
        public static long CurrentTimeMS { get { return sWatch.ElapsedMilliseconds; } }
    }
}

namespace CommonLang.Log
{
    public abstract class Logger
    {
        public abstract void Log(string msg);
        public abstract void Error(string msg);
    }

    /// <summary>Drops every message.</summary>
    public class BlankLogger : Logger
    {
        public override void Log(string msg) { }
        public override void Error(string msg) { }
    }

    /// <summary>Writes to a text writer, the console by default.</summary>
    public class TextLogger : Logger
    {
        private readonly TextWriter mOut;
        private readonly string mName;
        public TextLogger(string name, TextWriter output = null) { mName = name; mOut = output ?? Console.Out; }
        public override void Log(string msg) { mOut.WriteLine("[" + mName + "] " + msg); }
        public override void Error(string msg) { mOut.WriteLine("[" + mName + "] ERROR " + msg); }
    }

    public class LoggerFactory
    {
        private static LoggerFactory sFactory = new LoggerFactory();

        public static void SetFactory(LoggerFactory factory) { sFactory = factory; }

        public static Logger GetLogger(string name) { return sFactory.CreateLogger(name); }

        protected virtual Logger CreateLogger(string name) { return new TextLogger(name); }
    }
}

namespace CommonLang.Xml
{
    public static class XmlUtil
    {
        /// <summary>Deep copy through an XML round trip.</summary>
        public static T CloneObject<T>(T obj)
        {
            var ser = new XmlSerializer(typeof(T));
            using (var ms = new MemoryStream())
            {
                ser.Serialize(ms, obj);
                ms.Position = 0;
                return (T)ser.Deserialize(ms);
            }
        }
    }
}

namespace CommonLang.Parsers
{
    public static class JSONDeal
    {
        /// <summary>The object of type T that the JSON text describes (public fields and properties).</summary>
        public static T GetObject<T>(string json)
        {
            var options = new System.Text.Json.JsonSerializerOptions { IncludeFields = true };
            return System.Text.Json.JsonSerializer.Deserialize<T>(json, options);
        }
    }
}

// Namespaces the plug-in imports that hold nothing it calls.
namespace CommonLang.Property { internal static class NamespaceHolder { } }
namespace CommonLang.Utilities { internal static class NamespaceHolder { } }
namespace CommonLang.Math { internal static class NamespaceHolder { } }
namespace CommonLang.Codecs { internal static class NamespaceHolder { } }
