/*
 * Builds outgoing request messages and decodes incoming answer messages as flat byte streams for
 * the client socket. Each request class writes its fields in a fixed order into a fresh 10240-byte
 * buffer, moving a local pos cursor forward, then passes the buffer and the final pos to
 * CClient.Send along with a message number. Each answer class reads a received array from offset
 * 0. It hands the same pos by ref to nested records' ParseByteStream, so each field is read where
 * the previous one stopped. Any exception, including one raised for a false Send result, is
 * wrapped in AsyncSocketErrorEventArgs and passed to the inherited ErrorOccured; each constructor
 * only attaches the caller's handler to the inherited OnError event.
 */
using System;
using Interface;
using System.Net.Sockets;

namespace NetMessage
{
    /// <summary>
    /// Answer laid out as ack, err, a type byte, three nested item records and a trailing byte. All
    /// three nested records are parsed every time, whatever baseItemType holds, so the stream must
    /// always carry all of them.
    /// </summary>
    public class sGAME_ANS_ITEM_SKILL_UP : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public byte baseItemType;
        /// <summary>
        /// Allocated once with the instance and refilled in place by each parse, so a caller
        /// holding this reference sees the values from the latest parse.
        /// </summary>
        public CLUBITEM clubItem = new CLUBITEM();
        public GOLFBAGITEM golfBagItem = new GOLFBAGITEM();
        public CORVERITEM coverItem = new CORVERITEM();
        public byte bonusType;

        public sGAME_ANS_ITEM_SKILL_UP(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        /// <summary>
        /// pos starts at 0, so the body must begin at index 0 of stream. Each CONVERT_DATA call
        /// reads at pos and moves it past the value it read.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int pos = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack); // @MN_ANSACK      ack;         
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err); // ANSERR          err;         
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref baseItemType);
                // The nested parsers take pos by ref, so the golf bag record starts exactly where
                // the club record ended, and the cover record follows it. Swapping any two of
                // these calls would shift every later field, bonusType included.
                clubItem.ParseByteStream(ref stream, ref pos);
                golfBagItem.ParseByteStream(ref stream, ref pos);
                coverItem.ParseByteStream(ref stream, ref pos);
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref bonusType);
            }
            catch (Exception e)
            {
                // Each class in this document passes a different number here, so the args identify
                // which message failed. If a read throws partway, the fields read before it hold
                // new data and the later ones keep their previous values.
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22434, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Notice with no ack/err prefix: a reason byte, then a start and an end DBTIMESTAMP read back
    /// to back.
    /// </summary>
    public class sGAME_NOT_USER_BLOCK_INFO : AsyncSocketClass
    {
        public byte blockReason;
        public DBTIMESTAMP blockStartDate = new DBTIMESTAMP();
        public DBTIMESTAMP blockEndDate = new DBTIMESTAMP();

        public sGAME_NOT_USER_BLOCK_INFO(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }


        /// <summary>
        /// Both timestamps parse through the shared pos, so blockEndDate always starts after
        /// however many bytes blockStartDate consumed.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int pos = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref this.blockReason); 
                blockStartDate.ParseByteStream(ref stream, ref pos);
                blockEndDate.ParseByteStream(ref stream, ref pos);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(23236, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Request whose body is a single long.
    /// </summary>
    public class sGAME_REQ_HIVE_INVITE : AsyncSocketClass
    {
        public long hubUid;

        public sGAME_REQ_HIVE_INVITE(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        
        /// <summary>
        /// The buffer is local and new on each call, so repeated sends never share data. The number
        /// 21424 passed to Send is reused as the error number in the catch.
        /// </summary>
        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int pos = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                // After this write, pos equals the body length, and that value is passed to Send
                // as its second argument.
                CONVERT_DATA.LongToStream(ref stream, ref pos, hubUid);

                // A false return is turned into an exception so that it reaches the same catch,
                // and the same ErrorOccured report, as a failure while writing.
                if (client.Send(20000, pos, 21424, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21424, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Answer read as ack, err, then a long, in that order.
    /// </summary>
    public class sGAME_ANS_HIVE_INVITE : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public long hubUid;

        public sGAME_ANS_HIVE_INVITE(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.StreamToLong(ref stream, ref pos, ref hubUid);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22439, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Request laid out like sGAME_REQ_HIVE_INVITE, a single long, but sent and reported under
    /// 21425.
    /// </summary>
    public class sGAME_REQ_FACEBOOK_INVITE : AsyncSocketClass
    {
        public long facebookUid;

        public sGAME_REQ_FACEBOOK_INVITE(AsyncSocketErrorEventHandler handler)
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
                // The only field, so pos after this call is the whole body length given to Send.
                CONVERT_DATA.LongToStream(ref stream, ref pos, facebookUid);

                if (client.Send(20000, pos, 21425, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21425, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Same layout as sGAME_ANS_HIVE_INVITE: ack, err, then a long.
    /// </summary>
    public class sGAME_ANS_FACEBOOK_INVITE : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public long facebookUid;

        public sGAME_ANS_FACEBOOK_INVITE(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.StreamToLong(ref stream, ref pos, ref facebookUid);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22440, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Another single-long request, sent and reported under 21443.
    /// </summary>
    public class sGAME_REQ_FACEBOOK_INVITE_REGIST : AsyncSocketClass
    {
        public long facebookUid;

        public sGAME_REQ_FACEBOOK_INVITE_REGIST(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.LongToStream(ref stream, ref pos, facebookUid);

                if (client.Send(20000, pos, 21443, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21443, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Reads ack, err and a long; the error number 22458 distinguishes its failures from the other
    /// answers of the same layout.
    /// </summary>
    public class sGAME_ANS_FACEBOOK_INVITE_REGIST : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public long facebookUid;

        public sGAME_ANS_FACEBOOK_INVITE_REGIST(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.StreamToLong(ref stream, ref pos, ref facebookUid);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22458, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Request with no fields; only the message number passed to Send distinguishes it.
    /// </summary>
    public class sGAME_REQ_GUILD_WAR_STATE : AsyncSocketClass
    {
        public sGAME_REQ_GUILD_WAR_STATE(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        
        /// <summary>
        /// Nothing is written, so pos stays 0 and Send receives a zero length along with the
        /// cleared buffer.
        /// </summary>
        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int pos = 0;

            Array.Clear(stream, 0, 10240);

            try
            {
                if (client.Send(20000, pos, 21445, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21445, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Answer read as ack, err, then two ints.
    /// </summary>
    public class sGAME_ANS_GUILD_WAR_STATE : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public int guildWarState;
        public int guildWarId;
        public sGAME_ANS_GUILD_WAR_STATE(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }


        /// <summary>
        /// guildWarState is read before guildWarId; the two have the same width, so swapping these
        /// reads would raise no error but would put each value into the other field.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int pos = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack); 
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err); 
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref guildWarState);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref guildWarId);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22460, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Field-less request like sGAME_REQ_GUILD_WAR_STATE, sent under 21446.
    /// </summary>
    public class sGAME_REQ_GUILD_WAR_PREPARE_INFO : AsyncSocketClass
    {
        public sGAME_REQ_GUILD_WAR_PREPARE_INFO(AsyncSocketErrorEventHandler handler)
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
                if (client.Send(20000, pos, 21446, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21446, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Answer whose two variable-length sections are each an int count followed by that many
    /// records, decoded into fixed 50-slot arrays.
    /// </summary>
    public class sGAME_ANS_GUILD_WAR_PREPARE_INFO : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public GUILDWAR_OPPONENT_INFO oppnentGuildInfo = new GUILDWAR_OPPONENT_INFO();
        public int memberCount;
        /// <summary>
        /// Filled with 50 objects in the constructor, so the parse loop can call into any slot it
        /// reaches. Slots past memberCount keep whatever an earlier parse left there.
        /// </summary>
        public GUILDWAR_MY_MEMBER_INFO[] myGuildMemberInfo = new GUILDWAR_MY_MEMBER_INFO[50];
        public int opponentCount;
        public GUILDWAR_OPPONENT_PREPARE_INFO[] opponentMemberInfo = new GUILDWAR_OPPONENT_PREPARE_INFO[50];

        public sGAME_ANS_GUILD_WAR_PREPARE_INFO(AsyncSocketErrorEventHandler handler)
        {
            // Both arrays are populated before the handler is attached; a null handler leaves
            // OnError unchanged, since adding null to an event does nothing.
            for (int i = 0; i < 50; i++)
            {
                myGuildMemberInfo[i] = new GUILDWAR_MY_MEMBER_INFO();
            }

            for (int i = 0; i < 50; i++)
            {
                opponentMemberInfo[i] = new GUILDWAR_OPPONENT_PREPARE_INFO();
            }

            this.OnError += handler;
        }


        public void ParseByteStream(ref byte[] stream)
        {
            int pos = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
                // The opponent guild record comes before either count, so it is parsed in full
                // before memberCount is read.
                oppnentGuildInfo.ParseByteStream(ref stream, ref pos);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref memberCount);
                // The bound comes straight from the stream. A count of 0 or below reads nothing,
                // and a count above 50 makes the indexing throw, which the catch reports. Example:
                // memberCount 3 parses slots 0, 1 and 2 and leaves slots 3 to 49 as they were.
                for (int i = 0; i < memberCount; i++)
                {
                    myGuildMemberInfo[i].ParseByteStream(ref stream, ref pos);
                }
                // opponentCount follows the last member record, so it is read at the right offset
                // only after all memberCount records have moved pos forward.
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref opponentCount);
                for (int i = 0; i < opponentCount; i++)
                {
                    opponentMemberInfo[i].ParseByteStream(ref stream, ref pos);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22461, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Field-less request, sent under 21447.
    /// </summary>
    public class sGAME_REQ_GUILD_WAR_FIGHT_INFO : AsyncSocketClass
    {
        public sGAME_REQ_GUILD_WAR_FIGHT_INFO(AsyncSocketErrorEventHandler handler)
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
                if (client.Send(20000, pos, 21447, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21447, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Answer with four count-prefixed sections in fixed order: own members (up to 50), own history
    /// (up to 100), opponent members (up to 50) and opponent history (up to 100).
    /// </summary>
    public class sGAME_ANS_GUILD_WAR_FIGHT_INFO : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public GUILDWAR_OPPONENT_INFO oppnentGuildInfo = new GUILDWAR_OPPONENT_INFO();
        public int memberCount;
        public GUILDWAR_MY_MEMBER_INFO[] myGuildMemberInfo = new GUILDWAR_MY_MEMBER_INFO[50];
        public int myGuildHistoryCount;
        /// <summary>
        /// 100 slots, twice the member arrays, so a history count of up to 100 fits. myGuildHistory
        /// and oppnentHistory are separate arrays of the same record type.
        /// </summary>
        public GUILDWAR_HISTORY[] myGuildHistory = new GUILDWAR_HISTORY[100];
        public int opponentCount;
        public GUILDWAR_OPPONENT_FIGHT_INFO[] opponentMemberInfo = new GUILDWAR_OPPONENT_FIGHT_INFO[50];
        public int opponentHistoryCount;
        public GUILDWAR_HISTORY[] oppnentHistory = new GUILDWAR_HISTORY[100];

        /// <summary>
        /// All 300 slot objects are created here, once per instance, and are reused by every later
        /// parse.
        /// </summary>
        public sGAME_ANS_GUILD_WAR_FIGHT_INFO(AsyncSocketErrorEventHandler handler)
        {
            for (int i = 0; i < 50; i++)
            {
                myGuildMemberInfo[i] = new GUILDWAR_MY_MEMBER_INFO();
            }

            for (int i = 0; i < 100; i++)
            {
                myGuildHistory[i] = new GUILDWAR_HISTORY();
            }

            for (int i = 0; i < 50; i++)
            {
                opponentMemberInfo[i] = new GUILDWAR_OPPONENT_FIGHT_INFO();
            }

            for (int i = 0; i < 100; i++)
            {
                oppnentHistory[i] = new GUILDWAR_HISTORY();
            }

            this.OnError += handler;
        }


        public void ParseByteStream(ref byte[] stream)
        {
            int pos = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
                oppnentGuildInfo.ParseByteStream(ref stream, ref pos);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref memberCount);
                for (int i = 0; i < memberCount; i++)
                {
                    myGuildMemberInfo[i].ParseByteStream(ref stream, ref pos);
                }
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref myGuildHistoryCount);
                // Each count is read only after the previous section's records, so a wrong record
                // length in any section corrupts every count after it. Example:
                // myGuildHistoryCount 101 reaches index 100 and throws into the catch.
                for (int i = 0; i < myGuildHistoryCount; i++)
                {
                    myGuildHistory[i].ParseByteStream(ref stream, ref pos);
                }
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref opponentCount);
                for (int i = 0; i < opponentCount; i++)
                {
                    opponentMemberInfo[i].ParseByteStream(ref stream, ref pos);
                }
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref opponentHistoryCount);
                // Any count above its array length (50 or 100) throws at the first index past the
                // end. The fields and slots filled before that keep their new values.
                for (int i = 0; i < opponentHistoryCount; i++)
                {
                    oppnentHistory[i].ParseByteStream(ref stream, ref pos);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22462, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Field-less request, sent under 21448.
    /// </summary>
    public class sGAME_REQ_GUILD_WAR_RECV_REWARD : AsyncSocketClass
    {
        public sGAME_REQ_GUILD_WAR_RECV_REWARD(AsyncSocketErrorEventHandler handler)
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
                if (client.Send(20000, pos, 21448, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21448, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Answer of fixed length: ack, err, the opponent guild record, then ints, with one byte
    /// (moneyType) between opponentGuildStar and rewardCount.
    /// </summary>
    public class sGAME_ANS_GUILD_WAR_RECV_REWARD : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public GUILDWAR_OPPONENT_INFO oppnentGuildInfo = new GUILDWAR_OPPONENT_INFO();
        public int result;
        public int myGuildStar;
        public int opponentGuildStar;
        public byte moneyType;
        public int rewardCount;
        public int pointChange;
        public sGAME_ANS_GUILD_WAR_RECV_REWARD(AsyncSocketErrorEventHandler handler)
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
                oppnentGuildInfo.ParseByteStream(ref stream, ref pos);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref result);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref myGuildStar);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref opponentGuildStar);
                // Read as a single byte between two ints; reading it as an int would shift
                // rewardCount and pointChange.
                CONVERT_DATA.StreamToByte(ref stream, ref pos, ref moneyType);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rewardCount);
                CONVERT_DATA.StreamToInt(ref stream, ref pos, ref pointChange);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22463, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }

    /// <summary>
    /// Request whose body is a ushort followed by a long.
    /// </summary>
    public class sGAME_REQ_GUILD_WAR_FIGHT_ROOM_CREATE : AsyncSocketClass
    {
        public ushort Tournament_index;
        public long opponentHubUniqueId;

        public sGAME_REQ_GUILD_WAR_FIGHT_ROOM_CREATE(AsyncSocketErrorEventHandler handler)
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
                // The field order here is the order on the wire: the ushort first, then the long,
                // with pos ending after both.
                CONVERT_DATA.UShortToStream(ref stream, ref pos, Tournament_index);
                CONVERT_DATA.LongToStream(ref stream, ref pos, opponentHubUniqueId);

                if (client.Send(20000, pos, 21449, stream) == false)
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(21449, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
    /// <summary>
    /// Besides AsyncSocketClass, this is the one class in this document that also declares
    /// I_PARSE_STREAM.
    /// </summary>
    public class sGAME_ANS_GUILD_WAR_FIGHT_ROOM_CREATE : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public ROOM_INFO roomInfo = new ROOM_INFO();
        public JOIN_INFO joinInfo = new JOIN_INFO();

        public sGAME_ANS_GUILD_WAR_FIGHT_ROOM_CREATE(AsyncSocketErrorEventHandler handler)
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
                // roomInfo and joinInfo share pos, so joinInfo starts wherever roomInfo finished.
                roomInfo.ParseByteStream(ref stream, ref pos);
                joinInfo.ParseByteStream(ref stream, ref pos);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs(22464, e.ToString(), e);
                this.ErrorOccured(args);
            }
        }
    }
}
