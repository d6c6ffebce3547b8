/*
 * Builds and sends a fashion enchant request made of a slot byte and a mode byte. The ref overload
 * writes the two bytes into a caller's buffer and returns the count written, and the client
 * overload wraps that call in a buffer allocation and client.Send.
 */
using System;

using Interface;

namespace NetMessage
{
    public class sGAME_REQ_FASHION_ENCHANT_RANK : AsyncSocketClass, I_MAKE_STREAM
    {
        public Byte slotId;
        public Byte enchantMode;

        public sGAME_REQ_FASHION_ENCHANT_RANK(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        /// <summary>
        /// Writing starts at position 0, so the returned cursor is the payload length, which is 2
        /// if each write takes one byte.
        /// </summary>
        public Int32 MakeByteStream(ref Byte[] stream)
        {
            Int32 p = 0;

            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref p, this.slotId);
                CONVERT_DATA.ByteToStream(ref stream, ref p, this.enchantMode);
            }
            catch (Exception e)
            {
                // A write failure is reported here and not rethrown, so the method still returns
                // the cursor as it stood at the failure.
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(21184, e.ToString(), e);
                this.ErrorOccured(ex);
            }

            return p;
        }

        public void MakeByteStream(CClient client)
        {
            Byte[] stream = new Byte[10240];
            Int32 length = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                // Any write errors have already been reported inside the ref overload, so length
                // is always set before Send.
                length = this.MakeByteStream(ref stream);

                // A false return from Send becomes an exception and is reported with the same
                // number passed to Send.
                if (!client.Send(20000, length, 21184, stream))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(21184, e.ToString(), e);
                this.ErrorOccured(ex);
            }
        }
    }
}
