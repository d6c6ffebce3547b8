/*
 * Builds and reads the binary messages exchanged with a game server, as request classes paired
 * with answer and notice classes, each deriving from AsyncSocketClass and wiring the caller's
 * error handler into OnError when constructed. Requests fill a fresh 10240-byte buffer through
 * CONVERT_DATA writers that share one running offset, then pass the buffer, the offset as byte
 * count and the message number to CClient.Send. Answers and notices read an incoming buffer from
 * offset zero in a fixed field order, handing the same offset to nested structures so each
 * continues where the previous read stopped. Fixed-size arrays are allocated once in constructors
 * and refilled on every parse. Exceptions are never rethrown: each is wrapped in
 * AsyncSocketErrorEventArgs and passed to ErrorOccured, so callers learn of failure only through
 * their handler.
 */
using System;
using Interface;

namespace NetMessage
{
    // DAILY_EVENT_BUY (21322) Begin...
    public class sGAME_REQ_DAILY_EVENT_BUY : AsyncSocketClass
    {
        /// <summary>
        /// Subscribes the supplied handler to OnError, so ErrorOccured calls in this object reach
        /// the code that created it; each message class repeats this pattern.
        /// </summary>
        public sGAME_REQ_DAILY_EVENT_BUY(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }

        /// <summary>
        /// Sends message 21322 with no body: nothing is written, so the offset stays 0 and Send
        /// receives a length of 0 along with the zero-filled buffer.
        /// </summary>
        public void MakeByteStream(CClient client)
        {
            byte[] stream = new byte[10240];
            int iStreamOffSet = 0;
            Array.Clear(stream, 0, 10240);

            try
            {
                // A false return from Send is turned into an exception so that it takes the same
                // reporting path as a thrown error, tagged with the request number.
                if (!client.Send(20000, iStreamOffSet, 21322, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() carries the exception type, message and stack trace, and the
                // exception itself is passed along for handlers that need more detail.
                AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21322, ex.ToString(), ex);
                ErrorOccured(ev_args);
            }
        }
    }

    /// <summary>
    /// Answer to the daily event purchase, holding the fields read by ParseByteStream after each
    /// receive.
    /// </summary>
    public class sGAME_ANS_DAILY_EVENT_BUY : AsyncSocketClass
    {
        //응답 패킷 인자들
        public byte ack;
        public ushort err;
        public int remainStar;
        //응답 패킷 인자들 끝
    
        public sGAME_ANS_DAILY_EVENT_BUY(AsyncSocketErrorEventHandler handler)
        {
            OnError += handler;
        }
    
        /// <summary>
        /// Reads ack, then err, then remainStar, each read advancing iStreamOffSet; the order must
        /// match the incoming bytes, since nothing in the stream marks field boundaries.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            int iStreamOffSet = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
                CONVERT_DATA.StreamToInt(ref stream, ref iStreamOffSet, ref this.remainStar);

            }
            catch (Exception ex)
            {
                // Parse failures are reported under 22338 rather than the request's 21322, so a
                // handler can tell a failed send from a failed read of the answer.
                AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22338, ex.ToString(), ex);
                ErrorOccured(ev_args);
            }
        }

	}
    // DAILY_EVENT_BUY (21322) End...

	
	// DUPLICATE_LOGIN (23061) Begin... 
	public class sGAME_NOT_DUPLICATE : AsyncSocketClass, I_PARSE_STREAM
	{
        /// <summary>
        /// Raw value read by StreamToUInt; any byte order or address formatting is left to the
        /// caller.
        /// </summary>
        public uint ip;

		public sGAME_NOT_DUPLICATE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		/// <summary>
		/// Reads the single ip field from the start of the buffer; on failure it reports 23061, the
		/// number in this section's label.
		/// </summary>
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToUInt(ref stream, ref iStreamOffSet, ref this.ip);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(23061, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// DUPLICATE_LOGIN (23061) End...


	// JOIN_USER_LOUNGE (21012) Begin...
	public class sGAME_REQ_LOUNGE_ENTER : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Only field of the request; its single written value makes up the whole body.
		/// </summary>
		public byte	loungeNo;

		public sGAME_REQ_LOUNGE_ENTER(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		/// <summary>
		/// Writes the fields into the caller's buffer from offset 0 and returns how far the offset
		/// advanced, which is the body length. If a writer throws, the error is reported and the
		/// offset reached so far is still returned.
		/// </summary>
		public int MakeByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.ByteToStream(ref stream, ref iStreamOffSet, loungeNo);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21012, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
			return iStreamOffSet;
		}

		/// <summary>
		/// Wrapper that owns the buffer: it calls the overload above and uses its returned count as
		/// the length for Send, so only written bytes are sent.
		/// </summary>
		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
				iStreamOffSet = MakeByteStream(ref stream);
				if (!client.Send(20000, iStreamOffSet, 21012, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21012, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Answer to the lounge entry request; loungeNo follows ack and err.
	/// </summary>
	public class sGAME_ANS_LOUNGE_ENTER : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte	ack;
		public ushort	err;
		public byte	loungeNo;

		public sGAME_ANS_LOUNGE_ENTER(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				// ack and err come first here, as in every answer class in this file; notice
				// classes start straight with their payload.
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.loungeNo);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22012, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// JOIN_USER_LOUNGE (21012) End...


	// WAITROOMLIST (21021) Begin...
	public class sGAME_REQ_WAIT_CONVENTION_ROOM_LIST : AsyncSocketClass 
	{
		/// <summary>
		/// Request without fields; MakeByteStream sends message 21021 with a zero-length body.
		/// </summary>
		public sGAME_REQ_WAIT_CONVENTION_ROOM_LIST(AsyncSocketErrorEventHandler handler)
		
		{
			OnError += handler;
		}
		
		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
				if (!client.Send(20000, iStreamOffSet, 21021, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21021, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	public class sGAME_ANS_WAIT_CONVENTION_ROOM_LIST : AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;
		/// <summary>
		/// Fixed array of ten entries, filled in place by ParseByteStream.
		/// </summary>
		public WAIT_ROOM_INFO	[]waitRoomList;

		public sGAME_ANS_WAIT_CONVENTION_ROOM_LIST(AsyncSocketErrorEventHandler handler)
		{
			int i;
			// Entries are created here so parsing can call ParseByteStream on each slot without
			// null checks; the count of ten must match the parse loop below.
			waitRoomList = new WAIT_ROOM_INFO[10];
			for( i = 0; i < 10 ; i++)
			{
				waitRoomList[i] = new WAIT_ROOM_INFO();
			}
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int i;
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);

				// Always reads all ten entries, with no count in the stream to stop earlier, so
				// each entry's ParseByteStream advances the shared offset to where the next one
				// begins.
				for(i = 0; i < 10; i++)
				{
					waitRoomList[i].ParseByteStream(ref stream, ref iStreamOffSet);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22023, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// WAITROOMLIST (21021) End...


	// ROOM_CREATE (21022) Begin...
    public class sGAME_REQ_ROOM_CREATE : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Written first by MakeByteStream, then Round_index, then worldRankRoundId; reordering
		/// these fields or the writer calls changes the bytes sent.
		/// </summary>
		public ushort Tournament_index;
		public byte Round_index;
        public int worldRankRoundId;

		public sGAME_REQ_ROOM_CREATE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		/// <summary>
		/// Serializes the three fields in declaration order and returns the final offset, which
		/// MakeByteStream(CClient) uses as the body length.
		/// </summary>
		public int MakeByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.UShortToStream(ref stream, ref iStreamOffSet, Tournament_index);
				CONVERT_DATA.ByteToStream(ref stream, ref iStreamOffSet, Round_index);
                CONVERT_DATA.IntToStream(ref stream, ref iStreamOffSet, worldRankRoundId);
            }
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21022, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
			return iStreamOffSet;
		}

		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
				iStreamOffSet = MakeByteStream(ref stream);
				if (!client.Send(20000, iStreamOffSet, 21022, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21022, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	public class sGAME_ANS_ROOM_CREATE : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte	ack;
		public ushort	err;
		/// <summary>
		/// roomInfo and joinInfo are created once and overwritten by each parse, so any reference a
		/// caller keeps sees the values of the latest message.
		/// </summary>
		public ROOM_INFO	roomInfo;
		public JOIN_INFO	joinInfo;

		public sGAME_ANS_ROOM_CREATE(AsyncSocketErrorEventHandler handler)
		{
			roomInfo = new ROOM_INFO();
			joinInfo = new JOIN_INFO();

			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
				// Nested parsers receive the same offset by reference: roomInfo continues after
				// err, and joinInfo continues wherever roomInfo stopped.
				roomInfo.ParseByteStream(ref stream, ref iStreamOffSet);
				joinInfo.ParseByteStream(ref stream, ref iStreamOffSet);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22024, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// ROOM_CREATE (21022) End...


	// ROOM_SETTING (21029) Begin...
	public class sGAME_REQ_ROOM_SETTING : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Single field sent for message 21029.
		/// </summary>
		public ushort Tournament_index;

		public sGAME_REQ_ROOM_SETTING(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public int MakeByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.UShortToStream(ref stream, ref iStreamOffSet, Tournament_index);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21029, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
			return iStreamOffSet;
		}

		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
				iStreamOffSet = MakeByteStream(ref stream);
				if (!client.Send(20000, iStreamOffSet, 21029, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21029, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Answer to the room setting request, carrying only ack and err.
	/// </summary>
	public class sGAME_ANS_ROOM_SETTING : AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;

		public sGAME_ANS_ROOM_SETTING(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22032, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Notice carrying the room settings, read without a leading ack or err.
	/// </summary>
	public class sGAME_NOT_ROOM_SETTING : AsyncSocketClass, I_PARSE_STREAM
	{
		public ushort	Tournament_index;
		public byte 	courseIndex;
		public byte 	maxJoinCount;
		/// <summary>
		/// Read as signed, unlike the neighbouring byte fields, so negative values survive the
		/// parse.
		/// </summary>
		public sbyte	startHoleIndex;
		public byte 	holeCount;
		public byte 	limitTime;
		public byte 	maxPar;
		public byte 	teePosition;
		public DBTIMESTAMP	roomCreatTime;

		public sGAME_NOT_ROOM_SETTING(AsyncSocketErrorEventHandler handler)
		{
			// Created up front because ParseByteStream calls roomCreatTime.ParseByteStream
			// directly; without it the parse would throw and report 23016.
			roomCreatTime = new DBTIMESTAMP();
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.Tournament_index);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.courseIndex);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.maxJoinCount);
				CONVERT_DATA.StreamToSByte(ref stream, ref iStreamOffSet, ref this.startHoleIndex);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.holeCount);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.limitTime);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.maxPar);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.teePosition);
				// The timestamp is the last part of the notice and continues from the offset left
				// after teePosition.
				roomCreatTime.ParseByteStream(ref stream, ref iStreamOffSet);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(23016, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// ROOM_SETTING (21029) End...


	// ROOM_JOIN (21023) Begin...
	public class sGAME_REQ_ROOM_JOIN : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Signed short written by ShortToStream as the only body field.
		/// </summary>
		public short roomIndex;
		public sGAME_REQ_ROOM_JOIN(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public int MakeByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.ShortToStream(ref stream, ref iStreamOffSet, roomIndex);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21023, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
			return iStreamOffSet;
		}

		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
				iStreamOffSet = MakeByteStream(ref stream);
				if (!client.Send(20000, iStreamOffSet, 21023, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21023, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Same layout as the room creation answer: ack, err, roomInfo, joinInfo.
	/// </summary>
	public class sGAME_ANS_ROOM_JOIN : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte ack;
		public ushort err;
		public ROOM_INFO	roomInfo;
		public JOIN_INFO	joinInfo;

		public sGAME_ANS_ROOM_JOIN(AsyncSocketErrorEventHandler handler)
		{
			roomInfo = new ROOM_INFO();
			joinInfo = new JOIN_INFO();
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
				roomInfo.ParseByteStream(ref stream, ref iStreamOffSet);
				joinInfo.ParseByteStream(ref stream, ref iStreamOffSet);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22025, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

    /// <summary>
    /// Notice sent for a joining player: one JOIN_INFO followed by an int.
    /// </summary>
    public class sGAME_NOT_ROOM_JOIN : AsyncSocketClass, I_PARSE_STREAM
    {
        public JOIN_INFO joinInfo;
        public int currentWinningStreak;

        public sGAME_NOT_ROOM_JOIN(AsyncSocketErrorEventHandler handler)
        {
            joinInfo = new JOIN_INFO();
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {
            int iStreamOffSet = 0;
            try
            {
                joinInfo.ParseByteStream(ref stream, ref iStreamOffSet);
                // Read after joinInfo, so it depends on JOIN_INFO.ParseByteStream consuming
                // exactly its own bytes.
                CONVERT_DATA.StreamToInt(ref stream, ref iStreamOffSet, ref this.currentWinningStreak);
            }
            catch (Exception ex)
            {
                AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(23010, ex.ToString(), ex);
                ErrorOccured(ev_args);
            }
        }
    }
	// ROOM_JOIN (21023) End...


	// CONNECTING_FRIENDS_LIST (21330) Begin...
	public class sGAME_REQ_CONNECTING_FRIENDS_LIST : AsyncSocketClass
	{
		/// <summary>
		/// Request without fields; it sends message 21330 with a zero-length body.
		/// </summary>
		public sGAME_REQ_CONNECTING_FRIENDS_LIST(AsyncSocketErrorEventHandler handler)

		{
			OnError += handler;
		}

		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
                if (!client.Send(20000, iStreamOffSet, 21330, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
                AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21330, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	public class sGAME_ANS_CONNECTING_FRIENDS_LIST : AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;
		/// <summary>
		/// Read from the stream but not used to limit the loop below; the caller must use it to
		/// know how many of the 99 entries are meaningful.
		/// </summary>
		public ushort connectingFriendsCnt;
		public CONNECTING_FRIEND_INFO[] connectingFriendsInfo;

		public sGAME_ANS_CONNECTING_FRIENDS_LIST(AsyncSocketErrorEventHandler handler)
		{
			int i;
			// Ninety-nine entries are preallocated to match the fixed count read in
			// ParseByteStream.
			connectingFriendsInfo = new CONNECTING_FRIEND_INFO[99];
			for( i = 0; i < 99 ; i++)
			{
				connectingFriendsInfo[i] = new CONNECTING_FRIEND_INFO();
			}
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int i;
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.connectingFriendsCnt);

				// Reads all 99 slots every time, whatever connectingFriendsCnt says; for a count
				// of 3, slots 3 to 98 are still read from the stream.
				for(i = 0; i < 99; i++)
				{
					connectingFriendsInfo[i].ParseByteStream(ref stream, ref iStreamOffSet);
				}
			}
			catch (Exception ex)
			{
                AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22346, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// CONNECTING_FRIENDS_LIST (21330) End...


	// ROOM_INVITE (21025) Begin...
	public class sGAME_REQ_ROOM_INVITE : AsyncSocketClass
	{
		/// <summary>
		/// Fixed 18-character buffer; the caller fills it before MakeByteStream, and characters
		/// left unset stay zero.
		/// </summary>
		public char[] loginId;

		public sGAME_REQ_ROOM_INVITE(AsyncSocketErrorEventHandler handler)
		{
			loginId = new char[18];
			// Clears the id so any positions past a shorter name are zero when written.
			Array.Clear(loginId, 0, 18);
			OnError += handler;
		}

		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
				// Writes exactly 18 characters whatever the content, so the body length comes from
				// this one call; how characters become bytes is decided by CharToStream.
				CONVERT_DATA.CharToStream(ref stream, ref iStreamOffSet, loginId, 18);
				if (!client.Send(20000, iStreamOffSet, 21025, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21025, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Answer to the invite request, carrying only ack and err.
	/// </summary>
	public class sGAME_ANS_ROOM_INVITE : AsyncSocketClass
	{
		public byte ack;
		public ushort err;

		public sGAME_ANS_ROOM_INVITE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22028, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Notice received by an invited player: room, channel, tournament and an 18-character inviter
	/// name.
	/// </summary>
	public class sGAME_NOT_ROOM_INVITE : AsyncSocketClass, I_PARSE_STREAM
	{
		public ushort roomIndex;
		public sbyte channelIndex;
		public int	Tournament_Index;
		public char	[]invitor;

		public sGAME_NOT_ROOM_INVITE(AsyncSocketErrorEventHandler handler)
		{
			// Preallocated so StreamToChar can fill it through the ref parameter.
			invitor = new char[18];
			Array.Clear(invitor, 0, 18);
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.roomIndex);
				CONVERT_DATA.StreamToSByte(ref stream, ref iStreamOffSet, ref this.channelIndex);
				CONVERT_DATA.StreamToInt(ref stream, ref iStreamOffSet, ref this.Tournament_Index);
				// Reads a fixed 18 characters after the int, matching the length the invite
				// request writes for loginId.
				CONVERT_DATA.StreamToChar(ref stream, ref iStreamOffSet, ref this.invitor, 18);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(23011, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// ROOM_INVITE (21025) End...

	// USER_CHANNEL_MOVE (21009) Begin...
	public class sGAME_REQ_CHANNEL_MOVE : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Only body field of the channel move request.
		/// </summary>
		public byte	channelNo;

		public sGAME_REQ_CHANNEL_MOVE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public int MakeByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.ByteToStream(ref stream, ref iStreamOffSet, channelNo);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21009, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
			return iStreamOffSet;
		}

		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
				iStreamOffSet = MakeByteStream(ref stream);
				if (!client.Send(20000, iStreamOffSet, 21009, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21009, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Answer to a channel move; IP and port follow channelNo.
	/// </summary>
	public class sGAME_ANS_CHANNEL_MOVE : AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;
		public byte	channelNo;
		public uint IP;
		public ushort port;

		public sGAME_ANS_CHANNEL_MOVE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.channelNo);
				// IP and port are read as raw unsigned numbers; any conversion into an endpoint is
				// left to the caller.
				CONVERT_DATA.StreamToUInt(ref stream, ref iStreamOffSet, ref this.IP);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.port);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22009, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// USER_CHANNEL_MOVE (21009) End...


	// ROOM_WAITPLAYERJOIN (22090) Begin...
	public class sGAME_ANS_ROOM_WAITPLAYERJOIN : AsyncSocketClass
	{
		/// <summary>
		/// Large answer whose layout is fixed: scalar fields, nested structures and four arrays of
		/// set lengths, read in declaration order.
		/// </summary>
		public byte	ack;
		public ushort	err;
		public ROOM_INFO	roomInfo;
		public byte	startPlayerCount;
		public byte	holeStartPlayableCharCount;
		public byte	startHoleIndex;
		public byte	holeArrayIndex;
		public byte	envTimeZone;
		public sbyte	envTemperature;
		public sbyte	envHumidity;
		public short	envWindPower;
		public short	envWindDirection;
		public byte 	envHolecupIndex;
		public WAITPLAYERJOIN_INFO	waitplayerJoinInfo;
		public short myStartHoleIdx;
		/// <summary>
		/// Read from the stream but not used to size the joinInfo loop, which always reads ten
		/// entries.
		/// </summary>
		public byte	playerCount;
		public JOIN_INFO	[]joinInfo;
		public int	turnUniqueId;
		public byte	roomState;
		public uint currHolePlaytime;
		public GAMEHISTORY_INFO	[]gameHistory;
		public int[] currentWinningStreaks;
		public EXPENDETCINFINITEITEM	[]etcInfiniteItem;

		/// <summary>
		/// Allocates every nested object and array slot so ParseByteStream can fill them in place:
		/// ten join entries, ten history entries, ten ints and fourteen item entries.
		/// </summary>
		public sGAME_ANS_ROOM_WAITPLAYERJOIN(AsyncSocketErrorEventHandler handler)
		{
			int i;	
			roomInfo = new ROOM_INFO();
			waitplayerJoinInfo = new WAITPLAYERJOIN_INFO();
			joinInfo = new JOIN_INFO[10];	
			for( i = 0; i < 10; i++)
			{
				joinInfo[i] = new JOIN_INFO();
			}	
			gameHistory = new GAMEHISTORY_INFO[10];	
			for( i = 0; i < 10; i++)
			{
				gameHistory[i] = new GAMEHISTORY_INFO();
			}

            currentWinningStreaks = new int[10];
            // Zeroes the streak array; a new int array is already zero-filled, so values before
            // the first parse read as 0.
            Array.Clear(currentWinningStreaks, 0, 10);

			etcInfiniteItem = new EXPENDETCINFINITEITEM[14];	
			for( i = 0; i < 14; i++)
			{
				etcInfiniteItem[i] = new EXPENDETCINFINITEITEM();
			}
			OnError += handler;
		}
		
		/// <summary>
		/// Reads scalar fields, then waitplayerJoinInfo, then four fixed loops in order. Every step
		/// continues from the previous offset, so an error in any nested parser shifts all later
		/// reads; the catch reports 22090 and fields already read keep their new values.
		/// </summary>
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				int i;
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
				roomInfo.ParseByteStream(ref stream, ref iStreamOffSet);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.startPlayerCount);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.holeStartPlayableCharCount);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.startHoleIndex);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.holeArrayIndex);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.envTimeZone);
				CONVERT_DATA.StreamToSByte(ref stream, ref iStreamOffSet, ref this.envTemperature);
				CONVERT_DATA.StreamToSByte(ref stream, ref iStreamOffSet, ref this.envHumidity);
				CONVERT_DATA.StreamToShort(ref stream, ref iStreamOffSet, ref this.envWindPower);
				CONVERT_DATA.StreamToShort(ref stream, ref iStreamOffSet, ref this.envWindDirection);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.envHolecupIndex);
				waitplayerJoinInfo.ParseByteStream(ref stream, ref iStreamOffSet);
				CONVERT_DATA.StreamToShort(ref stream, ref iStreamOffSet, ref this.myStartHoleIdx);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.playerCount);
				// Reads all ten slots whatever playerCount holds.
				for( i = 0; i < 10; i++)
				{
					joinInfo[i].ParseByteStream(ref stream, ref iStreamOffSet);
				}
				CONVERT_DATA.StreamToInt(ref stream, ref iStreamOffSet, ref this.turnUniqueId);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.roomState);
				CONVERT_DATA.StreamToUInt(ref stream, ref iStreamOffSet, ref this.currHolePlaytime);
				for( i = 0; i < 10; i++)
				{
					gameHistory[i].ParseByteStream(ref stream, ref iStreamOffSet);
				}
                for (i = 0; i < 10; i++)
                {
                    // Passing the array element by ref lets StreamToInt write straight into
                    // currentWinningStreaks.
                    CONVERT_DATA.StreamToInt(ref stream, ref iStreamOffSet, ref this.currentWinningStreaks[i]);
                }
				// Fourteen item entries close the message, matching the array size set in the
				// constructor.
				for( i = 0; i < 14; i++)
				{
					etcInfiniteItem[i].ParseByteStream(ref stream, ref iStreamOffSet);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22090, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	// ROOM_WAITPLAYERJOIN (22090) End...


	// NOT_ROOM_WAITPLAYERJOIN (23079) Begin...
	public class sGAME_NOT_ROOM_WAITPLAYERJOIN : AsyncSocketClass
	{
		/// <summary>
		/// Single join entry, preallocated and overwritten on every parse.
		/// </summary>
		public JOIN_INFO	joinInfo;

		public sGAME_NOT_ROOM_WAITPLAYERJOIN(AsyncSocketErrorEventHandler handler)
		{
			joinInfo = new JOIN_INFO();
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				joinInfo.ParseByteStream(ref stream, ref iStreamOffSet);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(23079, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// NOT_ROOM_WAITPLAYERJOIN (23079) End...


	// ROOM_START (21031) Begin...
	public class sGAME_REQ_ROOM_START : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Request without fields for message 21031.
		/// </summary>
		public sGAME_REQ_ROOM_START(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		/// <summary>
		/// Writes nothing and returns a length of 0.
		/// </summary>
		public int MakeByteStream(ref byte[] stream)
		{
			return 0;
		}

		/// <summary>
		/// Does not call the overload above; it sends a zero-length body directly, which produces
		/// the same length the overload would return.
		/// </summary>
		public void MakeByteStream (CClient client)
		{
			byte[] stream = new byte[10240];
			int iStreamOffSet = 0;
			Array.Clear(stream, 0, 10240);
			try				
			{
				if (!client.Send(20000, iStreamOffSet, 21031, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(21031, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Answer to the start request, carrying only ack and err.
	/// </summary>
	public class sGAME_ANS_ROOM_START : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte ack;
		public ushort err;

		public sGAME_ANS_ROOM_START(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref iStreamOffSet, ref this.err);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(22034, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}

	/// <summary>
	/// Notice with a single int gameKey.
	/// </summary>
	public class sGAME_NOT_ROOM_START : AsyncSocketClass, I_PARSE_STREAM
	{
		public int	gameKey;

		public sGAME_NOT_ROOM_START(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				// The whole notice is one int read from offset 0; on failure gameKey keeps its
				// previous value and 23018 is reported.
				CONVERT_DATA.StreamToInt(ref stream, ref iStreamOffSet, ref this.gameKey);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(23018, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}
	// ROOM_START (21031) End...

	// NOT_GAME_PVP_CHOICE_START (23019) Begin...
	public class sGAME_NOT_GAME_PVP_CHOICE_START : AsyncSocketClass, I_PARSE_STREAM
	{
		/// <summary>
		/// Three bytes read in order: nextPvpRound, pvpRoundResult and lastChance.
		/// </summary>
		public byte nextPvpRound;
		public byte pvpRoundResult;
		public byte lastChance;

		public sGAME_NOT_GAME_PVP_CHOICE_START(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		/// <summary>
		/// Reads the three bytes in declaration order from the start of the buffer; any failure is
		/// reported under 23019, the number in this section's label.
		/// </summary>
		public void ParseByteStream(ref byte[] stream)
		{
			int iStreamOffSet = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.nextPvpRound);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.pvpRoundResult);
				CONVERT_DATA.StreamToByte(ref stream, ref iStreamOffSet, ref this.lastChance);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ev_args = new AsyncSocketErrorEventArgs(23019, ex.ToString(), ex);
				ErrorOccured(ev_args);
			}
		}
	}	
	// NOT_GAME_PVP_CHOICE_START (23019) End...
}
