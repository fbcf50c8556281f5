/*
 * Reads typed values from a native stream object held by pointer, and does no decoding of its own.
 * Each primitive read calls the matching native function, which returns an error pointer: zero
 * means success, and any other value is turned into a managed exception before a value is
 * returned. Strings and byte sequences are built from these calls by reading a size prefix,
 * fetching that many bytes and copying them into managed memory. Sequences read a count and then
 * that many elements. Reads must be made in the exact order the data was written.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Ice
{
    public class BasicStream
    {
    	/// <summary>
    	/// Native stream handle passed to every call. This class neither checks it for zero nor
    	/// frees it.
    	/// </summary>
    	public IntPtr _p;
    	public BasicStream(IntPtr p)
    	{
    		this._p = p;
    	}
    	public Int32 size()
    	{
    		return IceDll.BasicStream_size(_p);
    	}

    	public Int32 pos()
    	{
    		return IceDll.BasicStream_pos(_p);
    	}
    	
        public void startReadEncaps()
        {
            // Every native call here follows the same contract: a non-zero return is an error
            // object that throwAndFree raises and releases.
            IntPtr ex = IceDll.BasicStream_startReadEncaps(_p);
            if (ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
        }

        public void endReadEncaps()
        {
            IntPtr ex = IceDll.BasicStream_endReadEncaps(_p);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
        }

        public string startReadException()
        {
            StringBuilder typeName = new StringBuilder(128);
            // typeNameLen goes in as the buffer capacity of 128 and comes back as the length
            // written, and the ToString below slices by it.
            int typeNameLen = typeName.Capacity;
            IntPtr ex = IceDll.BasicStream_startReadException(_p, typeName, ref typeNameLen);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return typeName.ToString(0, typeNameLen);
        }

        /// <summary>
        /// An error here is rethrown, as for every other read.
        /// </summary>
        public void endReadException()
        {
            IntPtr ex = IceDll.BasicStream_endReadException(_p);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
        }


        public bool readBool()
        {
            bool val;
            IntPtr ex = IceDll.BasicStream_readBool(_p, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }
        public byte readByte()
        {
            byte val;
            IntPtr ex = IceDll.BasicStream_readByte(_p, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }
        public short readShort()
        {
            short val;
            IntPtr ex = IceDll.BasicStream_readShort(_p, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }

        public int readInt()
        {
            int val;
            IntPtr ex = IceDll.BasicStream_readInt(_p, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }

        public long readLong()
        {
            long val;
            IntPtr ex = IceDll.BasicStream_readLong(_p, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }

        public float readFloat()
        {
            float val;
            IntPtr ex = IceDll.BasicStream_readFloat(_p, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }

        public double readDouble()
        {
            double val;
            IntPtr ex = IceDll.BasicStream_readDouble(_p, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }
        public int readSize()
        {
            int val;
            IntPtr ex = IceDll.BasicStream_readSize(_p, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }
        public int readEnum(int maxValue)
        {
            int val;
            IntPtr ex = IceDll.BasicStream_readEnum(_p, maxValue, out val);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return val;
        }

        public IntPtr readBlob(int length)
        {
            IntPtr v;
            // Yields a native pointer, not a managed array. readString and readByteSeq copy len
            // bytes out of it with Marshal.Copy.
            IntPtr ex = IceDll.BasicStream_readBlob(_p, length, out v);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return v;
        }
        public IntPtr fetchBlob(int length)
        {
            IntPtr buf;
            IntPtr ex = IceDll.BasicStream_fetchBlob(_p, length, out buf);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return buf;
        }
        public IntPtr readProxy()
        {
            IntPtr prx;
            IntPtr ex = IceDll.BasicStream_readProxy(_p, out prx);
            if(ex != IntPtr.Zero)
            {
                UnmanagedException.throwAndFree(ex);
            }
            return prx;
        }
        /// <summary>
        /// The length prefix is a byte count, and the bytes are decoded as UTF-8.
        /// </summary>
        public string readString()
        {
            int len = readSize();
            // The size comes before the bytes: a prefix of 5 followed by the bytes of "hello"
            // gives "hello", and a prefix of 0 gives an empty string.
            IntPtr buf = readBlob(len);
            byte[] bytes = new byte[len];
            Marshal.Copy(buf, bytes, 0, len);
            return Encoding.UTF8.GetString(bytes);
        }
        public byte[] readByteSeq()
        {
            int len = readSize();
            IntPtr buf = readBlob(len);
            byte[] v = new byte[len];
            Marshal.Copy(buf, v, 0, len);
            return v;
        }
        public int[] readIntSeq()
        {
            // The count precedes the elements: a size of 3 makes three readInt calls, each of
            // which can throw partway through.
            int n = readSize();
            int[] v = new int[n];
            for(int i = 0; i < n; ++i)
            {
                v[i] = readInt();
            }
            return v;
        }
        public string[] readStringSeq()
        {
            int n = readSize();
            string[] v = new string[n];
            for(int i = 0; i < n; ++i)
            {
                v[i] = readString();
            }
            return v;
        }
        public T[] readSeq<T>() where T:IReadable, new()
        {
            int n = readSize();
            T[] v = new T[n];
            for(int i = 0; i < n; ++i)
            {
                v[i] = readObject<T>();
            }
            return v;
        }
        public T readObject<T>() where T:IReadable, new()
        {
            // T needs a parameterless constructor, and its __read then consumes its own fields
            // from this same stream, in order.
            T v = new T();
            v.__read(this);
            return v;
        }
        public static string typeToClass(string ice_name)
        {
            // Maps an Ice scoped name to a dotted one: "::Demo::Hello" and "Demo::Hello" both
            // become "Demo.Hello".
            if (ice_name.StartsWith("::", StringComparison.Ordinal))
            {
                return ice_name.Substring(2).Replace("::", ".");
            }
            else
            {
                return ice_name.Replace("::", ".");
            }
        }
    };
}
