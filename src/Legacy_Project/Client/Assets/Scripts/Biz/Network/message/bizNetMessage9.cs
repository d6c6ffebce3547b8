/*
 * Defines the binary layout of sponsor records and the request and answer messages that carry
 * them, plus one field-less request. The record classes read and write at a caller-supplied pos
 * passed by ref, so the messages can chain them. The answers start at offset 0 with ack and err,
 * and SPONSOR2_INFO then consumes its timestamp, 7 mission records and 11 list records in fixed
 * order. Requests fill a 10240-byte buffer and pass its final pos to CClient.Send. Any exception,
 * including one raised for a false Send result, goes to the inherited ErrorOccured with a number
 * that differs for each class.
 */
using System;
using Interface;
using System.Net.Sockets;

namespace NetMessage
{
    /// <summary>
    /// Record laid out as int, int, byte. MakeByteStream and ParseByteStream use the same order, so
    /// a record written at a given pos reads back identically from that pos.
    /// </summary>
    public class SPONSOR2_MISSION_INFO
    {
        public int missionID;
        public int currentCount;
        public byte State;

        public SPONSOR2_MISSION_INFO()
        {

        }

        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.IntToStream(ref stream, ref pos, missionID);
            CONVERT_DATA.IntToStream(ref stream, ref pos, currentCount);
            CONVERT_DATA.ByteToStream(ref stream, ref pos, this.State);
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref missionID);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref currentCount);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.State);
        }
    }
   
    /// <summary>
    /// Record of fixed size with no count: seven mission ids are always written and read, so any
    /// entry the caller left unset travels as the 0 set in the constructor.
    /// </summary>
    public class SPONSOR2_LIST
    {
        public byte sponsor2ID;
        public byte grade;
        public int confidence;
        /// <summary>
        /// Must hold at least 7 elements, because both stream methods index 0 to 6 without
        /// checking. A shorter array assigned from outside throws at the first missing index.
        /// </summary>
        public int[] missionID;

        public SPONSOR2_LIST()
        {
            missionID = new int[7];
            Array.Clear(missionID, 0, 7);
        }

        public void MakeByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.ByteToStream(ref stream, ref pos, this.sponsor2ID);
            CONVERT_DATA.ByteToStream(ref stream, ref pos, this.grade);
            CONVERT_DATA.IntToStream(ref stream, ref pos, this.confidence);

            for (int i = 0; i < 7; i++)
            {
                CONVERT_DATA.IntToStream(ref stream, ref pos, missionID[i]);
            }
        }

        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.sponsor2ID); 
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.grade); 
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.confidence);

            for (int i = 0; i < 7; i++)
            {
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref missionID[i]);
            }
        }
    }

    /// <summary>
    /// Record that is only parsed, never written. sponsor2ID here is read as an int, while
    /// SPONSOR2_LIST reads its own sponsor2ID as a byte, so each is decoded at its own width.
    /// </summary>
    public class SPONSOR2_INFO
    {
        public int sponsor2ID;
        public int confidence;
        public byte grade;
        public DBTIMESTAMP endTime = new DBTIMESTAMP();
        /// <summary>
        /// Both arrays are filled with objects in the constructor, because ParseByteStream calls
        /// into every slot without null checks.
        /// </summary>
        public SPONSOR2_MISSION_INFO[] missionInfo = new SPONSOR2_MISSION_INFO[7];
        public SPONSOR2_LIST[] sponsor2List = new SPONSOR2_LIST[11];

        public SPONSOR2_INFO()
        {
            for (int i = 0; i < 7; i++)
            {
                missionInfo[i] = new SPONSOR2_MISSION_INFO();
            }

            for (int i = 0; i < 11; i++)
            {
                sponsor2List[i] = new SPONSOR2_LIST();
            }
        }

        /// <summary>
        /// Reads exactly 7 mission records and then 11 list records, with no counts, so the stream
        /// must always carry all 18 records. endTime sits before the mission records, so its length
        /// decides where the first mission record begins.
        /// </summary>
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.sponsor2ID);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref this.confidence); 
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.grade); 
            this.endTime.ParseByteStream(ref stream, ref pos);

            for (int i = 0; i < 7; i++)
            {
                missionInfo[i].ParseByteStream(ref stream, ref pos);
            }

            for (int i = 0; i < 11; i++)
            {
                sponsor2List[i].ParseByteStream(ref stream, ref pos);
            }
        }

    }

    /// <summary>
    /// Field-less request, sent under 21437.
    /// </summary>
    public class sGAME_REQ_SPONSOR2_INFO : AsyncSocketClass
    {
        public sGAME_REQ_SPONSOR2_INFO(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }


        /// <summary>
        /// pos stays 0, so Send gets a zero length and the empty buffer.
        /// </summary>
        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int pos = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                if (client.Send(20000, pos, 21437, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21437, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Answer carrying a Sponsor2Type byte between err and the info block;
    /// sGAME_ANS_SPONSOR2_CONTRACT carries the same block without that byte.
    /// </summary>
    public class sGAME_ANS_SPONSOR2_INFO : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public byte Sponsor2Type;
        public SPONSOR2_INFO sponsor2Info = new SPONSOR2_INFO();

        public sGAME_ANS_SPONSOR2_INFO(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }


        public void ParseByteStream(ref byte[] stream)
        {
            int pos = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack); 
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err); 
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref Sponsor2Type);
                // sponsor2Info is reused across parses and refilled in place, so its 18 nested
                // records keep their object identity.
                sponsor2Info.ParseByteStream(ref stream, ref pos);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22452, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Request carrying one byte id and a fixed list of seven ints.
    /// </summary>
    public class sGAME_REQ_SPONSOR2_CONTRACT : AsyncSocketClass
    {
        public byte sponsor2ID;
        public int[] missionID;

        public sGAME_REQ_SPONSOR2_CONTRACT(AsyncSocketErrorEventHandler handler)
        {
            // Sized to 7 to match the send loop; entries not set by the caller go out as 0.
            missionID = new int[7];
            Array.Clear(missionID, 0, 7);

            this.OnError += handler;
        }


        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int pos = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref pos, this.sponsor2ID);

                // All seven entries are always written, so the body length is one byte plus seven
                // ints, whatever values they hold.
                for (int i = 0; i < 7; i++)
                {
                    CONVERT_DATA.IntToStream(ref stream, ref pos, missionID[i]);
                }

                if (client.Send(20000, pos, 21438, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21438, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Answer laid out as ack, err, then the full SPONSOR2_INFO block.
    /// </summary>
    public class sGAME_ANS_SPONSOR2_CONTRACT : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public SPONSOR2_INFO sponsor2Info = new SPONSOR2_INFO();

        public sGAME_ANS_SPONSOR2_CONTRACT(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }


        public void ParseByteStream(ref byte[] stream)
        {
            int pos = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack); 
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err); 
                sponsor2Info.ParseByteStream(ref stream, ref pos);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22453, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Request whose body is the single endType byte.
    /// </summary>
    public class sGAME_REQ_SPONSOR2_END : AsyncSocketClass
    {
        public byte endType;

        public sGAME_REQ_SPONSOR2_END(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }


        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int pos = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                // pos after this write is the one-byte body length passed to Send.
                CONVERT_DATA.ByteToStream(ref stream, ref pos, endType);
                if (client.Send(20000, pos, 21439, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21439, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Answer read as ack, err, two bytes (endType, grade), then an int.
    /// </summary>
    public class sGAME_ANS_SPONSOR2_END : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public byte endType;
        public byte grade;
        public int confidence;

        public sGAME_ANS_SPONSOR2_END(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }


        public void ParseByteStream(ref byte[] stream)
        {
            int pos = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack); 
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err); 
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref endType);
                // grade is a byte here, as in SPONSOR2_INFO, and confidence below is an int,
                // matching that record's widths.
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref grade);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref confidence);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22454, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Field-less request, sent under 21426.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_INFO : AsyncSocketClass
    {
        public sGAME_REQ_GUILD_MATCH_INFO(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }


        /// <summary>
        /// Like the other empty requests, this sends a zero length; a failure is reported under the
        /// same 21426.
        /// </summary>
        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int pos = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                if (client.Send(20000, pos, 21426, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21426, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
}
