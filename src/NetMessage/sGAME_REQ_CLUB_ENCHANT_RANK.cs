/*
 * Builds and sends a club enchant request listing the inventory indexes of the item to enchant, a
 * recipe, sale items and success-up items. The ref overload writes all eleven fields into a
 * caller's buffer and returns the count of bytes written. The client overload allocates a buffer,
 * calls the ref overload and sends the result.
 */
using System;

using Interface;

namespace NetMessage
{
    public class sGAME_REQ_CLUB_ENCHANT_RANK: AsyncSocketClass, I_MAKE_STREAM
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

        public sGAME_REQ_CLUB_ENCHANT_RANK(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        /// <summary>
        /// The fields are written in a fixed order starting at position 0: the mode byte, then ten
        /// signed indexes, which is 11 bytes if each writer takes one.
        /// </summary>
        public Int32 MakeByteStream(ref Byte[] stream)
        {
            Int32 p = 0;

            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref p, this.enchantMode);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.enchantItemInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.recipeItemInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.saleItemInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.successUpItemInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.saleItemInvenIndex1);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.saleItemInvenIndex2);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.saleItemInvenIndex3);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.successUpItemInvenIndex1);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.successUpItemInvenIndex2);
                CONVERT_DATA.SByteToStream(ref stream, ref p, this.successUpItemInvenIndex3);
            }
            catch (Exception e)
            {
                // Failures are reported here and not rethrown, so the caller still receives the
                // count of bytes written before the failure.
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(21183, e.ToString(), e);
                this.ErrorOccured(ex);
            }

            // This is the write cursor's final position, which equals the payload length because
            // writing started at 0.
            return p;
        }

        public void MakeByteStream(CClient client)
        {
            // The buffer is fixed at 10240 bytes, and only the first length bytes carry data.
            Byte[] stream = new Byte[10240];
            Int32 length = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                // The ref overload handles its own write errors, so this line always yields a
                // length, which Send then uses.
                length = this.MakeByteStream(ref stream);

                // A false return from Send becomes an exception so it is reported with the same
                // number that was passed to Send.
                if (!client.Send(20000, length, 21183, stream))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(21183, e.ToString(), e);
                this.ErrorOccured(ex);
            }
      }
    }

}
