/*
 * Packet classes for two game-server exchanges, the event-match reward and the AI change, each as
 * a request that builds and sends a byte stream and an answer that parses one. Requests write
 * fields into a zeroed MAX_PACKET_SIZE buffer and pass the resulting offset to client.Send as the
 * body length, with the server type and message id. Answers read fields one after another from
 * offset 0, so the read order must match the sender's layout. Any exception, including a refused
 * Send, goes to ErrorOccured with the message id and reaches handlers registered in the
 * constructor instead of being rethrown.
 */
namespace NetMessage
{
    public class sGAME_REQ_EVENTMATCH_REWARD : Interface.AsyncSocketClass
    {
        public int     Tournament_Index;

        public sGAME_REQ_EVENTMATCH_REWARD(Interface.AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            System.Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                // Advances offset past the written int, so offset then equals the body length
                // passed to Send.
                CONVERT_DATA.IntToStream(ref stream, ref offset, Tournament_Index);

                // A false return becomes an exception so it reaches the same error path as
                // serialization failures.
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, offset, (int)eSERVER_GAME_REQ.GAME_REQ_EVENTMATCH_REWARD, stream))
                {
                    throw (new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR));
                }
            }
            catch (System.Exception e)
            {
                Interface.AsyncSocketErrorEventArgs error = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_EVENTMATCH_REWARD, e.ToString(), e);

                ErrorOccured(error);
            }
        }
    }

    public class sGAME_ANS_EVENTMATCH_REWARD : Interface.AsyncSocketClass
    {
        public byte     ack;
        public ushort   err;

        public sGAME_ANS_EVENTMATCH_REWARD(Interface.AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                // ack then err; if parsing throws midway, fields already read keep their new
                // values and later ones keep their old ones.
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
            }
            catch (System.Exception e)
            {
                Interface.AsyncSocketErrorEventArgs error = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_EVENTMATCH_REWARD, e.ToString(), e);

                ErrorOccured(error);
            }
        }
    }

    public class sGAME_REQ_AI_CHANGE : Interface.AsyncSocketClass
    {
        public sGAME_REQ_AI_CHANGE(Interface.AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            System.Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                // offset is still 0 here, so the request goes out with only its message id and no
                // body.
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, offset, (int)eSERVER_GAME_REQ.GAME_REQ_AI_CHANGE, stream))
                {
                    throw (new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR));
                }
            }
            catch (System.Exception e)
            {
                Interface.AsyncSocketErrorEventArgs error = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_AI_CHANGE, e.ToString(), e);

                ErrorOccured(error);
            }
        }
    }

    public class sGAME_ANS_AI_CHANGE : Interface.AsyncSocketClass
    {
        public byte             ack;
        public ushort           err;
        public bool             isShotInfo1;
        public SHOT_INFO1       shotInfo1;
        public uint             currHolePlaytime;

        public sGAME_ANS_AI_CHANGE(Interface.AsyncSocketErrorEventHandler handler)
        {
            // Created up front because ParseByteStream parses into this existing instance.
            shotInfo1 = new SHOT_INFO1();
            OnError += handler;
        }
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {

                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);

                // The flag is read first, but shotInfo1's bytes are parsed whatever its value,
                // before currHolePlaytime.
                CONVERT_DATA.StreamToBool(ref stream, ref offset, ref isShotInfo1);
                shotInfo1.ParseByteStream(ref stream, ref offset);

                CONVERT_DATA.StreamToUInt(ref stream, ref offset, ref currHolePlaytime);
            }
            catch (System.Exception e)
            {
                Interface.AsyncSocketErrorEventArgs error = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_AI_CHANGE, e.ToString(), e);

                ErrorOccured(error);
            }
        }
    }
}
