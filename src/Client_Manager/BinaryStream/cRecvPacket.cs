/*
 * Defines the request, answer and notification packets that the client exchanges with the game
 * server for chat, keepalive, friends, mail, language, in-app market, limited-edition and event
 * data. Request classes zero a MAX_PACKET_SIZE buffer and write their fields into it in a fixed
 * order through CONVERT_DATA helpers that share one advancing cursor, start. They then pass that
 * cursor to client.Send as the payload length, together with the server type and the message id.
 * Answer and notification classes read the received stream from offset zero in the same way, and
 * nested info objects continue from the shared cursor. Every method catches its exceptions and
 * reports them through ErrorOccured, tagged with its own message id, to the handler that the
 * constructor subscribed to OnError.
 */
using System;
using Interface;
using NetMessage;

namespace NetMessage
{
    /// <summary>
    /// Holds the server's answer to a fashion enchant rank request: the status pair, both currency
    /// balances, the three fees for the next attempt, the enchant result and the updated slot info.
    /// </summary>
    public class sGAME_ANS_FASHION_ENCHANT_RANK : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public Int32 gpMoney;
        public Int32 spMoney;
        public Int32 nextGeneralFee;
        public Int32 nextLuxuryFee;
        public Int32 nextSafeFee;
        public byte enchantResult;
        public FASHIONSLOTINFO fashionInfo;

        /// <summary>
        /// The handler is added to OnError, so every parse failure of this instance is reported to
        /// it.
        /// </summary>
        public sGAME_ANS_FASHION_ENCHANT_RANK(AsyncSocketErrorEventHandler handler)
        {
            // The slot info is created here because ParseByteStream fills this existing object in
            // place and does not allocate a new one.
            this.fashionInfo = new FASHIONSLOTINFO();
            OnError += handler;
        }
        /// <summary>
        /// Reads the fields in exactly the order the server writes them: byte, ushort, five ints,
        /// byte, then the nested slot info. If each helper advances start by its type's width, the
        /// slot info begins at offset 1 + 2 + 5*4 + 1 = 24.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int start = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref start, ref gpMoney);
                CONVERT_DATA.StreamToInt(ref stream, ref start, ref spMoney);
                CONVERT_DATA.StreamToInt(ref stream, ref start, ref nextGeneralFee);
                CONVERT_DATA.StreamToInt(ref stream, ref start, ref nextLuxuryFee);
                CONVERT_DATA.StreamToInt(ref stream, ref start, ref nextSafeFee);
                CONVERT_DATA.StreamToByte(ref stream, ref start, ref enchantResult);
                // The slot info consumes the rest of the stream from the shared cursor, so it must
                // be read last.
                fashionInfo.ParseByteStream(ref stream, ref start);
            }
            catch (Exception e)
            {
                // Fields parsed before the failure keep their new values and the rest keep their
                // old ones, so a handler cannot treat this object as a consistent answer after an
                // error.
                AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FASHION_ENCHANT_RANK, e.ToString(), e);
                ErrorOccured(ear);
            }
        }
    }

    /// <summary>
    /// Carries one chat message to the game server. The caller fills chatInfo before calling
    /// MakeByteStream.
    /// </summary>
    public class sGAME_REQ_CHAT : AsyncSocketClass
    {
        public CHAT_INFO chatInfo;

        public sGAME_REQ_CHAT(AsyncSocketErrorEventHandler handler)
        {
            this.chatInfo = new CHAT_INFO();
            OnError += handler;
        }
        public void MakeByteStream(CClient client)
        {
            // A fresh buffer is allocated on each send, so two sends never share bytes.
            byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int start = 0;

            System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                // chatInfo serializes itself and advances start, so after this call start equals
                // the number of payload bytes written.
                this.chatInfo.MakeByteStream(ref bytes, ref start);

                // A false return from Send is turned into an exception so that it reaches the same
                // catch block and error report as a serialization failure.
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_CHAT, bytes))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

            }
            catch (Exception e)
            {
                // The error is tagged with the request id, not an answer id, so handlers can tell
                // a failed send apart from a failed parse.
                AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CHAT, e.ToString(), e);
                ErrorOccured(ear);
            }
        }
    }

    /// <summary>
    /// The chat answer carries only the ack byte and the error code, with no other payload.
    /// </summary>
    public class sGAME_ANS_CHAT : AsyncSocketClass
    {
        public byte ack;
        public ushort err;

        public sGAME_ANS_CHAT(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }
        /// <summary>
        /// Reads ack and then err from offset zero. Any bytes after these three are ignored.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int start = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CHAT, e.ToString(), e);
                ErrorOccured(ear);
            }
        }
    }

	/// <summary>
	/// Sends a keepalive message that has no payload fields.
	/// </summary>
	public class sGAME_REQ_KEEPALIVE : AsyncSocketClass
	{
		public sGAME_REQ_KEEPALIVE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{

				// Because nothing is written, start is still 0, so the packet consists of the
				// message id alone.
				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_KEEPALIVE, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_KEEPALIVE, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}

	/// <summary>
	/// This notification type has no fields and no parse method, and it does not derive from
	/// AsyncSocketClass, so it cannot report errors through OnError.
	/// </summary>
	public class sGAME_NOT_KEEPALIVE
	{
	}



	////////////////////////// 친구기능

	// 친구명단 요청
	//////////////////
	public class sGAME_REQ_FRIENDS_INFO : AsyncSocketClass
	{
		// 아무인자 없음.
		
		public sGAME_REQ_FRIENDS_INFO(AsyncSocketErrorEventHandler handler)
		{
			// Subscribes the handler. This request has no fields to set before sending.
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// start is 0 here, so the friend list request is sent with an empty payload.
				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_FRIENDS_INFO, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FRIENDS_INFO, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 친구명단 응답
	//////////////////
	public class sGAME_ANS_FRIEND_INFO : AsyncSocketClass
	{
		public byte					ack;
		public UInt16				err;

		// 나의 친구 기본정보 (친구 추가시 이 정보를 상대방에 뿌려 친구명단을 돌리게 한다.)
		public RANK_INFO					myRankInfo;

		/// <summary>
		/// The rank info object is created once and then overwritten in place by every parse.
		/// </summary>
		public sGAME_ANS_FRIEND_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.myRankInfo = new RANK_INFO();
			OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref this.err);
				// The rank info begins right after the three bytes of ack and err and reads the
				// remainder of the stream.
				this.myRankInfo.ParseByteStream(ref stream, ref start);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_INFO, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}



	// 친구추가 요청
	//////////////////
	public class sGAME_REQ_FRIEND_ADD : AsyncSocketClass
	{
		/// <summary>
		/// Fixed-size buffer for the login id of the player to add as a friend.
		/// </summary>
		public char[] loginId;

		public sGAME_REQ_FRIEND_ADD(AsyncSocketErrorEventHandler handler)
		{
			this.loginId = new char[SIZE_DEFINE.MAX_LOGINID_SIZE];
			// The array is cleared only here in the constructor, so unused trailing slots are zero
			// on the first send.
			System.Array.Clear(this.loginId, 0, SIZE_DEFINE.MAX_LOGINID_SIZE);
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// Always writes MAX_LOGINID_SIZE characters whatever the id's length, which keeps
				// the packet length fixed for this request.
				CONVERT_DATA.CharToStream(ref bytes, ref start, this.loginId, SIZE_DEFINE.MAX_LOGINID_SIZE);

				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_ADD, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_ADD, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 친구추가 응답.
	/////////////////
	public class sGAME_ANS_FRIEND_ADD : AsyncSocketClass
	{
		public byte ack;
		public UInt16 err;

		/// <summary>
		/// Extra data about the added friend, filled in place on each parse.
		/// </summary>
		public FRIEND_ADDITIONAL_INFO friendInfo;

		public sGAME_ANS_FRIEND_ADD(AsyncSocketErrorEventHandler handler)
		{
			this.friendInfo = new FRIEND_ADDITIONAL_INFO();
			OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				// The friend info follows ack and err immediately and is parsed from the same
				// cursor.
				this.friendInfo.ParseByteStream(ref stream, ref start);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_ADD, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 친구삭제 요청
	////////////////////
	public class sGAME_REQ_FRIEND_DEL : AsyncSocketClass
	{
		/// <summary>
		/// friendType and uId together identify the friend entry to delete.
		/// </summary>
		public int friendType;
		public Int64 uId;

		public sGAME_REQ_FRIEND_DEL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// The int is written before the long, and the server reads them in that order.
				CONVERT_DATA.IntToStream(ref bytes, ref start, this.friendType);
				CONVERT_DATA.LongToStream(ref bytes, ref start, this.uId);

				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_DEL, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_DEL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 친구삭제 응답
	////////////////////
	public class sGAME_ANS_FRIEND_DEL : AsyncSocketClass
	{
		public byte ack;
		public UInt16 err;

		/// <summary>
		/// These fields echo the type and id of the deleted entry, so a handler can find the local
		/// entry to remove without remembering the request.
		/// </summary>
		public int friendType;
		public Int64 uId;

		public sGAME_ANS_FRIEND_DEL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref this.err);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref this.friendType);
				// Read after ack and err in the same order the delete request wrote them, int
				// first and then long.
				CONVERT_DATA.StreamToLong(ref stream, ref start, ref this.uId);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_DEL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


 // 친구요청 알림.
 //////////////////
 public class sGAME_NOT_FRIEND_REQUEST : AsyncSocketClass
	{
		/// <summary>
		/// A friend request notification has no ack or err fields, so its payload starts directly
		/// with the friend info.
		/// </summary>
		public FRIEND_INFO friendRequestInfo;

		public sGAME_NOT_FRIEND_REQUEST(AsyncSocketErrorEventHandler handler)
		{
			this.friendRequestInfo = new FRIEND_INFO();
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				// Parsing starts at offset zero with the nested object, unlike the answer classes,
				// which read ack and err first.
				this.friendRequestInfo.ParseByteStream(ref stream, ref start);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_FRIEND_REQUEST, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	public class sGAME_REQ_FRIEND_ACHIEVE_COMPLETE_INFO : AsyncSocketClass
	{
		/// <summary>
		/// Id of the friend whose completed achievements are requested. It is the only payload
		/// field.
		/// </summary>
		public Int64 uId;

		public sGAME_REQ_FRIEND_ACHIEVE_COMPLETE_INFO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				CONVERT_DATA.LongToStream(ref bytes, ref start, this.uId);

				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_ACHIEVE_COMPLETE_INFO, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_ACHIEVE_COMPLETE_INFO, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	public class sGAME_ANS_FRIEND_ACHIEVE_COMPLETE_INFO : AsyncSocketClass
	{
		public byte					ack;
		public UInt16				err;

		public Int64 uId;

		/// <summary>
		/// Fixed-size buffer of completed-achievement data. It is allocated once and refilled in
		/// place by each parse.
		/// </summary>
		public sbyte[] achieveCompletedList; // 업적리스트

		public sGAME_ANS_FRIEND_ACHIEVE_COMPLETE_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.achieveCompletedList = new sbyte[SIZE_DEFINE.MAX_ACHIEVE_COMPLETE_BINARY_SIZE];
			OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				CONVERT_DATA.StreamToLong(ref stream, ref start, ref uId);
				// Reads exactly MAX_ACHIEVE_COMPLETE_BINARY_SIZE signed bytes into the existing
				// array, so the stream must hold that full block after the uId.
				CONVERT_DATA.StreamToMultiSByte(ref stream, ref start, ref this.achieveCompletedList, SIZE_DEFINE.MAX_ACHIEVE_COMPLETE_BINARY_SIZE);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_ACHIEVE_COMPLETE_INFO, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}

	//////////////////////////////  우편기능

	// 우편함 요청
	/////////////////
	public class sGAME_REQ_OPEN_MAILBOX : AsyncSocketClass
	{
		public byte reload; // 0 : 그냥 처리하라, 1 : DB갱신하여 리로드

		public sGAME_REQ_OPEN_MAILBOX(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// The reload flag is the whole payload, a single byte.
				CONVERT_DATA.ByteToStream(ref bytes, ref start, this.reload);

				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_OPEN_MAILBOX, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_OPEN_MAILBOX, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 우편함 응답
	//////////////////
	public class sGAME_ANS_OPEN_MAILBOX : AsyncSocketClass
	{
		public byte ack;
		public UInt16 err;
		/// <summary>
		/// Number of mails reported by the server. The parse loop below does not use it.
		/// </summary>
		public byte count;
		public TINYMAILINFO[] mailInfo;

		public sGAME_ANS_OPEN_MAILBOX(AsyncSocketErrorEventHandler handler)
		{
			// Every slot is created up front, because parsing fills existing objects and would
			// fail on a null slot.
			this.mailInfo = new TINYMAILINFO[SIZE_DEFINE.MAX_MAIL_COUNT];
			for(int i=0; i<SIZE_DEFINE.MAX_MAIL_COUNT; i++)
			{
				this.mailInfo[i] = new TINYMAILINFO();
			}
			OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref count);

				// Always parses MAX_MAIL_COUNT entries, whatever value count has, so the stream
				// must contain all the slots. Entries at or beyond count are still read and
				// overwritten.
				for(int i=0; i<SIZE_DEFINE.MAX_MAIL_COUNT; i++)
				{
					this.mailInfo[i].ParseByteStream(ref stream, ref start);
				}
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_OPEN_MAILBOX, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일 읽기 요청
	/////////////////
	public class sGAME_REQ_READ_MAIL : AsyncSocketClass
	{
		/// <summary>
		/// The mail id is kept and sent as a double, and the answer and delete messages use the
		/// same type for it.
		/// </summary>
		public double mailUniqueId;

		public sGAME_REQ_READ_MAIL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// The id is the only payload field, written with DoubleToStream.
				CONVERT_DATA.DoubleToStream(ref bytes, ref start, this.mailUniqueId);

				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_READ_MAIL, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_READ_MAIL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일 읽기 응답
	/////////////////
	public class sGAME_ANS_READ_MAIL : AsyncSocketClass
	{
		public byte				ack;
		public UInt16				err;

		/// <summary>
		/// Full cached mail content, overwritten in place on each successful parse.
		/// </summary>
		public CACHEMAILINFO mailInfo;

		public sGAME_ANS_READ_MAIL(AsyncSocketErrorEventHandler handler)
		{
			this.mailInfo = new CACHEMAILINFO();
			OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				// The mail info follows the three status bytes and reads the rest of the stream.
				this.mailInfo.ParseByteStream(ref stream, ref start);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_READ_MAIL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일 지움 요청
	////////////////////
	public class sGAME_REQ_DELETE_MAIL : AsyncSocketClass
	{
		public double mailUniqueId;

		public sGAME_REQ_DELETE_MAIL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// Writes the same double id layout as the read request, but under the delete
				// message id.
				CONVERT_DATA.DoubleToStream(ref bytes, ref start, this.mailUniqueId);

				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_DELETE_MAIL, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_DELETE_MAIL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일 지움 응답
	////////////////////
	public class sGAME_ANS_DELETE_MAIL : AsyncSocketClass
	{
		public byte ack;
		public UInt16 err;

		/// <summary>
		/// Mail count returned after the deletion. It is read right after the status pair.
		/// </summary>
		public byte mailCount;

		public sGAME_ANS_DELETE_MAIL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref mailCount);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_DELETE_MAIL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일 아이템 받기 요청
	///////////////////////
	public class sGAME_REQ_RECV_MAILITEM : AsyncSocketClass
	{
		/// <summary>
		/// The fields are written in declaration order: double, byte, int, ushort.
		/// </summary>
		public double mailUniqueId;
		public byte attachType; // 첨부타입
		/// <summary>
		/// The meaning of attachCount depends on attachType, as the existing comment says, so the
		/// two values must be set together.
		/// </summary>
		public int attachCount; // 첨부타입이 골드일때 골드 갯수, 아이템일때 아이템id, 땜에 Int32 필요함.
		public UInt16 itemId; // reserv 필드에 아이템 id가 있어야 해서 여기에 itemId 다시 표시해줌.

		public sGAME_REQ_RECV_MAILITEM(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				CONVERT_DATA.DoubleToStream(ref bytes, ref start, this.mailUniqueId);
				CONVERT_DATA.ByteToStream(ref bytes, ref start, this.attachType);
				CONVERT_DATA.IntToStream(ref bytes, ref start, this.attachCount);
				// itemId is written last. If the helpers write standard widths, the payload is 8 +
				// 1 + 4 + 2 = 15 bytes.
				CONVERT_DATA.UShortToStream(ref bytes, ref start, this.itemId);

				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_RECV_MAILITEM, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_RECV_MAILITEM, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일 아이템 받기 응답
	/////////////////////////
	public class sGAME_ANS_RECV_MAILITEM : AsyncSocketClass
	{
		public byte ack;
		public UInt16 err;

		// 추가 데이터 (0이면 해당없음)
		////////////////////////////////////
		public byte mailCount;
		public byte attachType;

		public sGAME_ANS_RECV_MAILITEM(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref mailCount);
				// attachType is the last field read, so a stream that ends early fails here and
				// the error path runs.
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref attachType);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_RECV_MAILITEM, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일보내기 요청
	/////////////////////
	public class sGAME_REQ_SEND_MAIL : AsyncSocketClass
	{
		/// <summary>
		/// Both character buffers have fixed sizes, and each is cleared once in the constructor.
		/// </summary>
		public char[] loginId;
		public char[] content;
		public byte attachType;
		public int attachCount; // 첨부타입이 골드일때 골드 갯수 땜에 Int32 필요함.
		/// <summary>
		/// Signed inventory slot index, written last in the payload.
		/// </summary>
		public sbyte inventoryIndex;

		public sGAME_REQ_SEND_MAIL(AsyncSocketErrorEventHandler handler)
		{
			this.loginId = new char[SIZE_DEFINE.MAX_LOGINID_SIZE];
			System.Array.Clear(this.loginId, 0, SIZE_DEFINE.MAX_LOGINID_SIZE);
			this.content = new char[SIZE_DEFINE.MAX_CONTENT_SIZE];
			System.Array.Clear(this.content, 0, SIZE_DEFINE.MAX_CONTENT_SIZE);
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// The login id block comes first and the content block second. Each always takes
				// its full MAX size, so the attachment fields sit at fixed offsets.
				CONVERT_DATA.CharToStream(ref bytes, ref start, this.loginId, SIZE_DEFINE.MAX_LOGINID_SIZE);
				CONVERT_DATA.CharToStream(ref bytes, ref start, this.content, SIZE_DEFINE.MAX_CONTENT_SIZE);
				CONVERT_DATA.ByteToStream(ref bytes, ref start, this.attachType);
				CONVERT_DATA.IntToStream(ref bytes, ref start, this.attachCount);
				// Written after attachType and attachCount, so the order of the fields on the wire
				// is id, content, type, count, index.
				CONVERT_DATA.SByteToStream(ref bytes, ref start, this.inventoryIndex);

				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_SEND_MAIL, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_SEND_MAIL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일보내기 응답
	///////////////////
	public class sGAME_ANS_SEND_MAIL : AsyncSocketClass
	{
		public byte ack;
		public UInt16 err;

		public sGAME_ANS_SEND_MAIL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_SEND_MAIL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	// 메일 알림.
	//////////////////
	public class sGAME_NOT_RECV_MAIL : AsyncSocketClass
	{
		/// <summary>
		/// The notification carries the short mail info and the sender's login id, with no ack or
		/// err pair.
		/// </summary>
		public TINYMAILINFO mailInfo;
		public char[] sendLoginId;

		public sGAME_NOT_RECV_MAIL(AsyncSocketErrorEventHandler handler)
		{
			// The sender id array is allocated here because StreamToChar writes into the existing
			// array by reference.
			this.sendLoginId = new char[SIZE_DEFINE.MAX_LOGINID_SIZE];
			this.mailInfo = new TINYMAILINFO();
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				// The mail info is read first, and the sender id follows at the cursor it leaves
				// behind.
				this.mailInfo.ParseByteStream(ref stream, ref start);
				// Reads exactly MAX_LOGINID_SIZE characters, so the sender id is a fixed-width
				// block at the end of the payload.
				CONVERT_DATA.StreamToChar(ref stream, ref start, ref this.sendLoginId, SIZE_DEFINE.MAX_LOGINID_SIZE);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_RECV_MAIL, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	public class sGAME_REQ_FRIEND_AI_INFO : AsyncSocketClass
	{
		public sGAME_REQ_FRIEND_AI_INFO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;

			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				// No payload is written, so only the message id is sent.
				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_AI_INFO, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_AI_INFO, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}


	public class sGAME_ANS_FRIEND_AI_INFO : AsyncSocketClass
	{
		public byte					ack;
		public UInt16				err;

		/// <summary>
		/// Count sent by the server. The parse loop below does not use it.
		/// </summary>
		public int friendAICount;
		public FRIENDAI[] aiInfo; 

		public sGAME_ANS_FRIEND_AI_INFO(AsyncSocketErrorEventHandler handler)
		{
			// Every slot is preallocated because the parse fills existing FRIENDAI objects.
			this.aiInfo = new FRIENDAI[SIZE_DEFINE.MAX_FRIEND_AI_COUNT];
			for(int i=0; i<SIZE_DEFINE.MAX_FRIEND_AI_COUNT; i++)
			{
				this.aiInfo[i] = new FRIENDAI();
			}
			OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref this.friendAICount);
				// Always reads MAX_FRIEND_AI_COUNT entries, so the stream must carry all the slots
				// even when friendAICount is smaller.
				for(int i=0; i<SIZE_DEFINE.MAX_FRIEND_AI_COUNT; i++)
				{
					aiInfo[i].ParseByteStream(ref stream, ref start);
				}
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_AI_INFO, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}



	// 언어 선택
	public class sGAME_REQ_SELECT_LANGUAGE : AsyncSocketClass
	{
		/// <summary>
		/// Single-byte language code, the only payload field.
		/// </summary>
		public Byte languageCode;
 
		public sGAME_REQ_SELECT_LANGUAGE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int start = 0;
 
			System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
 
			try
			{
				CONVERT_DATA.ByteToStream(ref bytes, ref start, this.languageCode);
 
				if(!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_SELECT_LANGUAGE, bytes))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
 
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_SELECT_LANGUAGE, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}
 
	public class sGAME_ANS_SELECT_LANGUAGE : AsyncSocketClass
	{
		public Byte ack;
		public UInt16 err;
		/// <summary>
		/// The language code is echoed after the status pair.
		/// </summary>
		public Byte languageCode;

		public sGAME_ANS_SELECT_LANGUAGE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int start = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref this.languageCode);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_SELECT_LANGUAGE, e.ToString(), e);
				ErrorOccured(ear);
			}
		}
	}



    // 인앱 판매 마켓 별 INFO 정보 요청 - I/O_ID, PACKAGE_NAME, PURCHASE_COUNT, DISPLAY_POINT
    public class sGAME_REQ_INAPP_DB_INFO : AsyncSocketClass
    {
        /// <summary>
        /// Market code, sent as the only payload byte.
        /// </summary>
        public Byte market;

        public sGAME_REQ_INAPP_DB_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }
        public void MakeByteStream(CClient client)
        {
            byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int start = 0;

            System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                CONVERT_DATA.ByteToStream(ref bytes, ref start, this.market);

                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_INAPP_DB_INFO, bytes))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_INAPP_DB_INFO, e.ToString(), e);
                ErrorOccured(ear);
            }
        }
    }

    public class sGAME_ANS_INAPP_DB_INFO : AsyncSocketClass
    {
        public Byte ack;
        public UInt16 err;
        public Byte count;
        /// <summary>
        /// Not allocated in the constructor, so it stays null until the first parse reaches the
        /// allocation below.
        /// </summary>
        public INAPPDBINFO[] inAppInfo;

        public sGAME_ANS_INAPP_DB_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        /// <summary>
        /// Unlike the fixed-slot answers, this one is length-prefixed: count says how many entries
        /// follow.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int start = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
                CONVERT_DATA.StreamToByte(ref stream, ref start, ref count);
                // Each parse replaces the whole array. With count 3, a three-element array is
                // created and entries 0, 1 and 2 are parsed one after another from the cursor.
                // With count 0 the array is empty and no entries are read.
                inAppInfo = new INAPPDBINFO[(int)count];
                for (int i = 0; i < count; i++)
                {
                    inAppInfo[i] = new INAPPDBINFO();
                    // If an entry fails to parse, the array keeps the entries already parsed and
                    // the later slots stay null.
                    inAppInfo[i].ParseByteStream(ref stream, ref start);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_INAPP_DB_INFO, e.ToString(), e);
                ErrorOccured(ear);
            }
        }
    }

    // 한정판매 아이템 DBINFO에 접근하여 실시간 판매 정보 여부를 알아냄.
    public class sGAME_REQ_LIMITEDEDITION_DB_INFO : AsyncSocketClass
    {
        public sGAME_REQ_LIMITEDEDITION_DB_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }
        public void MakeByteStream(CClient client)
        {
            byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int start = 0;

            System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_LIMITEDEDITION_DB_INFO, bytes))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_LIMITEDEDITION_DB_INFO, e.ToString(), e);
                ErrorOccured(ear);
            }
        }
    }

    public class sGAME_ANS_LIMITEDEDITION_DB_INFO : AsyncSocketClass
    {
        public Byte ack;
        public UInt16 err;
        public Byte count;
        /// <summary>
        /// Stays null until the first parse. After that it is replaced on every parse with an array
        /// of exactly count entries.
        /// </summary>
        public LIMITEDITEMDBINFO[] limitedItemInfo;

        public sGAME_ANS_LIMITEDEDITION_DB_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int start = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
                CONVERT_DATA.StreamToByte(ref stream, ref start, ref count);
                // count is a byte, so this array holds at most 255 entries. Each entry is created
                // and parsed in stream order.
                limitedItemInfo = new LIMITEDITEMDBINFO[(int)count];
                for (int i = 0; i < count; i++)
                {
                    limitedItemInfo[i] = new LIMITEDITEMDBINFO();
                    // A failure partway through leaves the later slots null while the earlier ones
                    // stay filled.
                    limitedItemInfo[i].ParseByteStream(ref stream, ref start);
                }
            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_LIMITEDEDITION_DB_INFO, e.ToString(), e);
                ErrorOccured(ear);
            }
        }
    }

    // 진행중인 이벤트 정보를 알아내는 메시지.
    public class sGAME_REQ_EVENT_BUFF_INFO : AsyncSocketClass
    {
        /// <summary>
        /// Subscribes the handler. This request carries no fields.
        /// </summary>
        public sGAME_REQ_EVENT_BUFF_INFO(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }
        public void MakeByteStream(CClient client)
        {
            byte[] bytes = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            int start = 0;

            System.Array.Clear(bytes, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                // start is still 0, so the event info request is sent with an empty payload.
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, start, (int)eSERVER_GAME_REQ.GAME_REQ_EVENT_BUFF_INFO, bytes))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);

            }
            catch (Exception e)
            {
                AsyncSocketErrorEventArgs ear = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_EVENT_BUFF_INFO, e.ToString(), e);
                ErrorOccured(ear);
            }
        }
    }
}
