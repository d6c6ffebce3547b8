/*
 * Defines the client's binary message objects for a game server and a chat server: request classes
 * write their public fields into a byte buffer and hand it to a client, and answer or notify
 * classes read fields back from a received byte array. Every write or read goes through
 * CONVERT_DATA helpers that share one running offset passed by ref, so the order of the calls in
 * each method is the wire layout. Nested records and fixed-size arrays of records are read by
 * their own ParseByteStream methods from that same offset. Each constructor attaches the caller's
 * error handler to the inherited OnError event. Each method catches every exception and passes it
 * to ErrorOccured with a numeric code of its own, so no exception escapes MakeByteStream or
 * ParseByteStream.
 */
using System;

namespace NetMessage {


    /// <summary>
    /// Holds the reply for a club enchant rank material request. The caller builds one instance,
    /// then calls ParseByteStream with the received body, and reads ack, err, ramainGpMoney and
    /// clubItem afterwards.
    /// </summary>
    public class sGAME_ANS_CLUB_ENCHANT_RANK_MATERIAL : Interface.AsyncSocketClass
    {

        public byte ack;
        public ushort err;
        public int ramainGpMoney;
        /// <summary>
        /// Created once in the constructor, so ParseByteStream can parse into it without a null
        /// check; later parses reuse the same object instead of replacing it.
        /// </summary>
        public CLUBITEM clubItem;

        /// <summary>
        /// The nested item must exist before the first parse, and the handler is attached here so
        /// that failures in the first parse already reach it.
        /// </summary>
        public sGAME_ANS_CLUB_ENCHANT_RANK_MATERIAL(Interface.AsyncSocketErrorEventHandler handler)
        {
            clubItem = new CLUBITEM();
            this.OnError += handler;
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Parsing
        //--------------------------------------------------------------------------------
        public void ParseByteStream(ref byte[] stream)
        {
            // Reading starts at index 0, so the array must hold this message's body from its first
            // byte. Each helper moves offset forward by ref, so each read starts where the last
            // one ended.
            int offset = 0;
            try
            {
                // The order ack, err, ramainGpMoney, then clubItem is the layout the sender uses.
                // Swapping two of these lines shifts every later field onto the wrong bytes.
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref ramainGpMoney);
                // The item's own parser continues from the shared offset, so its fields start
                // right after ramainGpMoney. Any fields it reads past its end would belong to
                // nothing here.
                clubItem.ParseByteStream(ref stream, ref offset);
            }
            catch (Exception ex)
            {
                // The code 22376 tells the handler which parse failed. Fields read before the
                // failure keep their new values and the rest keep whatever they held before, so a
                // failed parse can leave the object partly updated.
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22376, ex.ToString(), ex);
                ErrorOccured(aEA);
            }
        }//End of ParseByteStream

    }//End of Class sGAME_ANS






    /// <summary>
    /// Request sent to the game server for golf bag enchant rank material. The caller sets invenIdx
    /// and tryRank, then calls MakeByteStream, which builds and sends the message in a single call.
    /// </summary>
    public class sGAME_REQ_GOLFBAG_ENCHANT_RANK_MATERIAL : Interface.AsyncSocketClass
    {

        /// <summary>
        /// Signed byte, so only -128 to 127 fits; SByteToStream writes it as the first field.
        /// </summary>
        public sbyte invenIdx;

        /// <summary>
        /// Unsigned byte (0 to 255), written right after invenIdx.
        /// </summary>
        public Byte tryRank;

        public sGAME_REQ_GOLFBAG_ENCHANT_RANK_MATERIAL(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Generation
        //--------------------------------------------------------------------------------
        public void MakeByteStream(Interface.CClient client)
        {
            // A new buffer is built on each call, so repeated sends share no state. Its fixed size
            // of 10240 is far more than the two single-byte fields written here need.
            byte[] stream = new byte[10240];
            int offset = 0;
            // Leaves every byte zero, so any byte past the written fields is zero.
            Array.Clear(stream, 0, 10240);

            try
            {
                // Field order must match what the receiving side reads: invenIdx first, then
                // tryRank.
                CONVERT_DATA.SByteToStream(ref stream, ref offset, invenIdx);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, tryRank);

                // offset now holds the end of the written data and is passed to Send together with
                // the buffer. A false result is turned into an exception so that send failures and
                // write failures both go through the one catch below.
                if (false == client.Send(20000, offset, 21361, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }

            }
            catch (Exception ex)
            {
                // The code reported here, 21361, is the same value passed to Send above, so an
                // error can be matched to the request that raised it.
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21361, ex.ToString(), ex);
                ErrorOccured(aEA);
            }
        }//End of MakeByteStream000
    }//End of Class sGAME_REQ000









    /// <summary>
    /// Reply to the golf bag enchant request. It has the same leading fields as the club reply,
    /// with a GOLFBAGITEM record in place of the club item.
    /// </summary>
    public class sGAME_ANS_GOLFBAG_ENCHANT_RANK_MATERIAL : Interface.AsyncSocketClass
    {

        public byte ack;
        public ushort err;
        public int ramainGpMoney;
        public GOLFBAGITEM golfbagItem;

        public sGAME_ANS_GOLFBAG_ENCHANT_RANK_MATERIAL(Interface.AsyncSocketErrorEventHandler handler)
        {
            // The record is allocated before any parse so that ParseByteStream can always call
            // into it.
            golfbagItem = new GOLFBAGITEM();
            this.OnError += handler;
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Parsing
        //--------------------------------------------------------------------------------
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                // ack, err and ramainGpMoney come first in this order, and the record follows from
                // the offset they leave.
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref ramainGpMoney);

                golfbagItem.ParseByteStream(ref stream, ref offset);
            }
            catch (Exception ex)
            {
                // Failures here report 22377. As with the other parsers, a failure can leave
                // earlier fields updated and later ones stale.
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22377, ex.ToString(), ex);
                ErrorOccured(aEA);
            }
        }//End of ParseByteStream

    }//End of Class sGAME_ANS






    /// <summary>
    /// Request for the CORVER enchant rank material. It has the same two fields and layout as the
    /// golf bag request; only the value passed to Send and used as the error code differs.
    /// </summary>
    public class sGAME_REQ_CORVER_ENCHANT_RANK_MATERIAL : Interface.AsyncSocketClass
    {

        public sbyte invenIdx;

        public Byte tryRank;

        public sGAME_REQ_CORVER_ENCHANT_RANK_MATERIAL(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Generation
        //--------------------------------------------------------------------------------
        public void MakeByteStream(Interface.CClient client)
        {
            // Fresh zeroed buffer for each send; only the bytes up to offset are meaningful.
            byte[] stream = new byte[10240];
            int offset = 0;
            Array.Clear(stream, 0, 10240);

            try
            {
                // invenIdx and then tryRank; reordering these would change what the receiver reads
                // for each.
                CONVERT_DATA.SByteToStream(ref stream, ref offset, invenIdx);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, tryRank);

                // Send takes 21372 here, and the catch below reuses it as the error code. A false
                // return is rethrown so the catch reports it.
                if (false == client.Send(20000, offset, 21372, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }

            }
            catch (Exception ex)
            {
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21372, ex.ToString(), ex);
                ErrorOccured(aEA);
            }
        }//End of MakeByteStream000
    }//End of Class sGAME_REQ000









    /// <summary>
    /// Reply matching the CORVER request. It reads ack, err and ramainGpMoney, then one CORVERITEM.
    /// </summary>
    public class sGAME_ANS_CORVER_ENCHANT_RANK_MATERIAL : Interface.AsyncSocketClass
    {

        public byte ack;
        public ushort err;
        public int ramainGpMoney;
        public CORVERITEM corverItem;

        public sGAME_ANS_CORVER_ENCHANT_RANK_MATERIAL(Interface.AsyncSocketErrorEventHandler handler)
        {
            // corverItem is created up front and refilled in place on each parse.
            corverItem = new CORVERITEM();
            this.OnError += handler;
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Parsing
        //--------------------------------------------------------------------------------
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref ramainGpMoney);

                // Starts at the offset left after ramainGpMoney, so the three reads above must
                // stay in their order.
                corverItem.ParseByteStream(ref stream, ref offset);
            }
            catch (Exception ex)
            {
                // Reported with 22388, which differs from the request's 21372, so request and
                // reply failures can be told apart.
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22388, ex.ToString(), ex);
                ErrorOccured(aEA);
            }
        }//End of ParseByteStream

    }//End of Class sGAME_ANS

}


namespace NetMessage {


    /// <summary>
    /// Chat server connect request. The caller fills loginId in place and sets guildId and
    /// languageCode before calling MakeByteStream.
    /// </summary>
    public class sCHAT_REQ_CONNECT : Interface.AsyncSocketClass
    {
        /// <summary>
        /// Fixed at 18 characters; the array is written whole, so a shorter id leaves its tail at
        /// the values set in the constructor (zero unless overwritten).
        /// </summary>
        public char[] loginId = new char[18];
        public int guildId;
        public byte languageCode;

        public
        sCHAT_REQ_CONNECT(Interface.AsyncSocketErrorEventHandler handler)
        {
            // Every slot of loginId starts as zero, so an id shorter than 18 characters is
            // followed by zeros in the message.
            Array.Clear(loginId, 0, 18); this.OnError += handler;
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Generation
        //--------------------------------------------------------------------------------
        public void MakeByteStream(Interface.CClient client)
        {
            // New zeroed buffer per call; nothing carries over between sends.
            byte[] stream = new byte[10240];
            int offset = 0;
            Array.Clear(stream, 0, 10240);

            try
            {
                // Always 18 character slots are written whatever the id's length, so guildId and
                // languageCode land at the same offsets every time.
                CONVERT_DATA.CharToStream(ref stream, ref offset, this.loginId, 18);
                CONVERT_DATA.IntToStream(ref stream, ref offset, guildId);
                CONVERT_DATA.ByteToStream(ref stream, ref offset, languageCode);

                // Chat requests in this file pass 5000 as Send's first argument, while game
                // requests pass 20000. A false return becomes an exception and is reported as
                // 6001.
                if (false == client.Send(5000, offset, 6001, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }

            }
            catch (Exception ex)
            {
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(6001, ex.ToString(), ex);
                ErrorOccured(aEA);
            }
        }//End of MakeByteStream000
    }//End of Class sGAME_REQ000

    /// <summary>
    /// Reply to the connect request: ack, err and a chat room index, read in that order.
    /// </summary>
    public class sCHAT_ANS_CONNECT : Interface.AsyncSocketClass
   {

       public byte ack;                                      
       public ushort err;
       /// <summary>
       /// Same int type as sCHAT_REQ_CHATROOM_MOVE.chatRoomIndex, so a value read here can be
       /// assigned there without conversion.
       /// </summary>
       public int chatRoomIndex;

       public sCHAT_ANS_CONNECT(Interface.AsyncSocketErrorEventHandler handler)
       {
           this.OnError += handler;
       }


       //--------------------------------------------------------------------------------
       // BYTE Stream Parsing
       //--------------------------------------------------------------------------------
       public void ParseByteStream(ref byte[] stream)
       {
           // The body is read from index 0 with one shared offset across the three reads.
           int offset = 0;
           try
           {
               CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
               CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
               CONVERT_DATA.StreamToInt(ref stream, ref offset, ref chatRoomIndex);
           }
           catch (Exception ex)
           {
               // Reported as 7001, a different value from the 6001 used by the connect request.
               Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(7001, ex.ToString(), ex);
               ErrorOccured(aEA);
           }
       }//End of ParseByteStream

   }//End of Class sGAME_ANS


   /// <summary>
   /// Chat send request with a fixed 150-character message, an 18-character receiver id and a type
   /// byte. The caller fills the arrays in place before calling MakeByteStream.
   /// </summary>
   public class sCHAT_REQ_CHAT_MESSAGE : Interface.AsyncSocketClass
   {

       public char[] chatMessage = new char[150];
       public char[] recvLoginId = new char[18];
       public byte chatType;

       public
       sCHAT_REQ_CHAT_MESSAGE(Interface.AsyncSocketErrorEventHandler handler)
       {
           // Both arrays are zeroed so unused slots after a short message or id go out as zeros.
           Array.Clear(chatMessage, 0, 150);
           Array.Clear(recvLoginId, 0, 18);
           this.OnError += handler;
       }

       //--------------------------------------------------------------------------------
       // BYTE Stream Generation
       //--------------------------------------------------------------------------------
       public void MakeByteStream(Interface.CClient client)
       {
           byte[] stream = new byte[10240];
           int offset = 0;
           Array.Clear(stream, 0, 10240);

           try
           {
               // Both char blocks are written at full width (150, then 18), so chatType always
               // follows at the same offset whatever the text length.
               CONVERT_DATA.CharToStream(ref stream, ref offset, chatMessage, 150);
               CONVERT_DATA.CharToStream(ref stream, ref offset, recvLoginId, 18);
               CONVERT_DATA.ByteToStream(ref stream, ref offset, chatType);

               // Sent with 6003; on a false return the catch reports the same value.
               if (false == client.Send(5000, offset, 6003, stream))
               {
                   throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
               }

           }
           catch (Exception ex)
           {
               Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(6003, ex.ToString(), ex);
               ErrorOccured(aEA);
           }
       }//End of MakeByteStream000
   }//End of Class sGAME_REQ000

   /// <summary>
   /// Reply to a chat send; it carries only ack and err.
   /// </summary>
   public class sCHAT_ANS_CHAT_MESSAGE : Interface.AsyncSocketClass
   {

       public byte ack;                                      
       public ushort err;

       public sCHAT_ANS_CHAT_MESSAGE(Interface.AsyncSocketErrorEventHandler handler)
       {
           this.OnError += handler;
       }


       //--------------------------------------------------------------------------------
       // BYTE Stream Parsing
       //--------------------------------------------------------------------------------
       public void ParseByteStream(ref byte[] stream)
       {
           int offset = 0;
           try
           {
               // Only two fields are read; any bytes after err are not read.
               CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
               CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
           }
           catch (Exception ex)
           {
               // Reported as 7003, next to the 7001 used by the connect reply.
               Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(7003, ex.ToString(), ex);
               ErrorOccured(aEA);
           }
       }//End of ParseByteStream

   }//End of Class sGAME_ANS


   /// <summary>
   /// Incoming chat notice. Its layout mirrors the chat send request: 150-character message,
   /// 18-character id, type byte; the id here is the sender's.
   /// </summary>
   public class sCHAT_NOT_CHAT_MESSAGE : Interface.AsyncSocketClass
   {

       public char[] chatMessage = new char[150];
       public char[] sendLoginId = new char[18];
       public byte chatType;

       public sCHAT_NOT_CHAT_MESSAGE(Interface.AsyncSocketErrorEventHandler handler)
       {
           // Zeroed so that slots are defined even if a parse fails before reaching them.
           Array.Clear(chatMessage, 0, 150);
           Array.Clear(sendLoginId, 0, 18);
           this.OnError += handler;
       }


       //--------------------------------------------------------------------------------
       // BYTE Stream Parsing
       //--------------------------------------------------------------------------------
       public void ParseByteStream(ref byte[] stream)
       {
           int offset = 0;
           try
           {
               // The block widths 150 and 18 must match the sender's widths, or chatType would be
               // read from inside the id block.
               CONVERT_DATA.StreamToChar(ref stream, ref offset, ref chatMessage, 150);
               CONVERT_DATA.StreamToChar(ref stream, ref offset, ref sendLoginId, 18);
               CONVERT_DATA.StreamToByte(ref stream, ref offset, ref chatType);
           }
           catch (Exception ex)
           {
               // Failures in the notice parse report 8001.
               Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(8001, ex.ToString(), ex);
               ErrorOccured(aEA);
           }
       }//End of ParseByteStream

   }//End of Class sGAME_ANS

}


namespace NetMessage {


    /// <summary>
    /// Asks the chat server to move to another room. The single int is the whole body.
    /// </summary>
    public class sCHAT_REQ_CHATROOM_MOVE : Interface.AsyncSocketClass
    {

        public int chatRoomIndex;

        public
        sCHAT_REQ_CHATROOM_MOVE(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Generation
        //--------------------------------------------------------------------------------
        public void MakeByteStream(Interface.CClient client)
        {
            byte[] stream = new byte[10240];
            int offset = 0;
            Array.Clear(stream, 0, 10240);

            try
            {
                // Writes the room index as the only field, so offset after this call is the whole
                // body length.
                CONVERT_DATA.IntToStream(ref stream, ref offset, chatRoomIndex);

                // Sent with 6002; the same value is the error code in the catch below.
                if (false == client.Send(5000, offset, 6002, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }

            }
            catch (Exception ex)
            {
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(6002, ex.ToString(), ex);
                ErrorOccured(aEA);
            }
        }//End of MakeByteStream000
    }//End of Class sGAME_REQ000

    /// <summary>
    /// Reply to the room move request: ack, err, isMove, a 32-byte ip block and a port, read in
    /// that order.
    /// </summary>
    public class sCHAT_ANS_CHATROOM_MOVE : Interface.AsyncSocketClass
    {

        public byte ack;                                      
        public ushort err;
        /// <summary>
        /// Read as a full int, not a byte, so it takes the same room in the layout as any int.
        /// </summary>
        public int isMove;			
        /// <summary>
        /// Kept as raw bytes rather than a string; turning it into text is left to the caller.
        /// </summary>
        public byte[] ip;
        public ushort port;

        public sCHAT_ANS_CHATROOM_MOVE(Interface.AsyncSocketErrorEventHandler handler)
        {
            // Sized to 32 to match the count passed to StreamToMultiByte. The array is cleared so
            // slots are defined before any parse.
            ip = new byte[32];
            Array.Clear(ip, 0, 32);
            this.OnError += handler;
        }


        //--------------------------------------------------------------------------------
        // BYTE Stream Parsing
        //--------------------------------------------------------------------------------
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref offset, ref isMove);
                // Reads exactly 32 bytes, so port always starts 32 bytes after isMove, whatever
                // the address text's length.
                CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref ip, 32);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref port);
            }
            catch (Exception ex)
            {
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(7002, ex.ToString(), ex);
                // Reported as 7002, paired with request 6002.
                ErrorOccured(aEA);
            }
        }//End of ParseByteStream

    }//End of Class sGAME_ANS

}

namespace NetMessage {


	/// <summary>
	/// Trophy purchase request; its body is the single shopId int.
	/// </summary>
	public class sGAME_REQ_TROPHY_BUY: Interface.AsyncSocketClass
    {

		public int shopId;

        public
        sGAME_REQ_TROPHY_BUY(Interface.AsyncSocketErrorEventHandler handler)
        {

            this.OnError += handler;
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Generation
        //--------------------------------------------------------------------------------
        public void MakeByteStream(Interface.CClient client)
        {
            // New zeroed buffer each call; only the first offset bytes are sent.
            byte[] stream = new byte[10240];
            int offset = 0;
            Array.Clear(stream, 0, 10240);

            try
            {
				CONVERT_DATA.IntToStream(ref stream, ref offset, shopId);

                // Sent with 21353; a false return is rethrown and reported under the same value.
                if (false == client.Send(20000, offset, 21353, stream))
                {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }

            }
            catch (Exception ex)
            {
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21353, ex.ToString(), ex);
                ErrorOccured(aEA);
            }
        }//End of MakeByteStream000
    }//End of Class sGAME_REQ000





    //---------------------------------------------------------
    //	GAME_ANS_TROPHY_BUY 서버->클라이언트 
    //--------------------------------------------------------- 
    public class sGAME_ANS_TROPHY_BUY : Interface.AsyncSocketClass
    {
        /// <summary>
        /// Trophy purchase reply. The fields are read in declaration order, ending with a nested
        /// timestamp record.
        /// </summary>
        public byte ack;
        public ushort err;
        public int money;
        /// <summary>
        /// A single byte, read right after money, so money and moneyType must keep this order.
        /// </summary>
        public byte moneyType;
        public int trophyId;
        /// <summary>
        /// Created in the constructor and parsed in place, so each parse reuses the same
        /// DBTIMESTAMP object.
        /// </summary>
        public DBTIMESTAMP firstGainTime;

        public sGAME_ANS_TROPHY_BUY(Interface.AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
            // The handler is attached before this allocation, but the order does not matter
            // because nothing is parsed until ParseByteStream is called.
            firstGainTime = new DBTIMESTAMP();
        }

        //--------------------------------------------------------------------------------
        // BYTE Stream Parsing
        //--------------------------------------------------------------------------------
        public void ParseByteStream(ref byte[] stream)
        {
            int offset = 0;
            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref money);
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref moneyType);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref trophyId);
				// Continues from the offset after trophyId, so the timestamp's bytes are the last
				// ones this parser reads.
				firstGainTime.ParseByteStream(ref stream, ref offset);
            }
            catch (Exception ex)
            {
                // Reported as 22369.
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22369, ex.ToString(), ex);
                ErrorOccured(aEA);
			}
		}

   }//End of Class sGAME_ANS

}


namespace NetMessage {


/// <summary>
/// World rank info request. The caller sets worldRankType and calls MakeByteStream.
/// </summary>
public class sGAME_REQ_WORLDRANK_INFO : Interface.AsyncSocketClass
{
    
    public int worldRankType;

    public sGAME_REQ_WORLDRANK_INFO(Interface.AsyncSocketErrorEventHandler handler)
    {
        
        this.OnError += handler;
    }

    //--------------------------------------------------------------------------------
    // BYTE Stream Generation
    //--------------------------------------------------------------------------------
    public void MakeByteStream(Interface.CClient client)
    {
        byte[] stream = new byte[10240];
        int offset = 0;
        Array.Clear(stream, 0, 10240);

        try
        {
                // The only field, so offset ends at the int's size and that is the whole body.
                CONVERT_DATA.IntToStream(ref stream, ref offset, worldRankType);

                // Sent with 21354, reused as the error code in the catch.
                if (false == client.Send(20000, offset, 21354, stream))
            {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }

        }
        catch (Exception ex)
        {
                Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21354, ex.ToString(), ex);
            ErrorOccured(aEA);
        }
    }//End of MakeByteStream000
}//End of Class sGAME_REQ000






    /// <summary>
    /// World rank info reply: six int counters, a fixed block of 10 WORLDRANK_STANDARD records,
    /// then myRank and recvReward.
    /// </summary>
    public class sGAME_ANS_WORLDRANK_INFO : Interface.AsyncSocketClass
{
    public byte ack;                                      
    public ushort err;                                    
		public int worldRankId;
		public int prCount;
		public int playRoundCount;
		public int top3Count;
		public int top1Count;
		public int rankPoint;
		/// <summary>
		/// Always holds exactly 10 entries, created in the constructor and re-parsed in place by
		/// each call.
		/// </summary>
		public WORLDRANK_STANDARD[] worldRankStandard;
		public int myRank;
		public byte recvReward;

    public
    sGAME_ANS_WORLDRANK_INFO(Interface.AsyncSocketErrorEventHandler handler)
    {
			// Every slot gets an object here so the parse loop can call into each entry without a
			// null check.
			worldRankStandard = new WORLDRANK_STANDARD[10];
			for (int i = 0 ; i < 10; i++) { worldRankStandard[i] = new WORLDRANK_STANDARD(); }
		this.OnError += handler;
    }

    //--------------------------------------------------------------------------------
    // BYTE Stream Parsing
    //--------------------------------------------------------------------------------
    public void ParseByteStream(ref byte[] stream)
    {
        int offset = 0;
        try
        {
                CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref worldRankId);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref prCount);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref playRoundCount);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref top3Count);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref top1Count);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref rankPoint);
			// Always reads 10 records whatever the data holds, so myRank is read only after all
			// 10. If entry 4 fails, entries 0 to 3 hold new data, and entry 4 onward plus myRank
			// and recvReward keep their previous values.
			for (int i = 0; i < 10; i++) { worldRankStandard[i].ParseByteStream(ref stream, ref offset); }
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref myRank);
			// Last field of the layout; it is read as one byte.
			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref recvReward);
			}
			catch (Exception ex)
        {
				// Reported as 22370.
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22370, ex.ToString(), ex);
			ErrorOccured(aEA);
        }
		}//End of ParseByteStream
    }//End of Class sGAME_ANS


	/// <summary>
	/// Round info request for one world rank series, given by worldRankId.
	/// </summary>
	public class sGAME_REQ_WORLDRANK_ROUND_INFO : Interface.AsyncSocketClass
	{

		public int worldRankId;

		public sGAME_REQ_WORLDRANK_ROUND_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{

			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Generation
		//--------------------------------------------------------------------------------
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;
			Array.Clear(stream, 0, 10240);

			try
			{
				// The single int body; offset after this call is the length passed to Send.
				CONVERT_DATA.IntToStream(ref stream, ref offset, worldRankId);

				// Sent with 21355; the catch reports the same value.
				if (false == client.Send(20000, offset, 21355, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21355, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}
	}//End of Class sGAME_REQ000




	/// <summary>
	/// Round info reply holding a fixed block of 70 round records after ack, err and worldRankId.
	/// </summary>
	public class sGAME_ANS_WORLDRANK_ROUND_INFO : Interface.AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int worldRankId;		// 세계판 모면 시리즈 Id
		public WORLDRANK_ROUND[] worldRankRound;

		public sGAME_ANS_WORLDRANK_ROUND_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			// Seventy entries are created once; the parse loop below fills the same objects each
			// time.
			worldRankRound = new WORLDRANK_ROUND[70];
			for (int i = 0; i < 70; i++) { worldRankRound[i] = new WORLDRANK_ROUND(); }
			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Parsing
		//--------------------------------------------------------------------------------
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref worldRankId);
				// The count 70 is fixed, so the record block takes 70 times one record's length
				// regardless of how many rounds actually exist.
				for (int i = 0; i < 70; i++)
				{
					worldRankRound[i].ParseByteStream(ref stream, ref offset);
				}
			}
			catch (Exception ex)
			{
				// Reported as 22371. A failure at round i leaves rounds before i updated and i
				// onward unchanged.
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22371, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}//End of ParseByteStream
	}//End of Class sGAME_ANS


	/// <summary>
	/// Rank list request carrying worldRankId and startRank, in that order.
	/// </summary>
	public class sGAME_REQ_WORLDRANK_RANK_INFO : Interface.AsyncSocketClass
	{

		public int worldRankId;
		public int startRank;

		public sGAME_REQ_WORLDRANK_RANK_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{

			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Generation
		//--------------------------------------------------------------------------------
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;
			Array.Clear(stream, 0, 10240);

			try
			{
				// worldRankId is written first, then startRank; the receiver reads them by
				// position.
				CONVERT_DATA.IntToStream(ref stream, ref offset, worldRankId);
				CONVERT_DATA.IntToStream(ref stream, ref offset, startRank);

				// Sent with 21356, which is also the error code below.
				if (false == client.Send(20000, offset, 21356, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21356, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}
	}//End of Class sGAME_REQ000




	/// <summary>
	/// Rank list reply: ack, err, worldRankId, startRank, then exactly 25 WORLDRANK_RANK records.
	/// </summary>
	public class sGAME_ANS_WORLDRANK_RANK_INFO : Interface.AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int worldRankId;		// 세계판 모면 시리즈 Id
		public int startRank;		// 리스트 시작 랭크 번호
		public WORLDRANK_RANK[] worldRankRank;

		public sGAME_ANS_WORLDRANK_RANK_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			// Twenty-five entries, created up front so the loop below never meets a null.
			worldRankRank = new WORLDRANK_RANK[25];
			for (int i = 0; i < 25; i++) { worldRankRank[i] = new WORLDRANK_RANK(); }
			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Parsing
		//--------------------------------------------------------------------------------
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref worldRankId);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref startRank);
				// Reads all 25 records one after another from the shared offset; the count is
				// fixed, not taken from the data.
				for (int i = 0; i < 25; i++)
				{
					worldRankRank[i].ParseByteStream(ref stream, ref offset);
				}
			}
			catch (Exception ex)
			{
				// Reported as 22372.
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22372, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}//End of ParseByteStream
	}//End of Class sGAME_ANS



	/// <summary>
	/// Room rank request for one series; the body is only worldRankId.
	/// </summary>
	public class sGAME_REQ_WORLDRANK_ROOM_RANK_INFO : Interface.AsyncSocketClass
	{

		public int worldRankId;

		public sGAME_REQ_WORLDRANK_ROOM_RANK_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{

			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Generation
		//--------------------------------------------------------------------------------
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;
			Array.Clear(stream, 0, 10240);

			try
			{
				// The single int field is the whole body.
				CONVERT_DATA.IntToStream(ref stream, ref offset, worldRankId);

				// Sent with 21357; a false return is reported under the same value.
				if (false == client.Send(20000, offset, 21357, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21357, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}
	}//End of Class sGAME_REQ000




	/// <summary>
	/// Room rank reply: ack, err and worldRankId, then 10 WORLDRANK_ROOM_RANK records held in the
	/// field named worldRankRank.
	/// </summary>
	public class sGAME_ANS_WORLDRANK_ROOM_RANK_INFO : Interface.AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int worldRankId;		// 세계판 모면 시리즈 Id
		public WORLDRANK_ROOM_RANK[] worldRankRank;

		public sGAME_ANS_WORLDRANK_ROOM_RANK_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			// The array has 10 room-rank entries, unlike the 25-entry arrays of the rank list
			// replies that use the same field name.
			worldRankRank = new WORLDRANK_ROOM_RANK[10];
			for (int i = 0; i < 10; i++) { worldRankRank[i] = new WORLDRANK_ROOM_RANK(); }
			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Parsing
		//--------------------------------------------------------------------------------
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref worldRankId);
				// Exactly 10 records are read, matching the array size set in the constructor.
				for (int i = 0; i < 10; i++)
				{
					worldRankRank[i].ParseByteStream(ref stream, ref offset);
				}
			}
			catch (Exception ex)
			{
				// Reported as 22373.
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22373, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}//End of ParseByteStream
	}//End of Class sGAME_ANS


	/// <summary>
	/// World rank result request. It has the same single-int layout as sGAME_REQ_WORLDRANK_INFO but
	/// uses a different value in Send.
	/// </summary>
	public class sGAME_REQ_WORLDRANK_RESULT : Interface.AsyncSocketClass
	{

		public int worldRankType;

		public sGAME_REQ_WORLDRANK_RESULT(Interface.AsyncSocketErrorEventHandler handler)
		{

			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Generation
		//--------------------------------------------------------------------------------
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;
			Array.Clear(stream, 0, 10240);

			try
			{
				// The only field written, so the body is one int long.
				CONVERT_DATA.IntToStream(ref stream, ref offset, worldRankType);

				// Sent with 21358; the catch reuses it as the error code.
				if (false == client.Send(20000, offset, 21358, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21358, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}
	}//End of Class sGAME_REQ000




	/// <summary>
	/// Result reply: six ints followed by one float, read in declaration order with no nested
	/// records.
	/// </summary>
	public class sGAME_ANS_WORLDRANK_RESULT : Interface.AsyncSocketClass
	{
		public byte ack;                                      
		public ushort err;                                    
		public int worldRankId;			// 세계판 모면 시리즈 Id
		public int rank;				// 세계랭킹 등수
		public int playRoundCount;		// 라운드 리스트 카운트
		public int top3Count;			// top3 라운드
		public int top1Count;			// top1 라운드
		public int rankPoint;			// 세계랭킹 수상 포인트
		public float rankRange;			// 세계랭킹 top% 지수

		public sGAME_ANS_WORLDRANK_RESULT(Interface.AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Parsing
		//--------------------------------------------------------------------------------
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref worldRankId);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref rank);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref playRoundCount);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref top3Count);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref top1Count);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref rankPoint);
				// rankRange is read as a float after the six ints; changing its type here would
				// change how many bytes are read.
				CONVERT_DATA.StreamToFloat(ref stream, ref offset, ref rankRange);
			}
			catch (Exception ex)
			{
				// Reported as 22374.
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22374, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}//End of ParseByteStream
	}//End of Class sGAME_ANS


	/// <summary>
	/// Request with no fields: MakeByteStream sends an empty body.
	/// </summary>
	public class sGAME_REQ_WORLDRANK_BEFORE_MY_INTO : Interface.AsyncSocketClass
	{


		public sGAME_REQ_WORLDRANK_BEFORE_MY_INTO(Interface.AsyncSocketErrorEventHandler handler)
		{

			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Generation
		//--------------------------------------------------------------------------------
		public void MakeByteStream(Interface.CClient client)
		{
			// The buffer is still allocated and cleared even though nothing is written into it.
			byte[] stream = new byte[10240];
			int offset = 0;
			Array.Clear(stream, 0, 10240);

			try
			{

				// offset is still 0 here, so Send receives a length of zero with the buffer. A
				// false return is reported as 21453.
				if (false == client.Send(20000, offset, 21453, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21453, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}
	}//End of Class sGAME_REQ000




	/// <summary>
	/// Reply to the body-less request: ack and err, then one WORLDRANK_BEFORE_RANK record.
	/// </summary>
	public class sGAME_ANS_WORLDRANK_BEFORE_MY_INTO : Interface.AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public WORLDRANK_BEFORE_RANK beforeRank;

		public sGAME_ANS_WORLDRANK_BEFORE_MY_INTO(Interface.AsyncSocketErrorEventHandler handler)
		{
			// The record is allocated before any parse and is refilled in place each time.
			beforeRank = new WORLDRANK_BEFORE_RANK();
			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Parsing
		//--------------------------------------------------------------------------------
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				// The record's parser starts right after err, so these three reads must keep this
				// order.
				beforeRank.ParseByteStream(ref stream, ref offset);
			}
			catch (Exception ex)
			{
				// Reported as 22468.
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22468, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}//End of ParseByteStream
	}//End of Class sGAME_ANS





	/// <summary>
	/// Request whose body is only startRank, with no series id, unlike
	/// sGAME_REQ_WORLDRANK_RANK_INFO.
	/// </summary>
	public class sGAME_REQ_WORLDRANK_BEFORE_RANK_INFO : Interface.AsyncSocketClass
	{
		public int startRank;

		public sGAME_REQ_WORLDRANK_BEFORE_RANK_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{

			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Generation
		//--------------------------------------------------------------------------------
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;
			Array.Clear(stream, 0, 10240);

			try
			{
				// The single int is the whole body.
				CONVERT_DATA.IntToStream(ref stream, ref offset, startRank);

				// Sent with 21454; the catch reports the same value.
				if (false == client.Send(20000, offset, 21454, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21454, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}
	}//End of Class sGAME_REQ000




	/// <summary>
	/// Reply with ack, err and startRank, then a fixed block of 25 WORLDRANK_RANK records. It has
	/// no worldRankId, so the records follow startRank directly.
	/// </summary>
	public class sGAME_ANS_WORLDRANK_BEFORE_RANK_INFO : Interface.AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int startRank;		// 리스트 시작 랭크 번호
		public WORLDRANK_RANK[] worldRankRank;

		public sGAME_ANS_WORLDRANK_BEFORE_RANK_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			// Twenty-five entries created once and reused by every parse.
			worldRankRank = new WORLDRANK_RANK[25];
			for (int i = 0; i < 25; i++) { worldRankRank[i] = new WORLDRANK_RANK(); }
			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Parsing
		//--------------------------------------------------------------------------------
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref startRank);
				// Always 25 records, read back to back from the offset left by startRank.
				for (int i = 0; i < 25; i++)
				{
					worldRankRank[i].ParseByteStream(ref stream, ref offset);
				}
			}
			catch (Exception ex)
			{
				// Reported as 22469. A failure partway leaves the earlier records updated and the
				// later ones as they were.
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(22469, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}//End of ParseByteStream
	}//End of Class sGAME_ANS




	/// <summary>
	/// Request with no fields; calling MakeByteStream sends an empty body.
	/// </summary>
	public class sGAME_REQ_INAPP_BONUS_INFO : Interface.AsyncSocketClass
	{

		public sGAME_REQ_INAPP_BONUS_INFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		//--------------------------------------------------------------------------------
		// BYTE Stream Generation
		//--------------------------------------------------------------------------------
		public void MakeByteStream(Interface.CClient client)
		{
			// The buffer is allocated and zeroed even though nothing is written into it, since
			// Send still takes it as an argument.
			byte[] stream = new byte[10240];
			int offset = 0;
			Array.Clear(stream, 0, 10240);

			try
			{
				// offset is 0, so the message has no body. A false return is rethrown and reported
				// as 21371, the same value passed to Send.
				if (false == client.Send(20000, offset, 21371, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				Interface.AsyncSocketErrorEventArgs aEA = new Interface.AsyncSocketErrorEventArgs(21371, ex.ToString(), ex);
				ErrorOccured(aEA);
			}
		}
	}//End of Class sGAME_REQ000

}
