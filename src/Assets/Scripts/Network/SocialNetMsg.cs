/*
 * Pairs the requests the client sends with the answers and notifications it reads back. They cover
 * friend congratulations and benefits, inventory expansion, in-app purchases and gifts, friend
 * rankings and details, boasting, heart gifts and review rewards. Each request class fills public
 * fields, then MakeByteStream writes them into a fresh 10240-byte buffer in a fixed order and
 * passes the buffer, the running offset and a per-class number to client.Send. Each answer or
 * notification class is filled by ParseByteStream, which reads fields back in wire order starting
 * at offset 0. Failures are caught and passed to ErrorOccured with a numeric code rather than
 * thrown, and this includes a false return from Send.
 */
using Interface;

namespace NetMessage
{
    /// <summary>
    /// Request that writes a friend's uId followed by a benefit group byte. The order of the writes
    /// is the wire order, so the server must read the fields in the same sequence.
    /// </summary>
    public class sGAME_REQ_FRIEND_SEND_CONGRATULATE : AsyncSocketClass
    {
        public long uId;
        public byte friendBenefitGroup;

        public sGAME_REQ_FRIEND_SEND_CONGRATULATE(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        /// <summary>
        /// Builds and sends the request in one call. A false return from Send becomes an exception,
        /// so the same catch reports it with 21289, the number also passed to Send.
        /// </summary>
        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.LongToStream(ref stream, ref offset, uId);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, friendBenefitGroup);
                // By this point offset has moved past every written field, so it marks the end of
                // the payload that is passed along with the buffer.
                if (!client.Send(20000, offset, 21289, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21289, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer to the congratulate request. Ack and err come first, then the uId and the benefit
    /// group, in the same order the request wrote them.
    /// </summary>
    public class sGAME_ANS_FRIEND_SEND_CONGRATULATE : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public long uId;
        public byte friendBenefitGroup;

        public sGAME_ANS_FRIEND_SEND_CONGRATULATE(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        /// <summary>
        /// Reading starts at offset 0, so the stream must begin at this answer's body. If a read
        /// fails, fields already read keep their new values and the rest keep whatever they held
        /// before, and code 22305 is reported.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToLong(ref stream, ref offset, ref uId);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref friendBenefitGroup);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22305, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Request whose body is only a friend's uId, sent under 21290.
    /// </summary>
    public class sGAME_REQ_FRIEND_RECV_CONGRATULATE : AsyncSocketClass
    {
        public long uId;

        public sGAME_REQ_FRIEND_RECV_CONGRATULATE(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.LongToStream(ref stream, ref offset, uId);
                if (!client.Send(20000, offset, 21290, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21290, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer that reads ack, err and the returned uId in that order. Failures report 22306.
    /// </summary>
    public class sGAME_ANS_FRIEND_RECV_CONGRATULATE : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public long uId;

        public sGAME_ANS_FRIEND_RECV_CONGRATULATE(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.StreamToLong(ref stream, ref offset, ref uId);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22306, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Server notification with no ack or err prefix. The body starts directly with the uId,
    /// followed by a benefit id byte, and failures report 23223.
    /// </summary>
    public class sGAME_NOT_FRIEND_SEND_CONGRATULATE : AsyncSocketClass
    {
        public long uId;
        public byte friendBenefitId;

        public sGAME_NOT_FRIEND_SEND_CONGRATULATE(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                CONVERT_DATA.StreamToLong(ref stream, ref offset, ref uId);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref friendBenefitId);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(23223, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Notification that reads uId, benefit group and benefit id in that order, with no status
    /// prefix. Failures report 23224.
    /// </summary>
    public class sGAME_NOT_FRIEND_BENEFIT_UPDATE : AsyncSocketClass
    {
        public long uId;
        public byte friendBenefitGroup;
        public byte friendBenefitId;

        public sGAME_NOT_FRIEND_BENEFIT_UPDATE(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                CONVERT_DATA.StreamToLong(ref stream, ref offset, ref uId);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref friendBenefitGroup);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref friendBenefitId);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(23224, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Request carrying a single count byte, so the value sent can only range from 0 to 255.
    /// </summary>
    public class sGAME_REQ_GOLFINVENTORY_EXPANSION : AsyncSocketClass
    {
        public byte invenCount;

        public sGAME_REQ_GOLFINVENTORY_EXPANSION(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref offset, invenCount);
                if (!client.Send(20000, offset, 21291, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21291, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer to the golf inventory expansion. After ack and err it reads the count, a money type
    /// byte and a money int, in that order. Failures report 22307.
    /// </summary>
    public class sGAME_ANS_GOLFINVENTORY_EXPANSION : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public byte invenCount;
        public byte moneyType;
        public int money;

        public sGAME_ANS_GOLFINVENTORY_EXPANSION(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref invenCount);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref moneyType);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref money);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22307, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Same one-byte layout as the golf inventory request, but sent under 21292 and reported under
    /// the same number on failure.
    /// </summary>
    public class sGAME_REQ_USEINVENTORY_EXPANSION : AsyncSocketClass
    {
        public byte invenCount;

        public sGAME_REQ_USEINVENTORY_EXPANSION(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref offset, invenCount);
                if (!client.Send(20000, offset, 21292, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21292, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Field layout is identical to the golf inventory answer. Only the reported error code
    /// differs, here 22308.
    /// </summary>
    public class sGAME_ANS_USEINVENTORY_EXPANSION : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public byte invenCount;
        public byte moneyType;
        public int money;

        public sGAME_ANS_USEINVENTORY_EXPANSION(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref invenCount);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref moneyType);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref money);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22308, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Gift purchase request. It writes the shop id, a ushort receipt length, the receipt bytes and
    /// then an 18-char receiver login id. In this layout the receipt comes before the login id.
    /// </summary>
    public class sGAME_REQ_INAPP_PRESENT_BY_CASH : AsyncSocketClass
    {
        public int shopId;
        public ushort receiptDataCount;
        public byte[] receiptData;
        public char[] recvloginId;

        public sGAME_REQ_INAPP_PRESENT_BY_CASH(AsyncSocketErrorEventHandler handler)
        {
            // The login id always takes 18 chars on the wire, so a shorter id leaves its trailing
            // chars as '\0'.
            recvloginId = new char[18];
            System.Array.Clear(recvloginId, 0, 18);

            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, shopId);
                // The length is written before the bytes, and the same value sets how many receipt
                // bytes are copied, so receiptDataCount must agree with receiptData. The whole
                // payload also has to fit in the 10240-byte buffer.
                CONVERT_DATA.UShortToStream(ref stream, ref offset, receiptDataCount);
                CONVERT_DATA.MultiByteToStream(ref stream, ref offset, receiptData, receiptDataCount);
                CONVERT_DATA.CharToStream(ref stream, ref offset, recvloginId, 18);
                if (!client.Send(20000, offset, 21295, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21295, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer with only ack and err. Failures report 22311.
    /// </summary>
    public class sGAME_ANS_INAPP_PRESENT_BY_CASH : AsyncSocketClass
    {
        public byte ack;
        public ushort err;

        public sGAME_ANS_INAPP_PRESENT_BY_CASH(AsyncSocketErrorEventHandler handler)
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
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22311, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Request with an empty body. Nothing is written, so offset is still 0 when it reaches Send.
    /// </summary>
    public class sGAME_REQ_FRIEND_RANK_INFO : AsyncSocketClass
    {
        public sGAME_REQ_FRIEND_RANK_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                if (!client.Send(20000, offset, 21296, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21296, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Friend ranking answer backed by a fixed table of 99 records.
    /// </summary>
    public class sGAME_ANS_FRIEND_RANK_INFO : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public int friendCount;
        public FRIEND_RANK_INFO[] friendRankInfos;

        /// <summary>
        /// All 99 entries are created once here and reused, so each parse overwrites the same
        /// objects instead of allocating new ones.
        /// </summary>
        public sGAME_ANS_FRIEND_RANK_INFO(AsyncSocketErrorEventHandler handler)
        {
            friendRankInfos = new FRIEND_RANK_INFO[99];
            for (int i = 0; i < 99; i++)
            {
                friendRankInfos[i] = new FRIEND_RANK_INFO();
            }

            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref friendCount);

                // Exactly 99 records are read whatever friendCount holds. For example, with
                // friendCount 5 the loop still consumes all 99 slots, because friendCount is
                // stored but does not bound the loop.
                for (int i = 0; i < 99; i++)
                {
                    friendRankInfos[i].ParseByteStream(ref stream, ref offset);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22312, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Another empty-body request, sent under 21297.
    /// </summary>
    public class sGAME_REQ_FRIEND_RANK_LAST_WEEK_INFO : AsyncSocketClass
    {
        public sGAME_REQ_FRIEND_RANK_LAST_WEEK_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                if (!client.Send(20000, offset, 21297, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21297, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Last-week ranking answer. It holds a fixed top-three table, then the caller's own rank and
    /// record.
    /// </summary>
    public class sGAME_ANS_FRIEND_RANK_LAST_WEEK_INFO : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public int friendCount;
        public FRIEND_RANK_INFO[] friendRankInfos;
        public int myRank;
        public FRIEND_RANK_INFO myRankInfo;

        public sGAME_ANS_FRIEND_RANK_LAST_WEEK_INFO(AsyncSocketErrorEventHandler handler)
        {
            friendRankInfos = new FRIEND_RANK_INFO[3];
            for (int i = 0; i < 3; i++)
            {
                friendRankInfos[i] = new FRIEND_RANK_INFO();
            }
            // myRankInfo is allocated once here, like the table entries, and each parse fills it
            // in place.
            myRankInfo = new FRIEND_RANK_INFO();

            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref friendCount);

                // Three records are read regardless of friendCount, and myRank and myRankInfo come
                // only after them. Changing the table size therefore shifts where the personal
                // rank is read.
                for (int i = 0; i < 3; i++)
                {
                    friendRankInfos[i].ParseByteStream(ref stream, ref offset);
                }

                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref myRank);
                myRankInfo.ParseByteStream(ref stream, ref offset);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22313, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Request whose body is only the friend's uId, sent under 21298.
    /// </summary>
    public class sGAME_REQ_FRIEND_DETAIL_INFO : AsyncSocketClass
    {
        public long uId;

        public sGAME_REQ_FRIEND_DETAIL_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.LongToStream(ref stream, ref offset, uId);
                if (!client.Send(20000, offset, 21298, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21298, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer whose body after ack and err is parsed by FRIEND_DETAIL_INFO, continuing from the
    /// shared offset. Failures report 22314.
    /// </summary>
    public class sGAME_ANS_FRIEND_DETAIL_INFO : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public FRIEND_DETAIL_INFO friendDetailInfo;

        public sGAME_ANS_FRIEND_DETAIL_INFO(AsyncSocketErrorEventHandler handler)
        {
            // The detail object is created once, so each parse overwrites it rather than replacing
            // it.
            friendDetailInfo = new FRIEND_DETAIL_INFO();

            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                friendDetailInfo.ParseByteStream(ref stream, ref offset);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22314, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Request that writes boastType before boastCount. The answer reads the same two fields back
    /// in that order.
    /// </summary>
    public class sGAME_REQ_BOAST : AsyncSocketClass
    {
        public byte boastType;
        public int boastCount;

        public sGAME_REQ_BOAST(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref offset, boastType);
                CONVERT_DATA.IntToStream(ref stream, ref offset, boastCount);
                if (!client.Send(20000, offset, 21299, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21299, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer that reads ack, err, boastType and boastCount. Failures report 22315.
    /// </summary>
    public class sGAME_ANS_BOAST : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public byte boastType;
        public int boastCount;

        public sGAME_ANS_BOAST(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref boastType);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref boastCount);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22315, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Request whose body is only a uId, sent under 21300.
    /// </summary>
    public class sGAME_REQ_FRIEND_GIFT_HEART : AsyncSocketClass
    {
        public long uId;

        public sGAME_REQ_FRIEND_GIFT_HEART(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.LongToStream(ref stream, ref offset, uId);
                if (!client.Send(20000, offset, 21300, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21300, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer that reads the returned uId after ack and err. Failures report 22316.
    /// </summary>
    public class sGAME_ANS_FRIEND_GIFT_HEART : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public long uId;

        public sGAME_ANS_FRIEND_GIFT_HEART(AsyncSocketErrorEventHandler handler)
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
                CONVERT_DATA.StreamToLong(ref stream, ref offset, ref uId);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22316, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Request sent with an empty body under 21301.
    /// </summary>
    public class sGAME_REQ_REVIEW_REWARD : AsyncSocketClass
    {
        public long uId;

        public sGAME_REQ_REVIEW_REWARD(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                if (!client.Send(20000, offset, 21301, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21301, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer with only ack and err. Failures report 22317.
    /// </summary>
    public class sGAME_ANS_REVIEW_REWARD : AsyncSocketClass
    {
        public byte ack;
        public ushort err;

        public sGAME_ANS_REVIEW_REWARD(AsyncSocketErrorEventHandler handler)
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
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22317, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Star purchase request. It writes the shop id, a gift flag byte and the fixed 18-char
    /// receiver login id, and no receipt is sent.
    /// </summary>
    public class sGAME_REQ_INAPP_BUY_STAR : AsyncSocketClass
    {
        public int shopId;
        public byte isGift;
        public char[] recvLoginId;

        public sGAME_REQ_INAPP_BUY_STAR(AsyncSocketErrorEventHandler handler)
        {
            // The 18-char array is allocated here so that CharToStream always has a full-length id
            // to write, even when no receiver is set.
            recvLoginId = new char[18];
            System.Array.Clear(recvLoginId, 0, 18);

            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, shopId);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, isGift);
                CONVERT_DATA.CharToStream(ref stream, ref offset, recvLoginId, 18);
                if (!client.Send(20000, offset, 21275, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21275, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer that adds the remaining star count after ack and err. Failures report 22291.
    /// </summary>
    public class sGAME_ANS_INAPP_BUY_STAR : AsyncSocketClass
    {
        public byte ack;
        public ushort err;
        public int remainStar;

        public sGAME_ANS_INAPP_BUY_STAR(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream,  ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref remainStar);
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22291, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Cash purchase request. Here the login id comes before the receipt length and bytes, the
    /// reverse of the gift request above, so the two layouts cannot be swapped.
    /// </summary>
    public class sGAME_REQ_INAPP_BUY_CASH : AsyncSocketClass
    {
        public int shopId;
        public byte isGift;
        public char[] recvLoginId;
        public ushort receiptDataCount;
        public byte[] receiptData;

        public sGAME_REQ_INAPP_BUY_CASH(AsyncSocketErrorEventHandler handler)
        {
            recvLoginId = new char[18];
            System.Array.Clear(recvLoginId, 0, 18);
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, shopId);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, isGift);
                CONVERT_DATA.CharToStream(ref stream, ref offset, recvLoginId, 18);
                // The receipt length is written just before the bytes it counts, and it also
                // limits how many bytes are copied, so it must agree with receiptData.
                CONVERT_DATA.UShortToStream(ref stream, ref offset, receiptDataCount);
                CONVERT_DATA.MultiByteToStream(ref stream, ref offset, receiptData, receiptDataCount);
                if (!client.Send(20000, offset, 21276, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21276, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer with only ack and err. Failures report 22292.
    /// </summary>
    public class sGAME_ANS_INAPP_BUY_CASH : AsyncSocketClass
    {
        public byte ack;
        public ushort err;

        public sGAME_ANS_INAPP_BUY_CASH(AsyncSocketErrorEventHandler handler)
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
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22292, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }

    /// <summary>
    /// Purchase request carrying two blobs. Both lengths are written first, then the receipt bytes
    /// and then the signature bytes, so each length must match its own array.
    /// </summary>
    public class sGAME_REQ_INAPP_BUY_CASH_GOOGLE : AsyncSocketClass
    {
        public int shopId;
        public byte isGift;
        public char[] recvLoginId;
        public ushort receiptDataLength;
        public ushort signatureLength;
        public byte[] receiptData;
        public byte[] signature;
        
        public sGAME_REQ_INAPP_BUY_CASH_GOOGLE(AsyncSocketErrorEventHandler handler)
        {
            recvLoginId = new char[18];
            System.Array.Clear(recvLoginId, 0, 18);
            OnError += handler;
        }

        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;

            System.Array.Clear(stream, 0, 10240);

            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref offset, shopId);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, isGift);
                CONVERT_DATA.CharToStream(ref stream, ref offset, recvLoginId, 18);
                // For example, with receiptDataLength 3 and signatureLength 2, the body after the
                // login id is the value 3, the value 2, three receipt bytes and then two signature
                // bytes.
                CONVERT_DATA.UShortToStream(ref stream, ref offset, receiptDataLength);
                CONVERT_DATA.UShortToStream(ref stream, ref offset, signatureLength);
                CONVERT_DATA.MultiByteToStream(ref stream, ref offset, receiptData, receiptDataLength);
                CONVERT_DATA.MultiByteToStream(ref stream, ref offset, signature, signatureLength);
                if (!client.Send(20000, offset, 21307, stream))
                {
                    throw new System.Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs e =
                    new AsyncSocketErrorEventArgs(21307, ex.ToString(), ex);
                ErrorOccured(e);
            }
        }
    }

    /// <summary>
    /// Answer with only ack and err. Failures report 22323.
    /// </summary>
    public class sGAME_ANS_INAPP_BUY_CASH_GOOGLE : AsyncSocketClass
    {
        public byte ack;
        public ushort err;

        public sGAME_ANS_INAPP_BUY_CASH_GOOGLE(AsyncSocketErrorEventHandler handler)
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
            }
            catch (System.Exception ex)
            {
                AsyncSocketErrorEventArgs arg =
                    new AsyncSocketErrorEventArgs(22323, ex.ToString(), ex);
                ErrorOccured(arg);
            }
        }
    }
}
