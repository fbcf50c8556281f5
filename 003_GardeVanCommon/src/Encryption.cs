/*
 * Each wrapper class keeps one integer in three fields: a plain copy, a random key drawn from the
 * shared generator, and the value XORed with that key. Encryption(value) rewrites all three under
 * a lock on the instance, and a new key is drawn on every call. Decryption() XORs the stored pair
 * back under the same lock and compares the result with the plain copy. If they differ, it builds
 * a message and passes it to the static CheatDeal callback when one is set. It returns the
 * XOR-derived value either way. Each constructor calls Encryption once, so a new instance already
 * holds a matching triple.
 */
using System;

namespace GardeVanCommon
{
    /// <summary>
    /// 加密数值 原始值为encValue从生成的加密值 和 encKey密匙 异或运算得到。
    /// </summary>
    public class Encryption
    {
        /// <summary>
        /// 作弊处理
        /// </summary>
        public static Action<string> CheatDeal;
        /// <summary>
        /// One generator is shared by every wrapper type. Next(n) returns a value from 0 to n-1,
        /// which bounds each key below.
        /// </summary>
        protected static Random random = new Random();
    }

    public class UInt16Encryption : Encryption
    {
        /// <summary>
        /// The constructor goes through Encryption, so the key and the encoded value are set before
        /// the first Decryption.
        /// </summary>
        public UInt16Encryption(ushort initValue)
        {
            Encryption(initValue);
        }
        /// <summary>
        /// The invariant is that oriValue equals encValue ^ encKey after every Encryption call, and
        /// Decryption checks exactly this.
        /// </summary>
        private ushort oriValue;
        private ushort encValue;
        private ushort encKey;
        public void Encryption(ushort newValue)
        {
            lock (this)
            {
                oriValue = (ushort)newValue;
                // Next(65535) gives 0..65534, so the key fits a ushort. For example, value 1000
                // with key 300 stores encValue 708, and 708 ^ 300 gives back 1000.
                encKey = (ushort)random.Next(65535);
                encValue = (ushort)((ushort)newValue ^ encKey);
            }
        }

        public ushort Decryption()
        {
            lock (this)
            {
                // XOR with the same key undoes the encoding, so an untouched pair returns the
                // value last passed to Encryption.
                ushort newValue = (ushort)(encValue ^ encKey);
                if (oriValue != newValue)
                {
                    // The message is built whenever the two values differ, even if no callback is
                    // registered.
                    string dealstr = string.Format("作弊修改数值 原始值={0},修改为{1}", newValue, oriValue);
                    if (CheatDeal != null)
                        CheatDeal(dealstr);
                }
                // The decoded value is returned, not oriValue, even after a mismatch has been
                // reported.
                return newValue;
            }
        }
    }


    public class UInt32Encryption : Encryption
    {
        public UInt32Encryption(uint initValue)
        {
            Encryption(initValue);
        }
        private uint oriValue;
        private uint encValue;
        private uint encKey;
        public void Encryption(uint newValue)
        {
            lock (this)
            {
                oriValue = newValue;
                // The key comes from 0..2^31-2, so its top bit is always 0 and the value's top bit
                // is stored unchanged.
                encKey = (uint)random.Next(Int32.MaxValue);
                encValue = (uint)((uint)newValue ^ encKey);
            }
        }

        public uint Decryption()
        {
            lock (this)
            {
                uint newValue = (uint)(encValue ^ encKey);

                if (oriValue != newValue)
                {
                    string dealstr = string.Format("作弊修改数值 原始值={0},修改为{1}", newValue, oriValue);
                    if (CheatDeal != null)
                        CheatDeal(dealstr);
                }
                return newValue;
            }
        }
    }

    public class UInt64Encryption : Encryption
    {
        public UInt64Encryption(ulong initValue)
        {
            Encryption(initValue);
        }
        private ulong oriValue;
        private ulong encValue;
        private ulong encKey;
        public void Encryption(ulong newValue)
        {
            lock (this)
            {
                oriValue = newValue;
                // As in the 32-bit case, the key only spans 0..2^31-2, so only the low 31 bits of
                // the value are XORed.
                encKey = (ulong)random.Next((int)Int32.MaxValue);
                encValue = (ulong)((ulong)newValue ^ encKey);
            }
        }

        public ulong Decryption()
        {
            lock(this)
            {
                ulong newValue = (ulong)(encValue ^ encKey);
                if (oriValue != newValue)
                {
                    string dealstr = string.Format("作弊修改数值 原始值={0},修改为{1}", newValue, oriValue);
                    if (CheatDeal != null)
                        CheatDeal(dealstr);
                }
                return newValue;
            }
        }
    }


    public class Int64Encryption : Encryption
    {
        public Int64Encryption(long initValue)
        {
            Encryption(initValue);
        }
        private long oriValue;
        private long encValue;
        private long encKey;
        public void Encryption(long newValue)
        {
            lock (this)
            {
                oriValue = newValue;
                // The non-negative int key widens to long, so the sign bit of the stored value
                // stays as given.
                encKey = random.Next(Int32.MaxValue);
                encValue = (long)((long)newValue ^ encKey);
            }
        }

        public long Decryption()
        {
            lock (this)
            {
                long newValue = (long)(encValue ^ encKey);
                if (oriValue != newValue)
                {
                    string dealstr = string.Format("作弊修改数值 原始值={0},修改为{1}", newValue, oriValue);
                    if (CheatDeal != null)
                        CheatDeal(dealstr);
                }
                return newValue;
            }
        }
    }

    public class Int16Encryption : Encryption
    {
        public Int16Encryption(short initValue = 0)
        {
            Encryption(initValue);
        }
        private short oriValue;
        private short encValue;
        private short encKey;
        public void Encryption(short newValue)
        {
            lock (this)
            {
                oriValue = newValue;
                // The key range is 0..32766, so the sign bit of a short is never flipped.
                encKey = (short)random.Next(Int16.MaxValue);
                encValue = (short)((short)newValue ^ encKey);
            }
        }

        public short Decryption()
        {
            lock (this)
            {
                short newValue = (short)(encValue ^ encKey);
                if (oriValue != newValue)
                {
                    string dealstr = string.Format("作弊修改数值 原始值={0},修改为{1}", newValue, oriValue);
                    if (CheatDeal != null)
                        CheatDeal(dealstr);
                }
                return newValue;
            }
        }
    }

    public class ByteEncryption : Encryption
    {
        public ByteEncryption(byte initValue)
        {
            Encryption(initValue);
        }
        private byte oriValue;
        private byte encValue;
        private byte encKey;
        public void Encryption(byte newValue)
        {
            lock (this)
            {
                oriValue = newValue;
                // Next(0xF) yields 0..14, so only the low four bits can change. For example, 200
                // with key 5 stores 205.
                encKey = (byte)random.Next(0xF);
                encValue = (byte)((byte)newValue ^ encKey);
            }
        }

        public byte Decryption()
        {
            lock (this)
            {
                byte newValue = (byte)(encValue ^ encKey);
                // The null check comes first, so no message string is built when no callback is
                // registered.
                if (CheatDeal != null && oriValue != newValue)
                    CheatDeal(string.Format("作弊修改数值 原始值={0},修改为{1}", newValue, oriValue));
                return newValue;
            }
        }
    }

    public class SByteEncryption : Encryption
    {
        public SByteEncryption(sbyte initValue)
        {
            Encryption(initValue);
        }
        private sbyte oriValue;
        private sbyte encValue;
        private sbyte encKey;
        public void Encryption(sbyte newValue)
        {
            lock (this)
            {
                oriValue = newValue;
                // As in ByteEncryption, the key is 0..14, so only the low four bits of the sbyte
                // are flipped.
                encKey = (sbyte)random.Next(0xF);
                encValue = (sbyte)((sbyte)newValue ^ encKey);
            }
        }

        public sbyte Decryption()
        {
            lock(this)
            {
                sbyte newValue = (sbyte)(encValue ^ encKey);
                if (CheatDeal != null && oriValue != newValue)
                    CheatDeal(string.Format("作弊修改数值 原始值={0},修改为{1}", newValue, oriValue));
                return newValue;

            }
        }
    }

    public class Int32Encryption : Encryption
    {
        public Int32Encryption(Int32 initValue = 0)
        {
            Encryption(initValue);
        }
        private int oriValue;
        private int encValue;
        private int encKey;
        public void Encryption(Int32 newValue)
        {
            lock (this)
            {
                oriValue = newValue;
                // The key range is 0..2^31-2, so the int's sign bit passes through the XOR
                // unchanged.
                encKey = (int)random.Next(Int32.MaxValue);
                encValue = (int)((int)newValue ^ encKey);
            }
        }

        public Int32 Decryption()
        {
            lock (this)
            {
                int newValue = (int)(encValue ^ encKey);
                if (oriValue != newValue)
                {
                    string dealstr = string.Format("作弊修改数值 原始值={0},修改为{1}", newValue, oriValue);
                    if (CheatDeal != null)
                        CheatDeal(dealstr);
                }
                return newValue;
            }
        }
    }


}
