// Stand-in for the CommonLang base library: binary streams, externalizable messages and the message codec.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CommonLang.IO
{
    public interface IExternalizable
    {
        void WriteExternal(IOutputStream output);
        void ReadExternal(IInputStream input);
    }

    public delegate T GetData<T>();
    public delegate void PutData<T>(T value);

    public interface IOutputStream
    {
        void PutS32(int v);
        void PutS16(short v);
        void PutS64(long v);
        void PutU8(byte v);
        void PutBool(bool v);
        void PutF32(float v);
        void PutUTF(string v);
        void PutExt(IExternalizable v);
        void PutList<T>(IList<T> list, PutData<T> put);
    }

    public interface IInputStream
    {
        int GetS32();
        short GetS16();
        long GetS64();
        byte GetU8();
        bool GetBool();
        float GetF32();
        string GetUTF();
        T GetExt<T>() where T : IExternalizable, new();
        List<T> GetList<T>(GetData<T> get);
    }

    /// <summary>Maps message types to the ids of their MessageType attributes.</summary>
    public class MessageCodec
    {
        private readonly Dictionary<Type, int> mIDs = new Dictionary<Type, int>();
        private readonly Dictionary<int, Type> mTypes = new Dictionary<int, Type>();

        public void Register(System.Reflection.Assembly assembly)
        {
            foreach (Type t in assembly.GetTypes())
            {
                var attr = (Attribute.MessageTypeAttribute)System.Attribute.GetCustomAttribute(t, typeof(Attribute.MessageTypeAttribute), false);
                if (attr != null && !t.IsAbstract)
                {
                    mIDs[t] = attr.MessageID;
                    mTypes[attr.MessageID] = t;
                }
            }
        }

        public int GetID(Type type)
        {
            int id;
            if (!mIDs.TryGetValue(type, out id)) throw new IOException("unregistered message " + type.FullName);
            return id;
        }

        public IExternalizable Create(int id)
        {
            Type t;
            if (!mTypes.TryGetValue(id, out t)) throw new IOException("unknown message id " + id);
            return (IExternalizable)Activator.CreateInstance(t);
        }
    }

    public class OutputStream : IOutputStream
    {
        private BinaryWriter mOut;
        public readonly MessageCodec Codec;

        public OutputStream(Stream stream, MessageCodec codec)
        {
            Codec = codec;
            SetStream(stream);
        }

        public void SetStream(Stream stream)
        {
            mOut = new BinaryWriter(stream, Encoding.UTF8, true);
        }

        public void PutS32(int v) { mOut.Write(v); }
        public void PutS16(short v) { mOut.Write(v); }
        public void PutS64(long v) { mOut.Write(v); }
        public void PutU8(byte v) { mOut.Write(v); }
        public void PutBool(bool v) { mOut.Write(v); }
        public void PutF32(float v) { mOut.Write(v); }

        public void PutUTF(string v)
        {
            // null and empty are told apart by the length -1
            if (v == null) { PutS32(-1); return; }
            byte[] b = Encoding.UTF8.GetBytes(v);
            PutS32(b.Length);
            mOut.Write(b);
        }

        public void PutExt(IExternalizable v)
        {
            PutBool(v != null);
            if (v != null) v.WriteExternal(this);
        }

        public void PutList<T>(IList<T> list, PutData<T> put)
        {
            PutS32(list == null ? 0 : list.Count);
            if (list != null) foreach (T t in list) put(t);
        }

        /// <summary>Writes a message as its codec id and then its fields.</summary>
        public void PutMessage(IExternalizable msg)
        {
            PutS32(Codec.GetID(msg.GetType()));
            msg.WriteExternal(this);
        }

        public void Flush() { mOut.Flush(); }
    }

    public class InputStream : IInputStream
    {
        private readonly BinaryReader mIn;
        public readonly MessageCodec Codec;

        public InputStream(Stream stream, MessageCodec codec)
        {
            mIn = new BinaryReader(stream, Encoding.UTF8, true);
            Codec = codec;
        }

        public bool IsEnd { get { return mIn.BaseStream.Position >= mIn.BaseStream.Length; } }

        public int GetS32() { return mIn.ReadInt32(); }
        public short GetS16() { return mIn.ReadInt16(); }
        public long GetS64() { return mIn.ReadInt64(); }
        public byte GetU8() { return mIn.ReadByte(); }
        public bool GetBool() { return mIn.ReadBoolean(); }
        public float GetF32() { return mIn.ReadSingle(); }

        public string GetUTF()
        {
            int len = GetS32();
            if (len < 0) return null;
            return Encoding.UTF8.GetString(mIn.ReadBytes(len));
        }

        public T GetExt<T>() where T : IExternalizable, new()
        {
            if (!GetBool()) return default(T);
            T t = new T();
            t.ReadExternal(this);
            return t;
        }

        public List<T> GetList<T>(GetData<T> get)
        {
            int n = GetS32();
            var list = new List<T>(n);
            for (int i = 0; i < n; i++) list.Add(get());
            return list;
        }

        public IExternalizable GetMessage()
        {
            IExternalizable msg = Codec.Create(GetS32());
            msg.ReadExternal(this);
            return msg;
        }
    }
}

namespace CommonLang.IO.Attribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MessageTypeAttribute : System.Attribute
    {
        public readonly int MessageID;
        public MessageTypeAttribute(int id) { MessageID = id; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DescAttribute : System.Attribute
    {
        public readonly string Desc;
        public readonly string Category;
        public readonly bool Editable;
        public DescAttribute(string desc, string category = null, bool editable = true)
        {
            Desc = desc;
            Category = category;
            Editable = editable;
        }
    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class TemplateIDAttribute : System.Attribute
    {
        public readonly Type TemplateType;
        public TemplateIDAttribute(Type type) { TemplateType = type; }
    }
}
