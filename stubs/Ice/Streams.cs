// Stand-in for the native Ice library: the stream coder (Ice 1.1 encoding, plain form, little-endian),
// the message framing of the Ice protocol, Ice.OutputStream, Ice.Exception and UnmanagedException.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace IceStub
{
    // An Ice error raised inside the native side; it crosses to managed code as an exception handle.
    public class NativeException : System.Exception
    {
        public string Name;

        public NativeException(string name, string message) : base(message)
        {
            Name = name;
        }
    }

    // Writes values in the Ice encoding.
    public class Encoder
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter w;
        Stack<long> starts = new Stack<long>();

        public Encoder()
        {
            w = new BinaryWriter(ms);
        }

        public void WriteBool(bool v) { w.Write(v); }
        public void WriteByte(byte v) { w.Write(v); }
        public void WriteShort(short v) { w.Write(v); }
        public void WriteInt(int v) { w.Write(v); }
        public void WriteLong(long v) { w.Write(v); }
        public void WriteFloat(float v) { w.Write(v); }
        public void WriteBytes(byte[] v) { w.Write(v); }

        // Sizes below 255 take one byte, larger ones 255 and an int.
        public void WriteSize(int v)
        {
            if (v < 255)
            {
                w.Write((byte)v);
            }
            else
            {
                w.Write((byte)255);
                w.Write(v);
            }
        }

        public void WriteString(string v)
        {
            byte[] b = Encoding.UTF8.GetBytes(v ?? "");
            WriteSize(b.Length);
            w.Write(b);
        }

        // Enums are sizes in the 1.1 encoding.
        public void WriteEnum(int v, int maxValue)
        {
            if (v < 0 || v > maxValue)
            {
                throw new NativeException("Ice::MarshalException", "enumerator out of range");
            }
            WriteSize(v);
        }

        public void WriteStringSeq(IList<string> v)
        {
            WriteSize(v.Count);
            foreach (string s in v)
            {
                WriteString(s);
            }
        }

        // An encapsulation: int size (with its 6-byte header), encoding 1.1, then the data.
        public void StartEncaps()
        {
            starts.Push(ms.Position);
            w.Write(0);
            w.Write((byte)1);
            w.Write((byte)1);
        }

        public void EndEncaps()
        {
            Patch(starts.Pop());
        }

        // A user exception as one slice: flags (string type id, has size, last slice), the type id,
        // the slice size (counting its own 4 bytes), then the members.
        public void StartException(string typeId)
        {
            w.Write((byte)0x31);
            WriteString(typeId);
            starts.Push(ms.Position);
            w.Write(0);
        }

        public void EndException()
        {
            Patch(starts.Pop());
        }

        // A direct-less proxy: identity, facet, mode, secure, protocol and encoding, no endpoints, empty adapter id.
        public void WriteProxy(string name, string category, string facet)
        {
            WriteString(name);
            WriteString(category);
            WriteStringSeq(string.IsNullOrEmpty(facet) ? new string[0] : new string[] { facet });
            w.Write((byte)0);
            w.Write(false);
            w.Write(new byte[] { 1, 0, 1, 1 });
            WriteSize(0);
            WriteString("");
        }

        void Patch(long start)
        {
            long end = ms.Position;
            ms.Position = start;
            w.Write((int)(end - start));
            ms.Position = end;
        }

        public byte[] ToArray()
        {
            return ms.ToArray();
        }
    }

    // Reads values in the Ice encoding from a buffer; blobs point into the pinned buffer.
    public class Decoder
    {
        public byte[] buf;
        public int pos;
        public ClientSession session;
        GCHandle pin;
        Stack<int> ends = new Stack<int>();
        int sliceEnd = -1;

        public Decoder(byte[] b)
        {
            buf = b;
        }

        void Need(int n)
        {
            if (n < 0 || pos + n > buf.Length)
            {
                throw new NativeException("Ice::UnmarshalOutOfBoundsException", "read past the end of the stream");
            }
        }

        public bool ReadBool() { Need(1); return buf[pos++] != 0; }
        public byte ReadByte() { Need(1); return buf[pos++]; }
        public short ReadShort() { Need(2); pos += 2; return BinaryPrimitives.ReadInt16LittleEndian(buf.AsSpan(pos - 2)); }
        public int ReadInt() { Need(4); pos += 4; return BinaryPrimitives.ReadInt32LittleEndian(buf.AsSpan(pos - 4)); }
        public long ReadLong() { Need(8); pos += 8; return BinaryPrimitives.ReadInt64LittleEndian(buf.AsSpan(pos - 8)); }
        public float ReadFloat() { Need(4); pos += 4; return BinaryPrimitives.ReadSingleLittleEndian(buf.AsSpan(pos - 4)); }
        public double ReadDouble() { Need(8); pos += 8; return BinaryPrimitives.ReadDoubleLittleEndian(buf.AsSpan(pos - 8)); }

        public int ReadSize()
        {
            byte b = ReadByte();
            if (b < 255)
            {
                return b;
            }
            int v = ReadInt();
            if (v < 0)
            {
                throw new NativeException("Ice::UnmarshalOutOfBoundsException", "negative size");
            }
            return v;
        }

        public string ReadString()
        {
            int n = ReadSize();
            Need(n);
            pos += n;
            return Encoding.UTF8.GetString(buf, pos - n, n);
        }

        public string[] ReadStringSeq()
        {
            string[] v = new string[ReadSize()];
            for (int i = 0; i < v.Length; i++)
            {
                v[i] = ReadString();
            }
            return v;
        }

        public int ReadEnum(int maxValue)
        {
            int v = ReadSize();
            if (v > maxValue)
            {
                throw new NativeException("Ice::MarshalException", "enumerator out of range");
            }
            return v;
        }

        // A pointer to the next n bytes; readBlob moves past them, fetchBlob does not.
        public IntPtr Blob(int n, bool advance)
        {
            Need(n);
            if (!pin.IsAllocated)
            {
                pin = GCHandle.Alloc(buf, GCHandleType.Pinned);
            }
            IntPtr p = pin.AddrOfPinnedObject() + pos;
            if (advance)
            {
                pos += n;
            }
            return p;
        }

        public void StartEncaps()
        {
            int start = pos;
            int size = ReadInt();
            byte major = ReadByte();
            ReadByte();
            if (size < 6 || start + size > buf.Length || major != 1)
            {
                throw new NativeException("Ice::EncapsulationException", "bad encapsulation");
            }
            ends.Push(start + size);
        }

        // Skips what the reader left unread, as Ice does for unknown optional members.
        public void EndEncaps()
        {
            if (ends.Count == 0)
            {
                throw new NativeException("Ice::EncapsulationException", "no encapsulation started");
            }
            pos = ends.Pop();
        }

        // Returns the type id of the exception's slice.
        public string StartException()
        {
            byte flags = ReadByte();
            if ((flags & 0x03) != 0x01)
            {
                throw new NativeException("Ice::MarshalException", "exception type id must be a string");
            }
            string typeId = ReadString();
            int start = pos;
            int size = (flags & 0x10) != 0 ? ReadInt() : buf.Length - start;
            if (size < 4 || start + size > buf.Length)
            {
                throw new NativeException("Ice::MarshalException", "bad slice size");
            }
            sliceEnd = start + size;
            return typeId;
        }

        public void EndException()
        {
            if (sliceEnd < 0)
            {
                throw new NativeException("Ice::MarshalException", "no exception started");
            }
            pos = sliceEnd;
            sliceEnd = -1;
        }

        // Reads a proxy and returns its identity name, category and facet; an empty name is a null proxy.
        public string[] ReadProxy()
        {
            string name = ReadString();
            string category = ReadString();
            if (name.Length == 0)
            {
                return null;
            }
            string[] facet = ReadStringSeq();
            ReadByte();
            ReadBool();
            ReadInt();
            if (ReadSize() != 0)
            {
                throw new NativeException("Ice::MarshalException", "proxies with endpoints are not supported");
            }
            ReadString();
            return new string[] { name, category, facet.Length > 0 ? facet[0] : "" };
        }

        // A new stream over the rest of this one.
        public Decoder Rest()
        {
            byte[] b = new byte[buf.Length - pos];
            Array.Copy(buf, pos, b, 0, b.Length);
            return new Decoder(b) { session = session };
        }

        public void Free()
        {
            if (pin.IsAllocated)
            {
                pin.Free();
            }
        }
    }

    // The Ice protocol framing: a 14-byte header ("IceP", protocol 1.0, encoding 1.0, type, compression, size).
    public static class Wire
    {
        public const byte Request = 0, Reply = 2, Validate = 3, Close = 4;

        public static void Send(Stream s, byte type, byte[] body)
        {
            byte[] m = new byte[14 + body.Length];
            new byte[] { (byte)'I', (byte)'c', (byte)'e', (byte)'P', 1, 0, 1, 0, type, 0 }.CopyTo(m, 0);
            BinaryPrimitives.WriteInt32LittleEndian(m.AsSpan(10), m.Length);
            body.CopyTo(m, 14);
            lock (s)
            {
                s.Write(m, 0, m.Length);
            }
        }

        // Returns the body of the next message, or null at the end of the connection.
        public static byte[] Read(Stream s, out byte type)
        {
            type = 0;
            byte[] h = new byte[14];
            if (!Fill(s, h))
            {
                return null;
            }
            if (h[0] != 'I' || h[1] != 'c' || h[2] != 'e' || h[3] != 'P')
            {
                throw new NativeException("Ice::BadMagicException", "bad magic");
            }
            type = h[8];
            int size = BinaryPrimitives.ReadInt32LittleEndian(h.AsSpan(10));
            byte[] body = new byte[size - 14];
            return Fill(s, body) ? body : null;
        }

        static bool Fill(Stream s, byte[] b)
        {
            int n = 0;
            while (n < b.Length)
            {
                int r = s.Read(b, n, b.Length - n);
                if (r <= 0)
                {
                    return false;
                }
                n += r;
            }
            return true;
        }

        // Request: id, identity, facet, operation, mode, empty context, the arguments in an encapsulation.
        public static byte[] RequestBody(int id, string name, string category, string facet, string op, byte[] args)
        {
            Encoder e = new Encoder();
            e.WriteInt(id);
            e.WriteString(name);
            e.WriteString(category);
            e.WriteStringSeq(string.IsNullOrEmpty(facet) ? new string[0] : new string[] { facet });
            e.WriteString(op);
            e.WriteByte(0);
            e.WriteSize(0);
            e.StartEncaps();
            e.WriteBytes(args);
            e.EndEncaps();
            return e.ToArray();
        }

        // Reads a request header: id, name, category, facet, operation; d is left at the arguments' encapsulation.
        public static string[] ReadRequest(Decoder d, out int id)
        {
            id = d.ReadInt();
            string name = d.ReadString();
            string category = d.ReadString();
            string[] facet = d.ReadStringSeq();
            string op = d.ReadString();
            d.ReadByte();
            int ctx = d.ReadSize();
            for (int i = 0; i < ctx * 2; i++)
            {
                d.ReadString();
            }
            return new string[] { name, category, facet.Length > 0 ? facet[0] : "", op };
        }

        // Reply status 0 (ok) and 1 (user exception) carry an encapsulation, 2 to 4 the request's
        // identity, facet and operation, 5 to 7 a message.
        public static NativeException ReplyError(byte status, Decoder d)
        {
            if (status >= 2 && status <= 4)
            {
                string name = d.ReadString();
                string category = d.ReadString();
                string[] facet = d.ReadStringSeq();
                string op = d.ReadString();
                string[] kinds = { "Ice::ObjectNotExistException", "Ice::FacetNotExistException", "Ice::OperationNotExistException" };
                return new NativeException(kinds[status - 2], category + "/" + name + " facet '" + (facet.Length > 0 ? facet[0] : "") + "' operation " + op);
            }
            string[] unknown = { "Ice::UnknownLocalException", "Ice::UnknownUserException", "Ice::UnknownException" };
            return new NativeException(status >= 5 && status <= 7 ? unknown[status - 5] : "Ice::UnknownReplyStatusException", d.ReadString());
        }
    }
}

namespace Ice
{
    // Stand-in for Ice's base exception.
    public class Exception : System.Exception
    {
        public Exception()
        {
        }

        public Exception(string message) : base(message)
        {
        }

        public virtual string ice_name()
        {
            return GetType().FullName.Replace(".", "::");
        }
    }

    // An exception raised in the native library, carried into managed code by its type name and message.
    public class UnmanagedException : Exception
    {
        string name;
        public string reason;

        public UnmanagedException(string name, string reason) : base(reason.Length > 0 ? name + ": " + reason : name)
        {
            this.name = name;
            this.reason = reason;
        }

        public override string ice_name()
        {
            return name;
        }

        // The managed exception for a native one: a class named after the Ice type that implements
        // ICppException is built and filled from it, otherwise the UnmanagedException itself.
        public static Exception CSException(IntPtr p)
        {
            if (p == IntPtr.Zero)
            {
                return null;
            }
            IceStub.NativeException n = (IceStub.NativeException)GCHandle.FromIntPtr(p).Target;
            UnmanagedException origin = new UnmanagedException(n.Name, n.Message);
            string cls = (n.Name.StartsWith("::") ? n.Name.Substring(2) : n.Name).Replace("::", ".");
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = a.GetType(cls);
                if (t != null && typeof(Exception).IsAssignableFrom(t) && t.GetInterface("ICppException") != null)
                {
                    Exception e = (Exception)Activator.CreateInstance(t);
                    t.GetMethod("copyFromCppException").Invoke(e, new object[] { origin });
                    return e;
                }
            }
            return origin;
        }

        public static void throwAndFree(IntPtr p)
        {
            Exception e = CSException(p);
            GCHandle.FromIntPtr(p).Free();
            throw e;
        }
    }

    // A native output stream; _p is the handle that Proxy_beginInvoke sends.
    public class OutputStream
    {
        public IntPtr _p;

        public OutputStream()
        {
            _p = IceDll.OutputStream_create();
        }

        ~OutputStream()
        {
            destroy();
        }

        public void destroy()
        {
            if (_p != IntPtr.Zero)
            {
                IceDll.OutputStream_destroy(_p);
                _p = IntPtr.Zero;
            }
        }

        public void writeBool(bool v) { IceDll.OutputStream_writeBool(_p, v); }
        public void writeByte(byte v) { IceDll.OutputStream_writeByte(_p, v); }
        public void writeInt(int v) { IceDll.OutputStream_writeInt(_p, v); }
        public void writeSize(int v) { IceDll.OutputStream_writeSize(_p, v); }
        public void writeString(string v) { IceDll.OutputStream_writeString(_p, v); }
        public void writeEnum(int v, int maxValue) { IceDll.OutputStream_writeEnum(_p, v, maxValue); }
        public void writeByteSeq(byte[] v) { IceDll.OutputStream_writeByteSeq(_p, v, v.Length); }
    }
}
