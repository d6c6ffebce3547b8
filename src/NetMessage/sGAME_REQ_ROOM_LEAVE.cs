/*
 * Builds and sends the room-leave request, whose body is the single loungeNo byte. The buffer
 * overload writes it at offset 0 and returns the bytes written, as I_MAKE_STREAM requires. The
 * client overload allocates and clears a 10240-byte buffer, fills it through that overload, and
 * sends the returned length with the game server type and the room-leave id. Errors from writing
 * or sending are reported through ErrorOccured.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_REQ_ROOM_LEAVE : AsyncSocketClass, I_MAKE_STREAM
    {
        public byte loungeNo;

        public sGAME_REQ_ROOM_LEAVE(AsyncSocketErrorEventHandler handler)
        {
            base.OnError += handler;
        }

        public int MakeByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref offset, this.loungeNo);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_REQ.GAME_REQ_ROOM_LEAVE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
            // The return value is the body length, which is 1 after a successful write of
            // loungeNo. It is still returned when the write failed.
            return offset;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int num = 0;
            Array.Clear(stream, 0, 10240);
            try
            {
                // The length comes from the buffer overload, so any future field added there is
                // sent without changing this method.
                num = this.MakeByteStream(ref stream);
                if (!client.Send((ushort) eSERVER_TYPE.SERVER_GAME, num, (int)eSERVER_GAME_REQ.GAME_REQ_ROOM_LEAVE, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_REQ.GAME_REQ_ROOM_LEAVE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
