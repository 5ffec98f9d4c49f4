/*
 * Models one device data bank as an array of per-byte elements, so each byte can track its own
 * read state and retry count. GetData copies their bytes back into a plain array in index order.
 */
using System;
using System.Runtime.CompilerServices;

namespace ObbeNor
{
    public class DataBank
    {
        public DataBankElement[] Data;

        public bool ReadingFailed;

        public byte ID;

        public bool IsPresetNotRawData;

        /// <summary>
        /// in bytes
        /// </summary>
        public int Size;

        public DateTime LastExecutedRead = DateTime.MinValue;

        public int LastElementRead = -1;
        /// <summary>
        /// Size sets both the element count and the Size field, so GetData's loop fills every byte
        /// of the returned array; element i keeps Index i.
        /// </summary>
        public DataBank(byte ID, int Size, bool IsPresetNotRawData)
        {
            Data = new DataBankElement[Size];
            for (int i = 0; i < Data.Length; i++)
            {
                Data[i] = new DataBankElement(i);
            }
            this.ID = ID;
            this.Size = Size;
            this.IsPresetNotRawData = IsPresetNotRawData;
        }

        public byte[] GetData()
        {
            var d = new byte[Size];
            for(int i = 0; i < Data.Length; i++)
            {
                d[i] = Data[i].Data;
            }
            return d;
        }
    }

    public class DataBankElement
    {
        public byte Data;

        public int Index;

        public bool Read;

        public int RetryCount = -1;

        public DataBankElement(int Index)
        {
            this.Index = Index;
        }
    }
}
