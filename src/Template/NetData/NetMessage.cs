/*
 * Defines one class per request, answer or notification message exchanged with the auth, CDN and
 * game servers. Each class derives from AsyncSocketClass and subscribes the caller's handler to
 * OnError in its constructor. Request classes write their public fields in a fixed order into a
 * fresh zeroed 10240-byte buffer. They then pass that buffer to CClient.Send with the target
 * server type, the running offset as the payload length, and the message id. Answer and
 * notification classes read their fields back in the same fixed order, starting at offset 0, into
 * preallocated fixed-length arrays and nested records. Exceptions, including a failed Send, are
 * caught and reported through ErrorOccured with that message's id instead of being thrown to the
 * caller.
 */
using System;
using Interface;
using NetMessage;

namespace NetMessage
{
	/// <summary>
	/// Answer that carries only the common ack/err header.
	/// </summary>
	public class sAUTH_ANS_BIND_ACCOUNT_INFO : AsyncSocketClass
	{
		/// <summary>
		/// ack and err open most answer classes here, always as a byte followed by a ushort, and
		/// that order must match the server's layout.
		/// </summary>
		public byte			ack;
		public ushort		err;

		public sAUTH_ANS_BIND_ACCOUNT_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		/// <summary>
		/// Parsing always starts at index 0 of the passed array. If a read throws partway, fields
		/// read before it keep their new values and later fields keep whatever they held before.
		/// </summary>
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			}
			catch(Exception except)
			{
				// Inside the catch, err is a local holding the event args and hides the err field.
				// The message id goes into the args so OnError subscribers can tell which message
				// failed.
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_AUTH_ANS.AUTH_ANS_BIND_ACCOUNT_INFO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}
	/// <summary>
	/// CDN version request with no body fields.
	/// </summary>
	public class sCDN_REQ_CDN_VER_INFO : AsyncSocketClass
	{

		public sCDN_REQ_CDN_VER_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			// Each call allocates its own buffer, so nothing is shared between sends. 10240 is
			// only the capacity; the length sent is taken from offset.
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				// Nothing is written, so offset is still 0 and the request goes out with an empty
				// payload, identified only by server type and message id. A false return from Send
				// is turned into an exception so it follows the same error path as a serialization
				// failure.
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_CDN, (ushort)offset, (ushort)eSERVER_CDN_REQ.CDN_REQ_CDN_VER_INFO, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_CDN_REQ.CDN_REQ_CDN_VER_INFO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}

	}

	public class sCDN_ANS_CDN_VER_INFO : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		public int			count;
		/// <summary>
		/// Always four entries, created in the constructor so ParseByteStream can fill the existing
		/// objects in place.
		/// </summary>
		public VERSION_INFO[] versionInfo;

		public sCDN_ANS_CDN_VER_INFO	(AsyncSocketErrorEventHandler handler)
		{
			versionInfo = new VERSION_INFO[4];
			for(int i=0; i<4; i++)
			{
				versionInfo[i] = new VERSION_INFO();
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
				// count is read, but the loop below always parses four VERSION_INFO records
				// whatever count holds. Each record continues from the shared offset.
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref count);
				for(int i=0; i<4; i++)
				{
					versionInfo[i].ParseByteStream(ref stream, ref offset);
				}
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_CDN_ANS.CDN_ANS_CDN_VER_INFO, except.ToString(), except);
				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_SAVE_USER_TERMINAL_INFO : AsyncSocketClass
	{
		/// <summary>
		/// The serializer is always told a length of 40 for each of these arrays. Unused slots
		/// therefore stay as the zeros set in the constructor. Fill the existing arrays in place
		/// rather than assigning arrays of another length.
		/// </summary>
		public char[]		terminalModel;
		public char[]		OS_version;
		public char[]		appVersion;
		public int			width;
		public int			height;

		public sGAME_REQ_SAVE_USER_TERMINAL_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
			terminalModel = new char[40];
			Array.Clear(terminalModel, 0, 40);
			OS_version = new char[40];
			Array.Clear(OS_version, 0, 40);
			appVersion = new char[40];
			Array.Clear(appVersion, 0, 40);
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				// This order defines the wire layout: the three 40-slot text fields, then width,
				// then height.
				CONVERT_DATA.CharToStream(ref stream, ref offset, terminalModel, 40);
				CONVERT_DATA.CharToStream(ref stream, ref offset, OS_version, 40);
				CONVERT_DATA.CharToStream(ref stream, ref offset, appVersion, 40);
				CONVERT_DATA.IntToStream(ref stream, ref offset, width);
				CONVERT_DATA.IntToStream(ref stream, ref offset, height);
				// offset has been carried through every write by ref, and its final value is what
				// Send receives as the payload length.
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_SAVE_USER_TERMINAL_INFO, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_SAVE_USER_TERMINAL_INFO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}

	}

	/// <summary>
	/// Answer to the terminal-info request, holding only ack and err.
	/// </summary>
	public class sGAME_ANS_SAVE_USER_TERMINAL_INFO : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;

		public sGAME_ANS_SAVE_USER_TERMINAL_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_SAVE_USER_TERMINAL_INFO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_SEND_EMOTICON : AsyncSocketClass
	{
		/// <summary>
		/// The only body field of this request.
		/// </summary>
		public int			emotionId;

		public sGAME_REQ_SEND_EMOTICON(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				CONVERT_DATA.IntToStream(ref stream, ref offset, emotionId);
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_SEND_EMOTICON, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_SEND_EMOTICON, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}

	}

	/// <summary>
	/// Answer that repeats an emotionId after the ack/err header.
	/// </summary>
	public class sGAME_ANS_SEND_EMOTICON : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		public int			emotionId;

		public sGAME_ANS_SEND_EMOTICON(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				// Unlike the request, where emotionId is the whole body, here it follows the three
				// header bytes' worth of ack and err reads.
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref emotionId);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_SEND_EMOTICON, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	/// <summary>
	/// Notification pushed without a matching request, so it has no ack/err header.
	/// </summary>
	public class sGAME_NOT_SEND_EMOTICON : AsyncSocketClass
	{
		public ushort		uniqueId;
		public int			emotionId;

		public sGAME_NOT_SEND_EMOTICON(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				// With no header, uniqueId sits at offset 0, followed by the int emotionId.
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref uniqueId);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref emotionId);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_SEND_EMOTICON, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_FRIEND_AI_PLAY_TIME : AsyncSocketClass
	{

		/// <summary>
		/// Empty-body request, sent the same way as the CDN version request above.
		/// </summary>
		public sGAME_REQ_FRIEND_AI_PLAY_TIME(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_FRIEND_AI_PLAY_TIME, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_FRIEND_AI_PLAY_TIME, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}

	}

	public class sGAME_ANS_FRIEND_AI_PLAY_TIME : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		public byte			friendAIPlayCount;
		/// <summary>
		/// Created in the constructor because ParseByteStream fills this object through its own
		/// ParseByteStream rather than replacing it.
		/// </summary>
		public DBTIMESTAMP	friendAIPlayTime;

		public sGAME_ANS_FRIEND_AI_PLAY_TIME(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
			friendAIPlayTime = new DBTIMESTAMP();
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref friendAIPlayCount);
				// The nested timestamp continues from the shared offset, directly after the count
				// byte.
				friendAIPlayTime.ParseByteStream(ref stream, ref offset);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_FRIEND_AI_PLAY_TIME, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_SEND_EMOTICON_TO_USER : AsyncSocketClass
	{
		/// <summary>
		/// The recipient id is written first as a ushort, then emotionId as an int. The matching
		/// answer returns only ack and err.
		/// </summary>
		public ushort		recvUniqueId;
		public int			emotionId;

		public sGAME_REQ_SEND_EMOTICON_TO_USER(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				CONVERT_DATA.UShortToStream(ref stream, ref offset, recvUniqueId);
				CONVERT_DATA.IntToStream(ref stream, ref offset, emotionId);
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_SEND_EMOTICON_TO_USER, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_SEND_EMOTICON_TO_USER, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}

	}

	public class sGAME_ANS_SEND_EMOTICON_TO_USER : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;

		public sGAME_ANS_SEND_EMOTICON_TO_USER(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_SEND_EMOTICON_TO_USER, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_NOT_CHEAT_MONEY : AsyncSocketClass
	{
		/// <summary>
		/// Three ints then a ushort, read in declaration order with no ack/err header.
		/// </summary>
		public int			gpMoney;
		public int			star;
		public int			coin;
		public ushort		drink;

		public sGAME_NOT_CHEAT_MONEY(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref gpMoney);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref star);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref coin);
				// drink is read as a ushort, unlike the three ints before it. Changing its type
				// would alter the total body length but not the position of the earlier fields.
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref drink);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_CHEAT_MONEY, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}

	}

	public class sGAME_NOT_CHEAT_LEVELUP : AsyncSocketClass
	{
		/// <summary>
		/// Layout: one byte for level, then two ushorts.
		/// </summary>
		public byte			level;
		public ushort		abtPoint;
		public ushort		skillPoint;

		public sGAME_NOT_CHEAT_LEVELUP(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref level);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref abtPoint);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref skillPoint);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_CHEAT_LEVELUP, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_NOT_CHEAT_INITLEVEL : AsyncSocketClass
	{
		public byte			level;
		public int			exp;
		/// <summary>
		/// Always four shorts, allocated once in the constructor and filled slot by slot.
		/// </summary>
		public short[]		abt;
		public ushort		abtPoint;
		public ushort		skillPoint;

		public sGAME_NOT_CHEAT_INITLEVEL(AsyncSocketErrorEventHandler handler)
		{
			abt = new short[4];
			Array.Clear(abt, 0, 4);
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref level);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref exp);
				for(int i=0; i<4; i++)
				{
					// ref abt[i] writes straight into the array slot, so the array must already
					// hold four elements before parsing.
					CONVERT_DATA.StreamToShort(ref stream, ref offset, ref abt[i]);
				}
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref abtPoint);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref skillPoint);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_CHEAT_INITLEVEL, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_NOT_CHEAT_GRADE : AsyncSocketClass
	{
		/// <summary>
		/// The whole notification body is this single byte.
		/// </summary>
		public byte			grade;
		public sGAME_NOT_CHEAT_GRADE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref grade);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_CHEAT_GRADE, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_NOT_CHEAT_EXP : AsyncSocketClass
	{
		/// <summary>
		/// The whole notification body is this single int.
		/// </summary>
		public int			exp;
		public sGAME_NOT_CHEAT_EXP(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref exp);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_CHEAT_EXP, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_CHEAT_STATE : AsyncSocketClass
	{
		/// <summary>
		/// Fixed 128-byte buffer for the request text. It starts zeroed, so any bytes past the text
		/// stay 0.
		/// </summary>
		public byte[]		text;

		public sGAME_REQ_CHEAT_STATE(AsyncSocketErrorEventHandler handler)
		{
			text = new byte[128];
			Array.Clear(text, 0, 128);
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				// All 128 bytes are written even when the text is shorter, so this request body is
				// always exactly that one fixed-width field.
				CONVERT_DATA.MultiByteToStream(ref stream, ref offset, text, 128);
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_CHEAT_STATE, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_CHEAT_STATE, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}

	}

	public class sGAME_ANS_CHEAT_STATE : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		/// <summary>
		/// Allocated at 128 bytes so the answer's text can be read into it through ref.
		/// </summary>
		public byte[]		text;

		public sGAME_ANS_CHEAT_STATE(AsyncSocketErrorEventHandler handler)
		{
			text = new byte[128];
			Array.Clear(text, 0, 128);
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				// The reply text follows the ack/err header and is read into the existing 128-byte
				// array.
				CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref text, 128);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_CHEAT_STATE, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_NOT_COMPLETE_PACKET : AsyncSocketClass
	{

		public sGAME_NOT_COMPLETE_PACKET(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{

			try
			{
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_COMPLETE_PACKET, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_NOT_ANNOUNCE : AsyncSocketClass
	{
		/// <summary>
		/// The notification body is one ANNOUNCE_INFO record, created here so parsing can fill it
		/// in place.
		/// </summary>
		public ANNOUNCE_INFO			announceInfo;

		public sGAME_NOT_ANNOUNCE(AsyncSocketErrorEventHandler handler)
		{
			announceInfo = new ANNOUNCE_INFO();
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				announceInfo.ParseByteStream(ref stream, ref offset);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_ANNOUNCE, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_CELEB_SERV_ALARM : AsyncSocketClass
	{
		public byte			type;
		public uint			key;

		public sGAME_REQ_CELEB_SERV_ALARM(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				// type goes out as one byte and key as a uint, in that order.
				CONVERT_DATA.ByteToStream(ref stream, ref offset, type);
				CONVERT_DATA.UIntToStream(ref stream, ref offset, key);
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_CELEB_SERV_ALARM, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_CELEB_SERV_ALARM, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_ANS_CELEB_SERV_ALARM : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		public byte			rewardType;
		public int			rewardCount;
		public int			resultGp;

		public sGAME_ANS_CELEB_SERV_ALARM(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				// After the header, the reward type byte comes first, then the two ints
				// rewardCount and resultGp.
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref rewardType);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref rewardCount);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref resultGp);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_CELEB_SERV_ALARM, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sAUTH_REQ_LOGIN_AUTH_KAKAO : AsyncSocketClass
	{
		public byte[]		userId;
		public byte[]		accessToken;
		public byte[]		sdkVer;

		public sAUTH_REQ_LOGIN_AUTH_KAKAO(AsyncSocketErrorEventHandler handler)
		{
			// Fixed widths of 18, 128 and 8 bytes. The serializer is given these same lengths
			// below, so replacement arrays must keep them.
			userId = new byte[18];
			accessToken = new byte[128];
			sdkVer = new byte[8];
			Array.Clear(userId, 0, 18);
			Array.Clear(accessToken, 0, 128);
			Array.Clear(sdkVer, 0, 8);
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				// If each call writes exactly the length it is given, offset ends at 18 + 128 + 8
				// = 154, and that becomes the payload length passed to Send.
				CONVERT_DATA.MultiByteToStream(ref stream, ref offset, userId, 18);
				CONVERT_DATA.MultiByteToStream(ref stream, ref offset, accessToken, 128);
				CONVERT_DATA.MultiByteToStream(ref stream, ref offset, sdkVer, 8);
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_AUTH, (ushort)offset, (ushort)eSERVER_AUTH_REQ.AUTH_REQ_LOGIN_AUTH_KAKAO, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_AUTH_REQ.AUTH_REQ_LOGIN_AUTH_KAKAO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sAUTH_ANS_LOGIN_AUTH_KAKAO : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		/// <summary>
		/// Fixed at 32 bytes to match the length passed to StreamToMultiByte.
		/// </summary>
		public byte[]		authKey;
		public uint			securityKey;
		public byte			withDraw;

		public sAUTH_ANS_LOGIN_AUTH_KAKAO(AsyncSocketErrorEventHandler handler)
		{
			authKey = new byte[32];
			Array.Clear(authKey, 0, 32);
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				// The body lays out as byte ack, ushort err, 32 bytes of authKey, uint
				// securityKey, then byte withDraw.
				CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref authKey, 32);
				CONVERT_DATA.StreamToUInt(ref stream, ref offset, ref securityKey);
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref withDraw);	
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_AUTH_ANS.AUTH_ANS_LOGIN_AUTH_KAKAO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_FRIENDS_INFO_KAKAO : AsyncSocketClass
	{
		public int			friendCount;
		/// <summary>
		/// Always 100 slots. friendCount is a separate field and does not limit how many entries
		/// are written.
		/// </summary>
		public long[]		friendList;

		public sGAME_REQ_FRIENDS_INFO_KAKAO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
			friendList = new long[100];
			Array.Clear(friendList, 0, 100);
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				CONVERT_DATA.IntToStream(ref stream, ref offset, friendCount);
				// All 100 slots are sent, including unused zero ones. If ints and longs are
				// written at their C# sizes, offset ends at 4 + 100 × 8 = 804, well inside the
				// 10240 buffer.
				for(int i=0; i<100; i++)
				{
					CONVERT_DATA.LongToStream(ref stream, ref offset, friendList[i]);
				}
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_FRIENDS_INFO_KAKAO, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_FRIENDS_INFO_KAKAO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_ANS_FRIENDS_INFO_KAKAO : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		/// <summary>
		/// Created in the constructor because the nested ParseByteStream fills this object in
		/// place.
		/// </summary>
		public RANK_INFO	myRankInfo;

		public sGAME_ANS_FRIENDS_INFO_KAKAO(AsyncSocketErrorEventHandler handler)
		{
			myRankInfo = new RANK_INFO();
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
				// The rank record continues from the offset left after ack and err.
				myRankInfo.ParseByteStream(ref stream, ref offset);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_FRIENDS_INFO_KAKAO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_NOT_FRIENDS_INFO : AsyncSocketClass
	{
		public int						friendCount;
		/// <summary>
		/// Fixed at 50 entries, each created up front so parsing never meets a null element.
		/// </summary>
		public FRIEND_ADDITIONAL_INFO[]	friendInfos;

		public sGAME_NOT_FRIENDS_INFO(AsyncSocketErrorEventHandler handler)
		{
			friendInfos = new FRIEND_ADDITIONAL_INFO[50];
			for(int i=0; i<50; i++)
			{
				friendInfos[i] = new FRIEND_ADDITIONAL_INFO();
			}
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref friendCount);
				// Fifty FRIEND_ADDITIONAL_INFO records are always parsed whatever friendCount
				// holds. Each one advances the shared offset for the next.
				for(int i=0; i<50; i++)
				{
					friendInfos[i].ParseByteStream(ref stream, ref offset);
				}
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_FRIENDS_INFO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_FRIEND_RECOMMEND_LIST : AsyncSocketClass
	{

		/// <summary>
		/// Empty-body request for the recommendation list.
		/// </summary>
		public sGAME_REQ_FRIEND_RECOMMEND_LIST(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_FRIEND_RECOMMEND_LIST, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_FRIEND_RECOMMEND_LIST, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_ANS_FRIEND_RECOMMEND_LIST : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		public byte			friendRecommendUpdate;
		public int			friendCount;
		/// <summary>
		/// Fixed at three FRIEND_INFO entries, created in the constructor.
		/// </summary>
		public FRIEND_INFO[]	friendRecommendList;

		public sGAME_ANS_FRIEND_RECOMMEND_LIST(AsyncSocketErrorEventHandler handler)
		{
			friendRecommendList = new FRIEND_INFO[3];
			for(int i=0; i<3; i++)
			{
				friendRecommendList[i] = new FRIEND_INFO();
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
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref friendRecommendUpdate);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref friendCount);
				// Exactly three records are parsed after the update flag and friendCount,
				// regardless of friendCount's value.
				for(int i=0; i<3; i++)
				{
					friendRecommendList[i].ParseByteStream(ref stream, ref offset);
				}
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_FRIEND_RECOMMEND_LIST, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_REQ_FRIEND_REQUEST_LIST : AsyncSocketClass
	{

		/// <summary>
		/// Empty-body request for the pending friend-request list.
		/// </summary>
		public sGAME_REQ_FRIEND_REQUEST_LIST(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int offset = 0;

			Array.Clear(stream, 0, 10240);	// clear!
			try
			{
				if(!client.Send((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)offset, (ushort)eSERVER_GAME_REQ.GAME_REQ_FRIEND_REQUEST_LIST, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_REQ.GAME_REQ_FRIEND_REQUEST_LIST, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_ANS_FRIEND_REQUEST_LIST : AsyncSocketClass
	{
		public byte			ack;
		public ushort		err;
		public byte			friendRequestUpdate;
		public int			friendCount;
		/// <summary>
		/// Fixed at 49 FRIEND_INFO entries, created in the constructor.
		/// </summary>
		public FRIEND_INFO[]	friendRequestList;

		public sGAME_ANS_FRIEND_REQUEST_LIST(AsyncSocketErrorEventHandler handler)
		{
			friendRequestList = new FRIEND_INFO[49];
			for(int i=0; i<49; i++)
			{
				friendRequestList[i] = new FRIEND_INFO();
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
				CONVERT_DATA.StreamToByte(ref stream, ref offset, ref friendRequestUpdate);
				CONVERT_DATA.StreamToInt(ref stream, ref offset, ref friendCount);
				// All 49 records are parsed whatever friendCount holds. The wire layout is
				// therefore fixed-size, and the array length must match it.
				for(int i=0; i<49; i++)
				{
				friendRequestList[i].ParseByteStream(ref stream, ref offset);
				}
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_ANS.GAME_ANS_FRIEND_REQUEST_LIST, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}

	public class sGAME_NOT_FRIEND_REQUEST_KAKAO : AsyncSocketClass
	{
		/// <summary>
		/// The whole notification body is one friend record, created here and filled in place.
		/// </summary>
		public FRIEND_INFO_KAKAO	friendRequestInfo;

		public sGAME_NOT_FRIEND_REQUEST_KAKAO(AsyncSocketErrorEventHandler handler)
		{
			friendRequestInfo = new FRIEND_INFO_KAKAO();
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = 0;

			try
			{
				// Parsing starts at offset 0 because this notification has no ack/err header.
				friendRequestInfo.ParseByteStream(ref stream, ref offset);
			}
			catch(Exception except)
			{
				AsyncSocketErrorEventArgs err = new AsyncSocketErrorEventArgs((ushort)eSERVER_GAME_NOT.GAME_NOT_FRIEND_REQUEST_KAKAO, except.ToString(), except);

				ErrorOccured((AsyncSocketErrorEventArgs)err);
			}
		}
	}
}
