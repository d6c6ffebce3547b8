/*
 * Decodes the room-leave notification, which is two ushorts read from offset 0 with one shared
 * cursor: uniqueId first, then master_uniqueId. Exceptions are caught and reported through
 * ErrorOccured tagged with the room-leave notification id.
 */
namespace NetMessage
{
    using Interface;
    using System;

    public class sGAME_NOT_ROOM_LEAVE : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort master_uniqueId;
        public ushort uniqueId;

        public sGAME_NOT_ROOM_LEAVE(AsyncSocketErrorEventHandler handler)
        {
            base.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.uniqueId);
                // master_uniqueId follows uniqueId, so swapping these two reads would quietly
                // exchange the ids.
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref this.master_uniqueId);
            }
            catch (Exception exception)
            {
                AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((ushort) eSERVER_GAME_NOT.GAME_NOT_ROOM_LEAVE, exception.ToString(), exception);
                this.ErrorOccured(e);
            }
        }
    }
}
