/*
 * Builds and sends an enchant request for a GOLFBAGITEM. It writes the mode byte and ten signed
 * inventory indexes, covering the target item, a recipe, sale items and success-up items, into a
 * zeroed buffer. The buffer is passed to client.Send with the written length, and any failure is
 * reported through ErrorOccured.
 */
using System;

using Interface;

namespace NetMessage
{
    public class sGAME_REQ_GOLFBAG_ENCHANT_RANK: AsyncSocketClass
    {
        public Byte enchantMode;
        public SByte enchantItemInvenIndex;
        public SByte recipeItemInvenIndex;
        public SByte saleItemInvenIndex;
        public SByte successUpItemInvenIndex;

        public SByte saleItemInvenIndex1;
        public SByte saleItemInvenIndex2;
        public SByte saleItemInvenIndex3;

        public SByte successUpItemInvenIndex1;
        public SByte successUpItemInvenIndex2;
        public SByte successUpItemInvenIndex3;

        public sGAME_REQ_GOLFBAG_ENCHANT_RANK(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

       public void MakeByteStream(CClient client)
        {
            // The buffer is fixed at 10240 bytes, well above the eleven fields written.
            Byte[] stream = new Byte[10240];
            Int32 length = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                // length is the write cursor, starting at 0, and it finishes at 11 if each of the
                // eleven fields takes one byte.
                CONVERT_DATA.ByteToStream(ref stream, ref length, this.enchantMode);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.enchantItemInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.recipeItemInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.saleItemInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.successUpItemInvenIndex);
                // The numbered sale indexes come after the four single indexes, followed by the
                // numbered success-up indexes, and the receiver reads them in this order.
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.saleItemInvenIndex1);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.saleItemInvenIndex2);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.saleItemInvenIndex3);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.successUpItemInvenIndex1);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.successUpItemInvenIndex2);
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.successUpItemInvenIndex3);

                // A false return from Send is rethrown here so that it shares the error report
                // used for write failures.
                if (!client.Send(20000, length, 21288, stream))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(21288, e.ToString(), e);
                this.ErrorOccured(ex);
            }
        }
    }
}
