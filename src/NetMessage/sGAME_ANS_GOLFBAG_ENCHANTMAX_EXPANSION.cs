/*
 * Holds the server's answer to a golf bag expansion request and fills it from a received byte
 * array. ParseByteStream reads the fixed header fields in order with one cursor. It then passes
 * that cursor to GOLFBAGITEM, which reads the item bytes that come next.
 */
using System;

using Interface;

namespace NetMessage
{
    public class sGAME_ANS_GOLFBAG_ENCHANTMAX_EXPANSION : AsyncSocketClass
    {
        public Byte ack;
        public UInt16 err;
        public Byte mode;
        public Byte expansionType;
        public Byte moneyType;
        public Int32 money;
        public GOLFBAGITEM golfbagItem;

        public sGAME_ANS_GOLFBAG_ENCHANTMAX_EXPANSION(AsyncSocketErrorEventHandler handler)
        {
            // The item is created here so ParseByteStream can fill it in place.
            this.golfbagItem = new GOLFBAGITEM();

            this.OnError += handler;
        }

        public void ParseByteStream(ref Byte[] stream)
        {
            // This cursor is shared by reference with every reader, including the item's parser.
            Int32 p = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref p, ref this.err);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.mode);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.expansionType);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.moneyType);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.money);
                // If each reader consumes its type's width, the item begins at offset 10: 1 + 2 +
                // 1 + 1 + 1 + 4.
                this.golfbagItem.ParseByteStream(ref stream, ref p);
            }
            catch (Exception e)
            {
                // An exception from any read stops parsing and is forwarded here, and the fields
                // not yet reached keep their earlier values.
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(22310, e.ToString(), e);
                this.ErrorOccured(ex);
            }
        }
    }
}
