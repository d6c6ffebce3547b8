/*
 * Holds the server's answer to an expansion request for a CORVERITEM and decodes it from a
 * received byte array. ParseByteStream reads the acknowledgement, the error value, the mode, the
 * expansion type and the money fields with one shared cursor. It then hands that cursor to the
 * item so the item reads the bytes that follow.
 */
using System;

using Interface;

namespace NetMessage
{
    public class sGAME_ANS_CORVER_ENCHANTMAX_EXPANSION : AsyncSocketClass
    {
        public Byte ack;
        public UInt16 err;
        public Byte mode;
        public Byte expansionType;
        public Byte moneyType;
        public Int32 money;
        public CORVERITEM corverItem;

        public sGAME_ANS_CORVER_ENCHANTMAX_EXPANSION(AsyncSocketErrorEventHandler handler)
        {
            // The item is created up front so ParseByteStream can fill it directly.
            this.corverItem = new CORVERITEM();

            this.OnError += handler;
        }

        public void ParseByteStream(ref Byte[] stream)
        {
            // Passed by ref to every reader, so each call continues where the previous one
            // stopped.
            Int32 p = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref p, ref this.err);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.mode);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.expansionType);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.moneyType);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.money);
                // Assuming widths of 1, 2, 1, 1, 1 and 4 bytes, the item data begins at offset 10.
                this.corverItem.ParseByteStream(ref stream, ref p);
            }
            catch (Exception e)
            {
                // A failure in any read, for example on a truncated stream, stops parsing and is
                // reported here, and later fields keep their previous values.
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(22384, e.ToString(), e);
                this.ErrorOccured(ex);
            }
       }
    }
}
