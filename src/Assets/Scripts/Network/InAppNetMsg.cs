/*
 * Decodes a server answer holding a status byte, an error code and a counted list of event buff
 * records. Every field is read in order from one running offset. A failure while reading is
 * reported through ErrorOccured with code 22303 and is not thrown.
 */
using Interface;

namespace NetMessage
{
    public class sGAME_ANS_EVENT_BUFF_INFO : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public byte count;
        public EVENTBUFFINFO[] eventBuffInfo;

        public sGAME_ANS_EVENT_BUFF_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref count);

                // The count is a byte, so the list holds at most 255 entries, and a count of 0
                // gives an empty array. If parsing fails partway, the slots after the failing one
                // stay null.
                eventBuffInfo = new EVENTBUFFINFO[count];
                for (int i = 0; i < count; i++)
                {
                    eventBuffInfo[i] = new EVENTBUFFINFO();
                    eventBuffInfo[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22303, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }
}
