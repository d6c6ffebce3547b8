/*
 * Builds and reads the binary messages exchanged with the game server for guild matches, world
 * career and event matches. Each request class takes its public fields as input and writes them in
 * order into a new buffer of SIZE_DEFINE.MAX_PACKET_SIZE bytes. It then passes that buffer, the
 * number of bytes written and its eSERVER_GAME_REQ id to CClient.Send. Each answer class reads an
 * ack byte, an err code and then its payload from a received byte array, carrying one running
 * offset through the CONVERT_DATA helpers and the nested records' own ParseByteStream methods. In
 * both directions, any exception is caught and handed to the inherited ErrorOccured with the
 * message id, and each constructor subscribes the caller's handler to OnError.
 */
using System;

namespace NetMessage
{
    /// <summary>
    /// Answer carrying guild match status. ParseByteStream overwrites the public fields in place,
    /// so one instance can be reused for each received packet of this kind.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_INFO : Interface.AsyncSocketClass
    {
        /// <summary>
        /// ack and err lead every answer in this file, one byte then an unsigned 16-bit value, and
        /// are read before any payload.
        /// </summary>
        public byte ack;
        public UInt16 err;
        public Int32 guildMatchId;
        public Int32 guildLeagueId;
        public Int32 ticketCount;
        /// <summary>
        /// recvReward is read as a full 32-bit integer, not as a flag byte.
        /// </summary>
        public Int32 recvReward;

        public sGAME_ANS_GUILD_MATCH_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Reads the six fields strictly in declaration order, starting at offset 0, and each
        /// helper moves offset past what it consumed. Adding, removing or reordering a line shifts
        /// every later field, so the sequence must match the sender's layout. If the helpers
        /// consume 1, 2 and 4 bytes for byte, ushort and int, guildMatchId starts at byte 3 and
        /// recvReward at byte 15, giving 19 bytes in all.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref guildMatchId);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref guildLeagueId);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref ticketCount);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref recvReward);
            }
            catch (Exception e)
            {
                // Inside the catch, the local err names the error event args and hides the err
                // field. The id passed is the answer id, so the handler can tell which message
                // failed to parse. Nothing resets the fields before or after parsing, so after a
                // failure the object can hold a mix of newly read and earlier values.
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Request with no payload: the message id alone tells the receiver what is asked.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_JOINED_INFO : Interface.AsyncSocketClass
    {
        public sGAME_REQ_GUILD_MATCH_JOINED_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Allocates a new buffer on every call, so calls share no state. Nothing is written, so
        /// offset stays 0 and Send is given a payload length of zero.
        /// </summary>
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                // A false return from Send becomes an exception carrying
                // CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR. Send failures and encoding failures
                // therefore reach the same catch and handler, because the method returns void and
                // rethrows nothing.
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_JOINED_INFO, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                // Request classes report failures with the request id, while answer classes use
                // the answer id.
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_JOINED_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer whose payload is a fixed-length array of GUILD_MATCH_JOINED_INFO records, with no
    /// count field in front.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_JOINED_INFO : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public GUILD_MATCH_JOINED_INFO[] guildMatchJoinedInfo;

        public sGAME_ANS_GUILD_MATCH_JOINED_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            // The array and each element are created once here. ParseByteStream calls into every
            // existing element, so all MAX_GUILD_MATCH_LEAGUE_COUNT slots must stay non-null for
            // as long as the object is reused.
            this.guildMatchJoinedInfo = new GUILD_MATCH_JOINED_INFO[SIZE_DEFINE.MAX_GUILD_MATCH_LEAGUE_COUNT];
            for (int i = 0; i < SIZE_DEFINE.MAX_GUILD_MATCH_LEAGUE_COUNT; ++i)
            {
                this.guildMatchJoinedInfo[i] = new GUILD_MATCH_JOINED_INFO();
            }

            this.OnError += handler;
        }
        /// <summary>
        /// Reads ack and err, then hands the same offset to each element in turn, so each record
        /// starts where the previous one ended.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);

                // Exactly MAX_GUILD_MATCH_LEAGUE_COUNT records are read back to back. The parser
                // expects every slot to be present in the stream, and changing the constant
                // changes the packet layout it expects.
                for (int i = 0; i < SIZE_DEFINE.MAX_GUILD_MATCH_LEAGUE_COUNT; ++i)
                {
                    guildMatchJoinedInfo[i].ParseByteStream(ref stream, ref offset);
                }

            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_JOINED_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Join request whose only payload is a league id.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_JOIN : Interface.AsyncSocketClass
    {
        /// <summary>
        /// Set this before calling MakeByteStream; it is written as a 32-bit integer.
        /// </summary>
        public Int32 guildLeagueId;

        public sGAME_REQ_GUILD_MATCH_JOIN(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                // Once this call has run, offset equals the number of payload bytes written, and
                // Send receives it as its second argument.
                CONVERT_DATA.IntToStream(ref stream, ref offset, this.guildLeagueId);
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_JOIN, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_JOIN, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer to the join request: after ack and err it reads one league id.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_JOIN : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 guildLeagueId;

        public sGAME_ANS_GUILD_MATCH_JOIN(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Same pattern as the other answers: the three fields are read in order from offset 0, and
        /// any failure goes to ErrorOccured under the join answer id.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref guildLeagueId);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_JOIN, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
   }

    /// <summary>
    /// Rank request carrying two integers.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_RANK : Interface.AsyncSocketClass
    {
        public Int32 guildLeagueId;
        public Int32 reqSequence;

        public sGAME_REQ_GUILD_MATCH_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Writes guildLeagueId first and reqSequence second. Swapping the two lines would swap
        /// their meaning for the receiver, because the stream carries no field tags.
        /// </summary>
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, guildLeagueId);
                CONVERT_DATA.IntToStream(ref stream, ref offset, reqSequence);
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_RANK, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer holding one page of guild ranks in a fixed array of ten, preceded by the league id,
    /// sequence and a total count.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_RANK : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 guildLeagueId;
        public Int32 reqSequence;
        /// <summary>
        /// guildListTotalCount is only stored. It does not limit how many guildList entries are
        /// read.
        /// </summary>
        public Int32 guildListTotalCount;

        /// <summary>
        /// The length 10 is written as a literal both in the constructor and in the parse loop, so
        /// the two must change together or the loop will index past the array or skip records.
        /// </summary>
        public GUILD_MATCH_RANK[] guildList;

        public sGAME_ANS_GUILD_MATCH_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.guildList = new GUILD_MATCH_RANK[10];
            for (int i = 0; i < 10 ; ++i)
            {
                this.guildList[i] = new GUILD_MATCH_RANK();
            }

            this.OnError += handler;
        }
        /// <summary>
        /// The header fields come first, then exactly ten GUILD_MATCH_RANK records on the shared
        /// offset.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref guildLeagueId);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref reqSequence);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref guildListTotalCount);

                // Always reads ten records, whatever guildListTotalCount says. With a total count
                // of 3, ten records are still consumed, and a count of 25 does not make it read
                // more.
                for(int i=0; i<10; ++i)
                {
                    guildList[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Request for the player's own guild rank, with no payload.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_MY_GUILD_RANK : Interface.AsyncSocketClass
    {

        public sGAME_REQ_GUILD_MATCH_MY_GUILD_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_MY_GUILD_RANK, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_MY_GUILD_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer with the guild's league, rank, score and point, as four 32-bit integers after ack and
    /// err.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_MY_GUILD_RANK : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 guildLeagueId;
        public Int32 rank;
        public Int32 score;
        public Int32 point;

        public sGAME_ANS_GUILD_MATCH_MY_GUILD_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Reads guildLeagueId, rank, score and point in that order from offset 0.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref guildLeagueId);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref rank);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref score);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref point);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_MY_GUILD_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Member rank request whose payload layout matches the guild rank request: guildLeagueId, then
    /// reqSequence.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_MEMBER_RANK : Interface.AsyncSocketClass
    {
        public Int32 guildLeagueId;
        public Int32 reqSequence;
        
        public sGAME_REQ_GUILD_MATCH_MEMBER_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Both integers are written in the order shown, and the final offset is passed to Send as
        /// the payload length.
        /// </summary>
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, guildLeagueId);
                CONVERT_DATA.IntToStream(ref stream, ref offset, reqSequence);
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_MEMBER_RANK, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_MEMBER_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer with a member count followed by a fixed array of MAX_GUILD_MEMBER rank records.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_MEMBER_RANK : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 memberCount;

        public GUILD_MATCH_MEMBER_RANK[] guildMatchMemeberRank;

        public sGAME_ANS_GUILD_MATCH_MEMBER_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            // Every slot is filled in advance because ParseByteStream calls into each element
            // rather than creating new ones.
            guildMatchMemeberRank = new GUILD_MATCH_MEMBER_RANK[SIZE_DEFINE.MAX_GUILD_MEMBER];
            for (int i = 0; i < SIZE_DEFINE.MAX_GUILD_MEMBER; ++i)
            {
                this.guildMatchMemeberRank[i] = new GUILD_MATCH_MEMBER_RANK();
            }

            this.OnError += handler;
        }
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                // memberCount is stored but does not bound the loop below.
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref memberCount);

                // Reads all MAX_GUILD_MEMBER records regardless of memberCount. Entries beyond
                // memberCount hold whatever the stream carries at those positions, so readers of
                // the array should use memberCount to know how many entries to show.
                for (int i = 0; i < SIZE_DEFINE.MAX_GUILD_MEMBER; ++i)
                {
                    guildMatchMemeberRank[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_MEMBER_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Request for the player's own rank, with no payload.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_MY_RANK : Interface.AsyncSocketClass
    {
        public sGAME_REQ_GUILD_MATCH_MY_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_MY_RANK, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_MY_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer with rank, score and point directly after ack and err. Unlike the guild version, it
    /// has no league id before them.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_MY_RANK : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 rank;
        public Int32 score;
        public Int32 point;

        public sGAME_ANS_GUILD_MATCH_MY_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Three integers are read in order from offset 0, and failures are reported under the
        /// my-rank answer id.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref rank);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref score);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref point);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_MY_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Request for the guild's member list for matches, with no payload.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_MEMBER : Interface.AsyncSocketClass
    {
        public sGAME_REQ_GUILD_MATCH_MEMBER(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_MEMBER, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_MEMBER, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer with a member count and a fixed array of MAX_GUILD_MEMBER playable-member records.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_MEMBER : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 memberCount;

        public GUILD_MATCH_PLAYABLE_MEMBER[] guildMatchPlayableMemeber;

        public sGAME_ANS_GUILD_MATCH_MEMBER(Interface.AsyncSocketErrorEventHandler handler)
        {
            // Allocated once at full size, so repeated parses refill the same element objects.
            guildMatchPlayableMemeber = new GUILD_MATCH_PLAYABLE_MEMBER[SIZE_DEFINE.MAX_GUILD_MEMBER];
            for (int i = 0; i < SIZE_DEFINE.MAX_GUILD_MEMBER; ++i)
            {
                this.guildMatchPlayableMemeber[i] = new GUILD_MATCH_PLAYABLE_MEMBER();
            }

            this.OnError += handler;
        }
        /// <summary>
        /// The layout mirrors the member rank answer, but with a different element type. Each
        /// record's byte size comes from GUILD_MATCH_PLAYABLE_MEMBER.ParseByteStream.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref memberCount);

                // All MAX_GUILD_MEMBER records are consumed whatever memberCount holds. The stream
                // must carry the full array for the offsets to line up.
                for (int i = 0; i < SIZE_DEFINE.MAX_GUILD_MEMBER; ++i)
                {
                    guildMatchPlayableMemeber[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_MEMBER, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Waiting room request, with no payload.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_WAITINGROOM : Interface.AsyncSocketClass
    {
        public sGAME_REQ_GUILD_MATCH_WAITINGROOM(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_WAITINGROOM, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_WAITINGROOM, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer giving a channel index and a room index.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_WAITINGROOM : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 channelIndex;
        public Int32 roomIndex;

        public sGAME_ANS_GUILD_MATCH_WAITINGROOM(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// channelIndex is read before roomIndex. Swapping them would misassign both values,
        /// because the stream carries no field tags.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref channelIndex);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref roomIndex);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_WAITINGROOM, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Reward info request, with no payload.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_REWARD_INFO : Interface.AsyncSocketClass
    {
        public sGAME_REQ_GUILD_MATCH_REWARD_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_REWARD_INFO, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_REWARD_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer with league id, guild rank, a floating-point rankRange and a fixed array of member
    /// last-rank records.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_REWARD_INFO : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 guildLeagueId;
        public Int32 guildRank;
        /// <summary>
        /// rankRange is the only float in this file and is read with StreamToFloat, not as an
        /// integer.
        /// </summary>
        public float rankRange;
        public GUILD_MATCH_MEMBER_LAST_RANK[] guildMatchMember;

        public sGAME_ANS_GUILD_MATCH_REWARD_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            // Creates all MAX_GUILD_MEMBER element objects up front so the parse loop can fill
            // them in place.
            guildMatchMember = new GUILD_MATCH_MEMBER_LAST_RANK[SIZE_DEFINE.MAX_GUILD_MEMBER];
            for (int i = 0; i < SIZE_DEFINE.MAX_GUILD_MEMBER ; ++i)
            {
                this.guildMatchMember[i] = new GUILD_MATCH_MEMBER_LAST_RANK();
            }

            this.OnError += handler;
        }

        /// <summary>
        /// Reads ack, err, guildLeagueId and guildRank, then the float, then the member array, all
        /// on one offset. The array's start depends on the float having been consumed first.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref guildLeagueId);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref guildRank);
                CONVERT_DATA.StreamToFloat(ref stream, ref offset, ref rankRange);

                // Consumes every slot of the fixed member array. There is no count field here, so
                // the caller cannot tell from this message alone how many slots are real.
                for (int i = 0; i < SIZE_DEFINE.MAX_GUILD_MEMBER; ++i)
                {
                    guildMatchMember[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_REWARD_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Request to receive the reward, with no payload.
    /// </summary>
    public class sGAME_REQ_GUILD_MATCH_RECV_REWARD : Interface.AsyncSocketClass
    {
        public sGAME_REQ_GUILD_MATCH_RECV_REWARD(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_RECV_REWARD, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MATCH_RECV_REWARD, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer with no payload: success or failure is carried only by ack and err.
    /// </summary>
    public class sGAME_ANS_GUILD_MATCH_RECV_REWARD : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;

        public sGAME_ANS_GUILD_MATCH_RECV_REWARD(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Only the three header bytes-worth of fields are read, so a longer stream is accepted and
        /// the rest is ignored.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MATCH_RECV_REWARD, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }


    /// <summary>
    /// World career info request, with no payload.
    /// </summary>
    public class sGAME_REQ_WORLD_CAREER_INFO : Interface.AsyncSocketClass
    {
        public sGAME_REQ_WORLD_CAREER_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_WORLD_CAREER_INFO, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_WORLD_CAREER_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer whose payload is one nested WORLD_CAREER_INFO record.
    /// </summary>
    public class sGAME_ANS_WORLD_CAREER_INFO : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public WORLD_CAREER_INFO worldCareerInfo;

        public sGAME_ANS_WORLD_CAREER_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            // Created once so that ParseByteStream can fill it in place, and reused across parses.
            this.worldCareerInfo = new WORLD_CAREER_INFO();
            this.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                // The nested record continues from the offset left after err, and its own
                // ParseByteStream advances the same offset.
                worldCareerInfo.ParseByteStream(ref stream, ref offset);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_WORLD_CAREER_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Request to select a world grade. Set worldGrade before calling MakeByteStream.
    /// </summary>
    public class sGAME_REQ_WORLD_CAREER_SELECT_GRADE : Interface.AsyncSocketClass
    {
        public Int32 worldGrade;
        public sGAME_REQ_WORLD_CAREER_SELECT_GRADE(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// worldGrade is the only payload field and is written as a 32-bit integer.
        /// </summary>
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, worldGrade);
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_WORLD_CAREER_SELECT_GRADE, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_WORLD_CAREER_SELECT_GRADE, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer that reads a world grade after ack and err.
    /// </summary>
    public class sGAME_ANS_WORLD_CAREER_SELECT_GRADE : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 worldGrade;

        public sGAME_ANS_WORLD_CAREER_SELECT_GRADE(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// Three reads in order from offset 0, with failures reported under the select-grade answer
        /// id.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref worldGrade);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_WORLD_CAREER_SELECT_GRADE, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Request to complete a world career quest, carrying the quest id as its only payload.
    /// </summary>
    public class sGAME_REQ_WORLD_CAREER_COMPLETE_QUEST : Interface.AsyncSocketClass
    {
        public Int32 questId;
        public sGAME_REQ_WORLD_CAREER_COMPLETE_QUEST(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// questId is written first, so offset becomes its encoded size before Send is called.
        /// </summary>
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, questId);
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_WORLD_CAREER_COMPLETE_QUEST, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_WORLD_CAREER_COMPLETE_QUEST, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer that reads a quest id after ack and err.
    /// </summary>
    public class sGAME_ANS_WORLD_CAREER_COMPLETE_QUEST : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 questId;

        public sGAME_ANS_WORLD_CAREER_COMPLETE_QUEST(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }
        /// <summary>
        /// The quest id is read right after err, and a short stream leads to the catch rather than
        /// to a partial result being flagged.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref questId);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_WORLD_CAREER_COMPLETE_QUEST, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Event match rank request carrying a tournament index.
    /// </summary>
    public class sGAME_REQ_EVENTMATCH_RANK : Interface.AsyncSocketClass
    {
        public Int32 Tournament_Index;

        public sGAME_REQ_EVENTMATCH_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        /// <summary>
        /// Tournament_Index is the only payload field, and the handler is added without the this
        /// qualifier, which has the same effect as in the other constructors.
        /// </summary>
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, Tournament_Index);
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_EVENTMATCH_RANK, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_EVENTMATCH_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer with tournament index, remaining time, a fixed array of rank records and the player's
    /// own record.
    /// </summary>
    public class sGAME_ANS_EVENTMATCH_RANK : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public Int32 Tournament_Index;
        public Int32 RemainTime;
        public EVENTMATCH_RANK[] eventMatchRankTop100;
        /// <summary>
        /// MyRank is created in the constructor and refilled in place on each parse.
        /// </summary>
        public EVENTMATCH_PERSONAL_CACHE MyRank;


        public sGAME_ANS_EVENTMATCH_RANK(Interface.AsyncSocketErrorEventHandler handler)
        {
            // Every one of the MAX_EVENTMATCH_RANK_COUNT slots gets an element so the parse loop
            // can call into each one.
            this.eventMatchRankTop100 = new EVENTMATCH_RANK[SIZE_DEFINE.MAX_EVENTMATCH_RANK_COUNT];
            for (int i = 0; i < SIZE_DEFINE.MAX_EVENTMATCH_RANK_COUNT; ++i)
            {
                this.eventMatchRankTop100[i] = new EVENTMATCH_RANK();
            }
            this.MyRank = new EVENTMATCH_PERSONAL_CACHE();

            this.OnError += handler;
        }

        /// <summary>
        /// Reads the header, then MAX_EVENTMATCH_RANK_COUNT rank records, then MyRank. Because it
        /// is last, MyRank is located only after the whole array has been consumed.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref Tournament_Index);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref RemainTime);

                for (int i = 0; i < SIZE_DEFINE.MAX_EVENTMATCH_RANK_COUNT; ++i)
                {
                    eventMatchRankTop100[i].ParseByteStream(ref stream, ref offset);
                }
                // Its offset depends on the exact byte size of every EVENTMATCH_RANK record before
                // it. A size change in that type, or in the array count, moves this read.
                MyRank.ParseByteStream(ref stream, ref offset);
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_EVENTMATCH_RANK, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Event match info request, with no payload.
    /// </summary>
    public class sGAME_REQ_EVENTMATCH_INFO : Interface.AsyncSocketClass
    {
        public sGAME_REQ_EVENTMATCH_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int offset = 0;
            Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
            try
            {
                if (!client.Send(20000, offset, (int)eSERVER_GAME_REQ.GAME_REQ_EVENTMATCH_INFO, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_EVENTMATCH_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }

    /// <summary>
    /// Answer whose payload is a fixed array of MAX_EVENTMATCH_INFO_COUNT event match info records.
    /// </summary>
    public class sGAME_ANS_EVENTMATCH_INFO : Interface.AsyncSocketClass
    {
        public byte ack;
        public UInt16 err;
        public EVENTMATCH_INFO[] eventMatchInfo;

        public sGAME_ANS_EVENTMATCH_INFO(Interface.AsyncSocketErrorEventHandler handler)
        {
            // The array and its elements are created once here, and each parse refills them.
            this.eventMatchInfo = new EVENTMATCH_INFO[SIZE_DEFINE.MAX_EVENTMATCH_INFO_COUNT];
            for (int i = 0; i < SIZE_DEFINE.MAX_EVENTMATCH_INFO_COUNT; ++i)
            {
                this.eventMatchInfo[i] = new EVENTMATCH_INFO();
            }

            this.OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);

                // Reads every slot back to back on the shared offset with no count field. The
                // sender's array length must equal MAX_EVENTMATCH_INFO_COUNT for the records to
                // align.
                for(int i = 0; i <SIZE_DEFINE.MAX_EVENTMATCH_INFO_COUNT; ++i)
                {
                    eventMatchInfo[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (Exception e)
            {
                Interface.AsyncSocketErrorEventArgs err = new Interface.AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_EVENTMATCH_INFO, e.ToString(), e);
                this.ErrorOccured(err);
            }
        }
    }
}
