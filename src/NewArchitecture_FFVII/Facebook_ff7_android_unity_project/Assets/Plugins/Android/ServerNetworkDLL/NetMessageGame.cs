/*
 * Builds outgoing requests and reads incoming answers for the game server. Topics covered are
 * guild membership, emblems, notices, message boards, mission rewards, a balloon event, friend
 * guild info, last week's world-rank winners, a limited in-app purchase type and item skill-up.
 * Each request object holds caller-set fields, and MakeByteStream writes them in a fixed order
 * into a fresh buffer that goes to CClient.Send under the game-server type and a request id. Each
 * answer object takes a received byte array in ParseByteStream and reads its fields in wire order
 * with one cursor shared by every converter and nested structure. Neither direction lets an
 * exception escape: failures, including a refused send, become AsyncSocketErrorEventArgs tagged
 * with the message id and go to ErrorOccured. The field order inside each method is the wire
 * layout, so it must match the server exactly.
 */
using System;
using System.Timers;
using Interface;

#pragma warning disable 0219
#pragma warning disable 0414

namespace NetMessage
{
	/// <summary>
	/// Answer holding the ack and err status, then a 32-bit guild id and a 64-bit hub id.
	/// </summary>
	public class sGAME_ANS_GUILD_KICKOUT : AsyncSocketClass	// 22405
	{
		public sGAME_ANS_GUILD_KICKOUT(AsyncSocketErrorEventHandler handler)
		{
			// Each constructor adds the caller's handler to this instance's OnError, the event of
			// the same base class that owns ErrorOccured, which the catch blocks below call.
			OnError += handler;
		}

		/// <summary>
		/// ack is read first and err second in every answer class in this namespace, so these two
		/// always lead an answer's layout.
		/// </summary>
		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  Int64 hubUniqueId;

		/// <summary>
		/// Reads the four fields from offset 0 in declaration order. If each converter moves the
		/// cursor by its type's size (1, 2, 4 and 8 bytes), they sit at offsets 0, 1, 3 and 7, and
		/// the answer ends at byte 15.
		/// </summary>
		public void ParseByteStream(ref byte[] stream)
		{ 
			// The cursor goes by ref into every converter, so each read starts exactly where the
			// previous one stopped; reordering two reads shifts every later field.
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				CONVERT_DATA.StreamToLong(ref stream, ref i, ref hubUniqueId);
			}
			catch(Exception e)
			{
				// Any exception from a read ends up here, for example from a stream too short for
				// the layout. Fields after the failing read are not taken from this stream and
				// keep their earlier values. The args carry the answer id, the exception text and
				// the exception itself.
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_KICKOUT,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request for a guild's emblem list; the body is only guildUniqueId.
	/// </summary>
	public class sGAME_REQ_GUILD_EMBLEM_LIST : AsyncSocketClass		// 21397
	{
		public sGAME_REQ_GUILD_EMBLEM_LIST(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;

		/// <summary>
		/// Serializes the fields into a local buffer and sends it, so the same object can be filled
		/// and sent again without leftover state between calls.
		/// </summary>
		public void MakeByteStream(CClient client)
		{
			// The buffer is sized to the largest packet allowed, whatever the request actually
			// writes; only the first i bytes are passed on as payload.
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			// Every byte past the written length stays zero.
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// After this write, i is the byte count of the body, and Send receives it as the
				// length.
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				// A false return from Send is raised as an exception so that a refused send and a
				// converter failure share the same catch and error report.
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_EMBLEM_LIST, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				// Request failures are tagged with the request id (eSERVER_GAME_REQ), not the
				// answer id, so a handler can tell a send failure from a parse failure.
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_EMBLEM_LIST,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer carrying status, the guild id and the emblem data as a fixed-size signed byte array.
	/// </summary>
	public class sGAME_ANS_GUILD_EMBLEM_LIST : AsyncSocketClass		// 22412
	{
		public sGAME_ANS_GUILD_EMBLEM_LIST(AsyncSocketErrorEventHandler handler)
		{
			// emblemList is allocated here because ParseByteStream fills it by ref with a fixed
			// count instead of sizing it from the stream.
			emblemList = new sbyte[(int)SIZE_DEFINE.MAX_GUILD_EMBLEM_BINARY_SIZE];
			Array.Clear(emblemList, 0, (int)SIZE_DEFINE.MAX_GUILD_EMBLEM_BINARY_SIZE);
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		/// <summary>
		/// Always MAX_GUILD_EMBLEM_BINARY_SIZE long after construction.
		/// </summary>
		public  sbyte[] emblemList;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				// No length is read before the emblem data; the converter is given the constant
				// MAX_GUILD_EMBLEM_BINARY_SIZE as its count, so the server must send that many
				// bytes every time.
				CONVERT_DATA.StreamToMultiSByte(ref stream, ref i, ref emblemList, (int)SIZE_DEFINE.MAX_GUILD_EMBLEM_BINARY_SIZE);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_EMBLEM_LIST,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request to change a guild's emblem: guild id, then a 16-bit emblem id.
	/// </summary>
	public class sGAME_REQ_GUILD_EMBLEM_CHANGE : AsyncSocketClass		// 21391
	{
		public sGAME_REQ_GUILD_EMBLEM_CHANGE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;
		public  UInt16 emblemId;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// The int comes first and the ushort second; with 4- and 2-byte writes, i ends at
				// 6 and that is the length sent.
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				CONVERT_DATA.UShortToStream(ref stream, ref i, emblemId);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_EMBLEM_CHANGE, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_EMBLEM_CHANGE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer echoing the guild id and emblem id after the status pair, in the same order the
	/// request wrote them.
	/// </summary>
	public class sGAME_ANS_GUILD_EMBLEM_CHANGE : AsyncSocketClass		// 22406
	{
		public sGAME_ANS_GUILD_EMBLEM_CHANGE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  UInt16 emblemId;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				// emblemId is the last field; any bytes after it are not read.
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref emblemId);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_EMBLEM_CHANGE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Balloon event info request with no body fields.
	/// </summary>
	public class sGAME_REQ_EVENT_BALLOON_INFO : AsyncSocketClass		// 21398
	{
		public sGAME_REQ_EVENT_BALLOON_INFO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// Nothing is written, so i is still 0: Send gets a zero length and the cleared
				// buffer, and the request id alone identifies the message.
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_EVENT_BALLOON_INFO, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_EVENT_BALLOON_INFO,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer holding the status pair and a single timestamp.
	/// </summary>
	public class sGAME_ANS_EVENT_BALLOON_INFO : AsyncSocketClass		// 22413
	{
		public sGAME_ANS_EVENT_BALLOON_INFO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
			// recvDate must exist before parsing because ParseByteStream calls into the existing
			// object rather than assigning a new one.
			recvDate = new DBTIMESTAMP();
		}

		public  byte ack;
		public  UInt16 err;
		public  DBTIMESTAMP recvDate;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				// The timestamp parses its own fields from the same stream and moves the shared
				// cursor past them.
				recvDate.ParseByteStream(ref stream, ref i);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_EVENT_BALLOON_INFO,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Balloon event reward request; like the info request, it sends an empty body.
	/// </summary>
	public class sGAME_REQ_EVENT_BALLOON_REWARD : AsyncSocketClass		// 21399
	{
		public sGAME_REQ_EVENT_BALLOON_REWARD(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		/// <summary>
		/// i stays 0, so the send carries only the request id.
		/// </summary>
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_EVENT_BALLOON_REWARD, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_EVENT_BALLOON_REWARD,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Same layout as the balloon info answer (ack, err, timestamp); only the answer id used in
	/// error reports differs.
	/// </summary>
	public class sGAME_ANS_EVENT_BALLOON_REWARD : AsyncSocketClass		// 22414
	{
		public sGAME_ANS_EVENT_BALLOON_REWARD(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
			recvDate = new DBTIMESTAMP();
		}

		public  byte ack;
		public  UInt16 err;
		public  DBTIMESTAMP recvDate;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				// The timestamp is the final field, so the cursor position after it is not used
				// further.
				recvDate.ParseByteStream(ref stream, ref i);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_EVENT_BALLOON_REWARD,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request to claim a guild mission reward, identified only by guildUniqueId.
	/// </summary>
	public class sGAME_REQ_GUILD_MISSION_REWARD : AsyncSocketClass		// 21403
	{
		public sGAME_REQ_GUILD_MISSION_REWARD(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// This 4-byte int is the whole body.
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MISSION_REWARD, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MISSION_REWARD,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer holding the status pair, the guild id and one byte for the received mission reward.
	/// </summary>
	public class sGAME_ANS_GUILD_MISSION_REWARD : AsyncSocketClass		// 22418
	{
		public sGAME_ANS_GUILD_MISSION_REWARD(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  byte recvMissionReward;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				// A single byte, read last, after the 4-byte guild id.
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref recvMissionReward);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MISSION_REWARD,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request to appoint a guild manager: the 32-bit guild id, then the 64-bit hub id of the
	/// member.
	/// </summary>
	public class sGAME_REQ_GUILD_MANAGER_APPOINT : AsyncSocketClass		// 21404
	{
		public sGAME_REQ_GUILD_MANAGER_APPOINT(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;
		public  Int64 hubUniqueId;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// Guild id first, hub id second; with 4- and 8-byte writes the body length i comes
				// to 12.
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				CONVERT_DATA.LongToStream(ref stream, ref i, hubUniqueId);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MANAGER_APPOINT, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MANAGER_APPOINT,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer echoing the guild id and hub id after the status pair, in request order.
	/// </summary>
	public class sGAME_ANS_GUILD_MANAGER_APPOINT : AsyncSocketClass		// 22419
	{
		public sGAME_ANS_GUILD_MANAGER_APPOINT(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  Int64 hubUniqueId;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				// The 64-bit hub id is the last field read.
				CONVERT_DATA.StreamToLong(ref stream, ref i, ref hubUniqueId);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MANAGER_APPOINT,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Same body layout as the appoint request (int guild id, long hub id); only the request id
	/// passed to Send tells the two apart.
	/// </summary>
	public class sGAME_REQ_GUILD_MANAGER_DEMOTE : AsyncSocketClass		// 21405
	{
		public sGAME_REQ_GUILD_MANAGER_DEMOTE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;
		public  Int64 hubUniqueId;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				// Swapping this write with the one above would send the hub id where the server
				// expects the guild id.
				CONVERT_DATA.LongToStream(ref stream, ref i, hubUniqueId);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MANAGER_DEMOTE, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MANAGER_DEMOTE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Same layout as the appoint answer; reports use the demote answer id.
	/// </summary>
	public class sGAME_ANS_GUILD_MANAGER_DEMOTE : AsyncSocketClass		// 22420
	{
		public sGAME_ANS_GUILD_MANAGER_DEMOTE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  Int64 hubUniqueId;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				CONVERT_DATA.StreamToLong(ref stream, ref i, ref hubUniqueId);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MANAGER_DEMOTE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request for a friend's guild info; the body is the friend's 64-bit id alone.
	/// </summary>
	public class sGAME_REQ_FRIEND_GUILD_INFO : AsyncSocketClass		// 21406
	{
		public sGAME_REQ_FRIEND_GUILD_INFO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int64 friendUId;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// The 8-byte friendUId is the whole body.
				CONVERT_DATA.LongToStream(ref stream, ref i, friendUId);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_GUILD_INFO, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FRIEND_GUILD_INFO,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer with the status pair, the friend id and a nested guild info structure.
	/// </summary>
	public class sGAME_ANS_FRIEND_GUILD_INFO : AsyncSocketClass		// 22421
	{
		public sGAME_ANS_FRIEND_GUILD_INFO(AsyncSocketErrorEventHandler handler)
		{
			// guildInfo is created up front because ParseByteStream fills the existing instance in
			// place.
			guildInfo = new FRIENDGUILDINFO();
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int64 friendUId;
		public  FRIENDGUILDINFO guildInfo;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToLong(ref stream, ref i, ref friendUId);
				// The nested structure reads its own fields from the shared cursor, starting right
				// after friendUId.
				guildInfo.ParseByteStream(ref stream, ref i);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_GUILD_INFO,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request for last week's world-rank winners; empty body.
	/// </summary>
	public class sGAME_REQ_WORLDRANK_LAST_WEEK_WINNER : AsyncSocketClass		// 21407
	{
		public sGAME_REQ_WORLDRANK_LAST_WEEK_WINNER(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// Zero-length send; only the request id carries meaning.
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_WORLDRANK_LAST_WEEK_WINNER, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_WORLDRANK_LAST_WEEK_WINNER,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer with the status pair followed by a fixed-size array of rank entries.
	/// </summary>
	public class sGAME_ANS_WORLDRANK_LAST_WEEK_WINNER : AsyncSocketClass		// 22422
	{
		public sGAME_ANS_WORLDRANK_LAST_WEEK_WINNER(AsyncSocketErrorEventHandler handler)
		{
			// Each slot is constructed here, since the parse loop calls ParseByteStream on every
			// element and a null slot would throw into the catch.
			worldRankLastWeekWinner = new WORLDRANK_RANK[(int)SIZE_DEFINE.MAX_WORLDRANK_LAST_WEEK_WINNER_COUNT];
			for(int i=0; i<(int)SIZE_DEFINE.MAX_WORLDRANK_LAST_WEEK_WINNER_COUNT; i++)
				worldRankLastWeekWinner[i] = new WORLDRANK_RANK();
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  WORLDRANK_RANK[] worldRankLastWeekWinner;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				// Always reads MAX_WORLDRANK_LAST_WEEK_WINNER_COUNT entries, since no count comes
				// from the stream. If one entry throws, the loop stops there and the later entries
				// keep their previous contents.
				for(int tempCnt1=0; tempCnt1<(int)SIZE_DEFINE.MAX_WORLDRANK_LAST_WEEK_WINNER_COUNT; tempCnt1++)
					worldRankLastWeekWinner[tempCnt1].ParseByteStream(ref stream, ref i);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_WORLDRANK_LAST_WEEK_WINNER,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request for a guild's notice, keyed by guildUniqueId.
	/// </summary>
	public class sGAME_REQ_GUILD_NOTICE_INFO : AsyncSocketClass		// 21408
	{
		public sGAME_REQ_GUILD_NOTICE_INFO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// The 4-byte guild id is the whole body.
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_NOTICE_INFO, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_NOTICE_INFO,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer with the status pair, the guild id and a nested notice structure.
	/// </summary>
	public class sGAME_ANS_GUILD_NOTICE_INFO : AsyncSocketClass		// 22423
	{
		public sGAME_ANS_GUILD_NOTICE_INFO(AsyncSocketErrorEventHandler handler)
		{
			// guildNotice is created here so ParseByteStream can fill it in place.
			guildNotice = new GUILD_NOTICE();
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  GUILD_NOTICE guildNotice;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				// The notice parses itself from the shared cursor right after the guild id.
				guildNotice.ParseByteStream(ref stream, ref i);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_NOTICE_INFO,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request to replace a guild's notice: guild id, then the notice text as characters.
	/// </summary>
	public class sGAME_REQ_GUILD_NOTICE_UPDATE : AsyncSocketClass		// 21409
	{
		public sGAME_REQ_GUILD_NOTICE_UPDATE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;
		/// <summary>
		/// noticeText has no default value, so the caller must assign it before calling
		/// MakeByteStream.
		/// </summary>
		public  char[] noticeText;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				// The size passed is the constant MAX_GUILD_NOTICE_SIZE, not noticeText.Length, so
				// the text field always occupies the same slot after the guild id.
				CONVERT_DATA.CharToStream(ref stream, ref i, noticeText, (int)SIZE_DEFINE.MAX_GUILD_NOTICE_SIZE);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_NOTICE_UPDATE, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_NOTICE_UPDATE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Same layout as the notice info answer (status, guild id, notice); it differs only in the
	/// answer id used for error reports.
	/// </summary>
	public class sGAME_ANS_GUILD_NOTICE_UPDATE : AsyncSocketClass		// 22424
	{
		public sGAME_ANS_GUILD_NOTICE_UPDATE(AsyncSocketErrorEventHandler handler)
		{
			guildNotice = new GUILD_NOTICE();
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  GUILD_NOTICE guildNotice;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				// The parsed notice overwrites guildNotice in place, so a caller holding that
				// reference sees the new contents.
				guildNotice.ParseByteStream(ref stream, ref i);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_NOTICE_UPDATE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request for a page of guild messages: guild id, then a 64-bit message id.
	/// </summary>
	public class sGAME_REQ_GUILD_MESSAGE_INFO : AsyncSocketClass		// 21410
	{
		public sGAME_REQ_GUILD_MESSAGE_INFO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;
		public  Int64 messageId;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				// With 4- and 8-byte writes the body is 12 bytes, the guild id coming first.
				CONVERT_DATA.LongToStream(ref stream, ref i, messageId);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MESSAGE_INFO, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MESSAGE_INFO,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer with the status pair, the guild id, a total message count and a fixed-size page of
	/// message entries.
	/// </summary>
	public class sGAME_ANS_GUILD_MESSAGE_INFO : AsyncSocketClass		// 22425
	{
		public sGAME_ANS_GUILD_MESSAGE_INFO(AsyncSocketErrorEventHandler handler)
		{
			// Every page slot is constructed up front, since the parse loop calls into each
			// element.
			guildMessage = new GUILD_MESSAGE[(int)SIZE_DEFINE.MAX_GUILD_MESSAGE_PAGE_COUNT];
			for(int i=0; i<(int)SIZE_DEFINE.MAX_GUILD_MESSAGE_PAGE_COUNT; i++)
				guildMessage[i] = new GUILD_MESSAGE();
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  Int32 totalMessageCount;
		public  GUILD_MESSAGE[] guildMessage;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				// totalMessageCount is read but not used to limit the loop below.
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref totalMessageCount);
				// Always parses MAX_GUILD_MESSAGE_PAGE_COUNT entries whatever the total. If an
				// entry throws, later entries are left as they were.
				for(int tempCnt1=0; tempCnt1<(int)SIZE_DEFINE.MAX_GUILD_MESSAGE_PAGE_COUNT; tempCnt1++)
					guildMessage[tempCnt1].ParseByteStream(ref stream, ref i);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MESSAGE_INFO,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request to post a guild message: guild id, then the message text as characters.
	/// </summary>
	public class sGAME_REQ_GUILD_MESSAGE_UPDATE : AsyncSocketClass		// 21411
	{
		public sGAME_REQ_GUILD_MESSAGE_UPDATE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;
		/// <summary>
		/// messageText has no default value, so the caller assigns it before MakeByteStream.
		/// </summary>
		public  char[] messageText;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				// The constant MAX_GUILD_MESSAGE_TEXT_SIZE is passed as the size, not the array's
				// length.
				CONVERT_DATA.CharToStream(ref stream, ref i, messageText, (int)SIZE_DEFINE.MAX_GUILD_MESSAGE_TEXT_SIZE);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MESSAGE_UPDATE, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MESSAGE_UPDATE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Shortest answer here: only the ack and err status, with no ids echoed back.
	/// </summary>
	public class sGAME_ANS_GUILD_MESSAGE_UPDATE : AsyncSocketClass		// 22426
	{
		public sGAME_ANS_GUILD_MESSAGE_UPDATE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				// Nothing is read after err; any further bytes in the stream are ignored.
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MESSAGE_UPDATE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request to delete a guild message: guild id, then the 64-bit message id, the same layout as
	/// the message info request.
	/// </summary>
	public class sGAME_REQ_GUILD_MESSAGE_DELETE : AsyncSocketClass		// 21412
	{
		public sGAME_REQ_GUILD_MESSAGE_DELETE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  Int32 guildUniqueId;
		public  Int64 messageId;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				CONVERT_DATA.IntToStream(ref stream, ref i, guildUniqueId);
				// Only the request id passed to Send distinguishes this body from the message info
				// request.
				CONVERT_DATA.LongToStream(ref stream, ref i, messageId);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MESSAGE_DELETE, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GUILD_MESSAGE_DELETE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer echoing the guild id and message id after the status pair.
	/// </summary>
	public class sGAME_ANS_GUILD_MESSAGE_DELETE : AsyncSocketClass		// 22427
	{
		public sGAME_ANS_GUILD_MESSAGE_DELETE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  Int32 guildUniqueId;
		public  Int64 messageId;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref guildUniqueId);
				// The message id is read last, as an 8-byte value.
				CONVERT_DATA.StreamToLong(ref stream, ref i, ref messageId);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GUILD_MESSAGE_DELETE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Request for the limited in-app purchase type; empty body.
	/// </summary>
	public class sGAME_REQ_INAPP_LIMITED_PURCHASED_TYPE : AsyncSocketClass		// 21418
	{
		public sGAME_REQ_INAPP_LIMITED_PURCHASED_TYPE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// i is 0, so Send gets a zero-length body.
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_INAPP_LIMITED_PURCHASED_TYPE, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_INAPP_LIMITED_PURCHASED_TYPE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}

	/// <summary>
	/// Answer with the status pair and one byte holding the purchase type.
	/// </summary>
	public class sGAME_ANS_INAPP_LIMITED_PURCHASED_TYPE : AsyncSocketClass		// 22433
	{
		public sGAME_ANS_INAPP_LIMITED_PURCHASED_TYPE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}

		public  byte ack;
		public  UInt16 err;
		public  byte inappLimitedPurchasedType;

		public void ParseByteStream(ref byte[] stream)
		{ 
			int i = 0; 
			try
			{ 
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				// A single byte read after err; nothing follows it.
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref inappLimitedPurchasedType);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_INAPP_LIMITED_PURCHASED_TYPE,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
				return;
			}
		}
	}

	/// <summary>
	/// Item skill-up request: a base item (type and inventory index) plus parallel arrays of
	/// material types and inventory indices.
	/// </summary>
	public class sGAME_REQ_ITEM_SKILL_UP : AsyncSocketClass		// 21419
	{
		public sGAME_REQ_ITEM_SKILL_UP(AsyncSocketErrorEventHandler handler)
		{
			// Both material arrays are sized to MAX_ITEMSKILLUP_MAT_COUNT and start at all zeros;
			// slots the caller leaves alone are sent as 0.
			materialItemType = new sbyte[(int)SIZE_DEFINE.MAX_ITEMSKILLUP_MAT_COUNT];
			Array.Clear(materialItemType, 0, (int)SIZE_DEFINE.MAX_ITEMSKILLUP_MAT_COUNT);
			materialInvenIndex = new sbyte[(int)SIZE_DEFINE.MAX_ITEMSKILLUP_MAT_COUNT];
			Array.Clear(materialInvenIndex, 0, (int)SIZE_DEFINE.MAX_ITEMSKILLUP_MAT_COUNT);
			OnError += handler;
		}

		public  sbyte baseItemType;
		public  sbyte baseInvenIndex;
		/// <summary>
		/// Slot k of materialItemType pairs with slot k of materialInvenIndex.
		/// </summary>
		public  sbyte[] materialItemType;
		public  sbyte[] materialInvenIndex;

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[(int)SIZE_DEFINE.MAX_PACKET_SIZE];
			int i = 0; 
			Array.Clear(stream,0,(int)SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{ 
				// Wire order: base type, base index, then every material type, then every material
				// index. The two arrays are written one after the other, not interleaved.
				CONVERT_DATA.SByteToStream(ref stream, ref i, baseItemType);
				CONVERT_DATA.SByteToStream(ref stream, ref i, baseInvenIndex);
				// The count passed is the constant MAX_ITEMSKILLUP_MAT_COUNT, so a full block of
				// material types always precedes the index block.
				CONVERT_DATA.MultiSByteToStream(ref stream, ref i, materialItemType, (int)SIZE_DEFINE.MAX_ITEMSKILLUP_MAT_COUNT);
				CONVERT_DATA.MultiSByteToStream(ref stream, ref i, materialInvenIndex, (int)SIZE_DEFINE.MAX_ITEMSKILLUP_MAT_COUNT);
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME,i,
				                 (int)eSERVER_GAME_REQ.GAME_REQ_ITEM_SKILL_UP, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch(Exception e)
			{
				AsyncSocketErrorEventArgs ea = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_ITEM_SKILL_UP,
				                                                             e.ToString(), e);
				ErrorOccured(ea);
			}
		}
	}
}
