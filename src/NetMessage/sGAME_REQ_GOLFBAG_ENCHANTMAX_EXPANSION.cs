/*
 * Builds and sends a request to expand a GOLFBAGITEM at an inventory index. Three fields are
 * written in order into a zeroed buffer, and the buffer goes to client.Send with the written
 * length.
 */
using System;

using Interface;

namespace NetMessage
{
    public class sGAME_REQ_GOLFBAG_ENCHANTMAX_EXPANSION : AsyncSocketClass
    {
        public SByte invenIndex;
        public Byte mode;
        public Byte expansionType;

        public sGAME_REQ_GOLFBAG_ENCHANTMAX_EXPANSION(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            // The buffer is fixed at 10240 bytes, and only the written prefix is sent.
            Byte[] stream = new Byte[10240];
            Int32 length = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                // The writers share length by ref, so it ends at 3 after these writes if each
                // takes a single byte.
                CONVERT_DATA.SByteToStream(ref stream, ref length, this.invenIndex);
                CONVERT_DATA.ByteToStream(ref stream, ref length, this.mode);
                CONVERT_DATA.ByteToStream(ref stream, ref length, this.expansionType);

                // A false return from Send is thrown so it is reported with the same number that
                // was passed to Send.
                if (!client.Send(20000, length, 21294, stream))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(21294, e.ToString(), e);
                this.ErrorOccured(ex);
            }
        }
    }
}
