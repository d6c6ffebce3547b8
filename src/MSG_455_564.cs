/*
 * Builds and sends client request packets and decodes server answer packets for bonus
 * compensation, continuing single and multi games, game finish, achievement and free-rounding
 * progress, and fashion item buy, sell and use. Each request class holds its outgoing fields and
 * serializes them in a fixed order through CONVERT_DATA into a fresh 10240-byte buffer. It then
 * hands that buffer, the written length and its own request id to CClient.Send. Each answer class
 * reads an ack byte and an err ushort from offset zero, then its body fields in declared order.
 * Failures in either direction are caught inside the method and routed to the OnError handler
 * given to each constructor rather than rethrown to the caller.
 */
using System;
using Interface;

namespace NetMessage
{
	//21264
	public class sGAME_REQ_SINGLE_BONUS_CONPENSATION : AsyncSocketClass
	{
		/// <summary>
		/// The only field of this request, written as a single byte; nothing else goes into the
		/// payload.
		/// </summary>
		public byte conpensationType;

		/// <summary>
		/// Subscribes the caller's handler to OnError. MakeByteStream returns nothing and catches
		/// its own exceptions, so this subscription is how a failed send becomes visible.
		/// </summary>
		public sGAME_REQ_SINGLE_BONUS_CONPENSATION(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			// A new buffer is built on every call, so one instance can send several times without
			// carrying bytes over from an earlier send.
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// Writes at offset 0 and advances nStreamPos. The advanced value then serves as
				// the payload length passed to Send.
				CONVERT_DATA.ByteToStream(ref stream, ref nStreamPos, this.conpensationType );

				// Send receives the written length together with the whole buffer. A false result
				// becomes an exception so the catch below reports it the same way as a
				// serialization error.
				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_SINGLE_BONUS_CONPENSATION, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				// The error is tagged with the request id, not the answer id, so a handler can
				// tell which outgoing message failed; e.ToString() carries the exception type,
				// message and stack trace into the text.
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_SINGLE_BONUS_CONPENSATION, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_SINGLE_BONUS_CONPENSATION : AsyncSocketClass

	//22280
	public class sGAME_ANS_SINGLE_BONUS_CONPENSATION : AsyncSocketClass
	{
		/// <summary>
		/// Status byte read first in every answer in this file; err is read immediately after it.
		/// </summary>
		public byte ack;
		public ushort err;

		public byte conpensationType;
		/// <summary>
		/// Two ushort counts follow the type byte, exp count first and gp count second; swapping
		/// these declarations does not change which one is read first, but swapping the reads below
		/// would.
		/// </summary>
		public ushort conpensationExpCnt;
		public ushort conpensationGpCnt;

		public sGAME_ANS_SINGLE_BONUS_CONPENSATION(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		/// <summary>
		/// Reads strictly in wire order from offset 0. If a read throws partway, fields already
		/// read hold new values while later ones keep their previous values, so a reused instance
		/// can end up mixing two answers.
		/// </summary>
		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );

				// The body starts where the err read left nStreamPos, so any change to the header
				// reads shifts every field below.
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref conpensationType );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref conpensationExpCnt );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref conpensationGpCnt );
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_SINGLE_BONUS_CONPENSATION, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_SINGLE_BONUS_CONPENSATION : AsyncSocketClass

	//21265
	public class sGAME_REQ_MULTI_BONUS_CONPENSATION : AsyncSocketClass
	{
		/// <summary>
		/// Same one-byte payload as the single-bonus request; only the request id given to Send
		/// differs.
		/// </summary>
		public byte conpensationType;

		public sGAME_REQ_MULTI_BONUS_CONPENSATION(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		/// <summary>
		/// Identical flow to the single-bonus send: write one byte, send with the written length,
		/// report a false result through OnError.
		/// </summary>
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				CONVERT_DATA.ByteToStream(ref stream, ref nStreamPos, this.conpensationType );

				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_MULTI_BONUS_CONPENSATION, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_MULTI_BONUS_CONPENSATION, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_MULTI_BONUS_CONPENSATION : AsyncSocketClass

	//22281
	public class sGAME_ANS_MULTI_BONUS_CONPENSATION : AsyncSocketClass
	{
		public byte ack;
		public ushort err;

		/// <summary>
		/// Same layout as the single-bonus answer: type byte, then the exp count and the gp count
		/// as ushorts.
		/// </summary>
		public byte conpensationType;
		public ushort conpensationExpCnt;
		public ushort conpensationGpCnt;

		public sGAME_ANS_MULTI_BONUS_CONPENSATION(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );

				// Reading continues from the position the header reads left, exactly as in the
				// single-bonus answer.
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref conpensationType );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref conpensationExpCnt );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref conpensationGpCnt );
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_MULTI_BONUS_CONPENSATION, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_MULTI_BONUS_CONPENSATION : AsyncSocketClass

	//21266
	public class sGAME_REQ_CONTINUE_SINGLE_GAME : AsyncSocketClass
	{
		/// <summary>
		/// Fixed 64-entry key. The writer is given the constant 64, not the array's length, so the
		/// key is always sent as 64 entries and shorter keys must be padded into this array.
		/// </summary>
		public sbyte[] singleGameKey = new sbyte[64];

		public sGAME_REQ_CONTINUE_SINGLE_GAME(AsyncSocketErrorEventHandler handler)
		{
			Array.Clear(singleGameKey, 0, 64);

			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// Copies all 64 key entries into the buffer starting at offset 0; nStreamPos then
				// holds the key's encoded length.
				CONVERT_DATA.MultiSByteToStream(ref stream, ref nStreamPos, singleGameKey, 64 );

				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_CONTINUE_SINGLE_GAME, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CONTINUE_SINGLE_GAME, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_CONTINUE_SINGLE_GAME : AsyncSocketClass

	//22282
	public class sGAME_ANS_CONTINUE_SINGLE_GAME : AsyncSocketClass
	{
		public byte ack;
		public ushort err;


		/// <summary>
		/// This answer carries only the status pair; no body fields follow err.
		/// </summary>
		public sGAME_ANS_CONTINUE_SINGLE_GAME(AsyncSocketErrorEventHandler handler)
		{

			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				// Only ack and err are read; any bytes after them in the stream are ignored.
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );

			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CONTINUE_SINGLE_GAME, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_CONTINUE_SINGLE_GAME : AsyncSocketClass

	//21267
	public class sGAME_REQ_CONTINUE_MULTI_GAME : AsyncSocketClass
	{
		/// <summary>
		/// Request with no fields of its own, so only the request id distinguishes it.
		/// </summary>
		public sGAME_REQ_CONTINUE_MULTI_GAME(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// nStreamPos is still 0 here, so Send is called with a zero-length payload and the
				// zeroed buffer.
				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_CONTINUE_MULTI_GAME, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CONTINUE_MULTI_GAME, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_CONTINUE_MULTI_GAME : AsyncSocketClass

	//22283
	public class sGAME_ANS_CONTINUE_MULTI_GAME : AsyncSocketClass
	{
		public byte ack;
		public ushort err;


		/// <summary>
		/// Like the single-game answer, only the status pair is decoded.
		/// </summary>
		public sGAME_ANS_CONTINUE_MULTI_GAME(AsyncSocketErrorEventHandler handler)
		{

			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );

			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CONTINUE_MULTI_GAME, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_CONTINUE_MULTI_GAME : AsyncSocketClass

	//21268
	public class sGAME_REQ_CONTINUE_SINGLE_RESULT : AsyncSocketClass
	{
		/// <summary>
		/// Payload-free request; the server learns what is wanted from the request id alone.
		/// </summary>
		public sGAME_REQ_CONTINUE_SINGLE_RESULT(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
                // Length 0 is passed, matching the fact that no field was written.
                if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_CONTINUE_SINGLE_RESULT, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CONTINUE_SINGLE_RESULT, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_CONTINUE_SINGLE_RESULT : AsyncSocketClass

	//22284
	public class sGAME_ANS_CONTINUE_SINGLE_RESULT : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		/// <summary>
		/// Base rewards exp, gp and chip arrive as ints. Each bonus then arrives as a triple:
		/// ushort amount, byte expand type and ushort expand count, in the order exp, gp, chip.
		/// </summary>
		public int exp;
		public int gp;
		public int chip;
		public ushort bonusExp;
		public byte bonusExpExpandType;
		public ushort bonusExpExpandCnt;
		public ushort bonusGp;
		public byte bonusGpExpandType;
		public ushort bonusGpExpandCnt;
		public ushort bonusChip;
		public byte bonusChipExpandType;
		public ushort bonusChipExpandCnt;


		public sGAME_ANS_CONTINUE_SINGLE_RESULT(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				// The order must match the wire layout exactly: ack, err, three ints, then three
				// bonus triples. Moving any read would misalign every value after it.
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref exp );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref gp );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref chip );
				// First bonus triple begins here; each triple is amount, type, count, and the gp
				// and chip triples repeat that pattern.
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref bonusExp );
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref bonusExpExpandType );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref bonusExpExpandCnt );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref bonusGp );
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref bonusGpExpandType );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref bonusGpExpandCnt );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref bonusChip );
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref bonusChipExpandType );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref bonusChipExpandCnt );

			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CONTINUE_SINGLE_RESULT, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_CONTINUE_SINGLE_RESULT : AsyncSocketClass

	//21269
	public class sGAME_REQ_CONTINUE_MULTI_RESULT : AsyncSocketClass
	{
		/// <summary>
		/// Another payload-free request; the answer returns the status pair plus a compensation
		/// block.
		/// </summary>
		public sGAME_REQ_CONTINUE_MULTI_RESULT(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
                // Sent with zero payload length, as nothing was written to the buffer.
                if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_CONTINUE_MULTI_RESULT, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CONTINUE_MULTI_RESULT, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_CONTINUE_MULTI_RESULT : AsyncSocketClass

	//22285
	public class sGAME_ANS_CONTINUE_MULTI_RESULT : AsyncSocketClass
	{
		public byte ack;
		public ushort err;

		/// <summary>
		/// Nested compensation record. It is created once in the constructor and filled in place on
		/// every parse.
		/// </summary>
		public SINGLEGAMECONPENSATION conpensation;

		public sGAME_ANS_CONTINUE_MULTI_RESULT(AsyncSocketErrorEventHandler handler)
		{
			// Allocated up front because ParseByteStream calls into it directly, with no null
			// check.
			conpensation = new SINGLEGAMECONPENSATION();

			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );

				// Passes the shared position by reference so the nested record reads right after
				// err and leaves nStreamPos at its own end.
				conpensation.ParseByteStream(ref stream, ref nStreamPos);

			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CONTINUE_MULTI_RESULT, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_CONTINUE_MULTI_RESULT : AsyncSocketClass

	//21270
	public class sGAME_REQ_MULTI_GAME_FINISH : AsyncSocketClass
	{
		/// <summary>
		/// Payload-free request; the detailed result comes back in the answer fields.
		/// </summary>
		public sGAME_REQ_MULTI_GAME_FINISH(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// Zero-length send, as with the other field-less requests in this file.
				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_MULTI_GAME_FINISH, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_MULTI_GAME_FINISH, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_MULTI_GAME_FINISH : AsyncSocketClass

	//22286
	public class sGAME_ANS_MULTI_GAME_FINISH : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		/// <summary>
		/// After the status pair the answer carries level as a byte, four int totals (exp, gMoney,
		/// coin, star) and a ushort drink value.
		/// </summary>
		public byte level;
		public int exp;
		public int gMoney;
		public int coin;
		public int star;
		public ushort drink;

		public sGAME_ANS_MULTI_GAME_FINISH(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				// Level is read before the int totals; its byte width shifts every later field, so
				// the read order here has to follow the wire exactly.
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref level );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref exp );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref gMoney );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref coin );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref star );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref drink );
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_MULTI_GAME_FINISH, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_MULTI_GAME_FINISH : AsyncSocketClass

	//21272
	public class sGAME_REQ_ACHIEVE_PROGRESS_INFO : AsyncSocketClass
	{
		/// <summary>
		/// Payload-free request for the achievement progress block returned by the answer.
		/// </summary>
		public sGAME_REQ_ACHIEVE_PROGRESS_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
                // Zero-length send; the request id alone selects the action.
                if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_ACHIEVE_PROGRESS_INFO, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_ACHIEVE_PROGRESS_INFO, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_ACHIEVE_PROGRESS_INFO : AsyncSocketClass

	//22288
	public class sGAME_ANS_ACHIEVE_PROGRESS_INFO : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		/// <summary>
		/// Int key read ahead of the progress block; the save answer returns a key of the same
		/// type.
		/// </summary>
		public int achieveProgressKey;
		/// <summary>
		/// Fixed 600-byte progress block, zeroed in the constructor until a parse fills it.
		/// </summary>
		public byte[] achieveProgressList = new byte[600];

		public sGAME_ANS_ACHIEVE_PROGRESS_INFO(AsyncSocketErrorEventHandler handler)
		{
			Array.Clear(achieveProgressList, 0, 600);

			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref achieveProgressKey );
				// Reads exactly 600 bytes after the key. The length is the constant 600, not a
				// count taken from the stream.
				CONVERT_DATA.StreamToMultiByte(ref stream, ref nStreamPos, ref achieveProgressList, 600);
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_ACHIEVE_PROGRESS_INFO, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_ACHIEVE_PROGRESS_INFO : AsyncSocketClass

	//21273
	public class sGAME_REQ_ACHIEVE_PROGRESS_SAVE : AsyncSocketClass
	{
		/// <summary>
		/// The same 600-byte size the info answer delivers, so a block loaded from that answer fits
		/// here byte for byte.
		/// </summary>
		public byte[] achieveProgressList = new byte[600];

		public sGAME_REQ_ACHIEVE_PROGRESS_SAVE(AsyncSocketErrorEventHandler handler)
		{
			Array.Clear(achieveProgressList, 0, 600);

			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// Always writes all 600 bytes, so unchanged entries are sent along with changed
				// ones.
				CONVERT_DATA.MultiByteToStream(ref stream, ref nStreamPos, achieveProgressList, 600 );

				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_ACHIEVE_PROGRESS_SAVE, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_ACHIEVE_PROGRESS_SAVE, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_ACHIEVE_PROGRESS_SAVE : AsyncSocketClass

	//22289
	public class sGAME_ANS_ACHIEVE_PROGRESS_SAVE : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		/// <summary>
		/// Key returned after saving, read as an int right after err.
		/// </summary>
		public int achieveProgressKey;

		public sGAME_ANS_ACHIEVE_PROGRESS_SAVE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				// Only the status pair and the key are decoded; the progress block itself is not
				// echoed.
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref achieveProgressKey );

			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_ACHIEVE_PROGRESS_SAVE, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_ACHIEVE_PROGRESS_SAVE : AsyncSocketClass

	//21274
	public class sGAME_REQ_ACHIEVE_COMPLETE : AsyncSocketClass
	{
		/// <summary>
		/// Index of the achievement being completed, sent as a 4-byte int.
		/// </summary>
		public int achieveIndex;

		public sGAME_REQ_ACHIEVE_COMPLETE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// The only payload; nStreamPos afterwards equals the int's encoded length, which
				// Send uses as the payload length.
				CONVERT_DATA.IntToStream(ref stream, ref nStreamPos, this.achieveIndex );

				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_ACHIEVE_COMPLETE, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_ACHIEVE_COMPLETE, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_ACHIEVE_COMPLETE : AsyncSocketClass

	//22290
	public class sGAME_ANS_ACHIEVE_COMPLETE : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		/// <summary>
		/// Achievement index returned by the server, read as an int after the status pair.
		/// </summary>
		public int achieveIndex;

		public sGAME_ANS_ACHIEVE_COMPLETE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				// Read last, so a short stream leaves ack and err updated even if this read fails.
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref achieveIndex );

			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_ACHIEVE_COMPLETE, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_ACHIEVE_COMPLETE : AsyncSocketClass

	//21277
	public class sGAME_REQ_FREEROUNDING_PROGRESS_INFO : AsyncSocketClass
	{
		/// <summary>
		/// Payload-free request for the free-rounding progress block.
		/// </summary>
		public sGAME_REQ_FREEROUNDING_PROGRESS_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
                // Zero-length send, like the other field-less requests.
                if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_FREEROUNDING_PROGRESS_INFO, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FREEROUNDING_PROGRESS_INFO, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_FREEROUNDING_PROGRESS_INFO : AsyncSocketClass

	//22293
	public class sGAME_ANS_FREEROUNDING_PROGRESS_INFO : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int freeRoundingProgressKey;
		/// <summary>
		/// Fixed 624-byte progress block, zeroed in the constructor and filled by each parse.
		/// </summary>
		public byte[] freeRoundingProgressList = new byte[624];

		public sGAME_ANS_FREEROUNDING_PROGRESS_INFO(AsyncSocketErrorEventHandler handler)
		{
			Array.Clear(freeRoundingProgressList, 0, 624);

			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref freeRoundingProgressKey );
				// Reads exactly 624 bytes after the key, using the constant length rather than a
				// count from the stream.
				CONVERT_DATA.StreamToMultiByte(ref stream, ref nStreamPos, ref freeRoundingProgressList, 624);
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FREEROUNDING_PROGRESS_INFO, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_FREEROUNDING_PROGRESS_INFO : AsyncSocketClass

	//21278
	public class sGAME_REQ_FREEROUNDING_PROGRESS_SAVE : AsyncSocketClass
	{
		/// <summary>
		/// Course and tee are single bytes and precede the hole list on the wire.
		/// </summary>
		public byte courseIndex;
		public byte teeIndex;
		/// <summary>
		/// Eighteen per-hole progress bytes. Unlike the other fixed arrays in this file, the
		/// constructor does not clear it explicitly, so it starts as a fresh zeroed array.
		/// </summary>
		public byte[] holeProgressList = new byte[18];

		public sGAME_REQ_FREEROUNDING_PROGRESS_SAVE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				CONVERT_DATA.ByteToStream(ref stream, ref nStreamPos, this.courseIndex );
				CONVERT_DATA.ByteToStream(ref stream, ref nStreamPos, this.teeIndex );
				// Always sends all 18 hole bytes after course and tee, whatever their contents.
				CONVERT_DATA.MultiByteToStream(ref stream, ref nStreamPos, holeProgressList, 18 );

				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_FREEROUNDING_PROGRESS_SAVE, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FREEROUNDING_PROGRESS_SAVE, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_FREEROUNDING_PROGRESS_SAVE : AsyncSocketClass

	//22294
	public class sGAME_ANS_FREEROUNDING_PROGRESS_SAVE : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		/// <summary>
		/// Key returned after a free-rounding save, read right after the status pair.
		/// </summary>
		public int freeRoundingProgressKey;

		public sGAME_ANS_FREEROUNDING_PROGRESS_SAVE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				// Only the key follows err; the answer does not echo the saved hole list.
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref freeRoundingProgressKey );

			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FREEROUNDING_PROGRESS_SAVE, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_FREEROUNDING_PROGRESS_SAVE : AsyncSocketClass

	//21097
	public class sGAME_REQ_FASHION_BUY : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Money type and count are single bytes and precede the shop ids on the wire.
		/// </summary>
		public byte moneyType;
		public byte count;
		/// <summary>
		/// Always five shop id slots; count travels as a separate byte and does not limit how many
		/// ids are written.
		/// </summary>
		public int[] shopId = new int[5];


		public sGAME_REQ_FASHION_BUY(AsyncSocketErrorEventHandler handler)
		{
			Array.Clear(shopId, 0, 5);

			this.OnError += handler;
		}

		/// <summary>
		/// Serializes into a caller-supplied buffer from offset 0 and returns the position reached,
		/// which the caller uses as the payload length. If a write throws, the error is reported
		/// through OnError and the position reached before the failure is returned.
		/// </summary>
		public int MakeByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.ByteToStream(ref stream, ref nStreamPos, this.moneyType );
				CONVERT_DATA.ByteToStream(ref stream, ref nStreamPos, this.count );
				// All five slots are written even when count is smaller, so unused slots go out
				// with whatever they hold, zero unless set.
				for(int i = 0; i < 5; i++) {
					CONVERT_DATA.IntToStream(ref stream, ref nStreamPos, this.shopId[i]);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FASHION_BUY, e.ToString(), e);
				ErrorOccured(args);
			}
			return nStreamPos;
		}

		// protocol number
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// Delegates field writing to the overload above. That overload catches its own
				// exceptions, so failures reported from this catch come from the Send check below.
				nStreamPos = MakeByteStream(ref stream);

				// The returned position becomes the payload length, so this send covers every
				// field the overload wrote.
				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_FASHION_BUY, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FASHION_BUY, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_FASHION_BUY : AsyncSocketClass

	//22020
	public class sGAME_ANS_FASHION_BUY : AsyncSocketClass, I_PARSE_STREAM {
		public byte ack;
		public ushort err;
		public int money;
		public byte moneyType;
		public byte count;
		/// <summary>
		/// Five item records, matching the five shop id slots in the buy request.
		/// </summary>
		public FASHIONITEM[] fashionItem = new FASHIONITEM[5];

		public sGAME_ANS_FASHION_BUY(AsyncSocketErrorEventHandler handler) {
			// Pre-creates all five records so ParseByteStream can fill each one in place without
			// allocating.
			for(int i = 0; i < 5; i++) {
				fashionItem[i] = new FASHIONITEM();
			}

			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream) {
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				// Money is an int read before moneyType and count; this differs from the request,
				// which starts with moneyType.
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref money );
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref moneyType );
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref count );
				// Parses all five item records in sequence regardless of count. Each record
				// advances the shared position, so the answer always consumes five records.
				for(int i = 0; i < 5; i++) {
					fashionItem[i].ParseByteStream(ref stream, ref nStreamPos);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FASHION_BUY, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_FASHION_BUY : AsyncSocketClass

	//21098
	public class sGAME_REQ_FASHION_SELL : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Signed inventory index, written with the sbyte writer; the sell answer reads it back as
		/// an sbyte.
		/// </summary>
		public sbyte inventoryIndex;

		public sGAME_REQ_FASHION_SELL(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		/// <summary>
		/// Same contract as the buy overload: writes from offset 0, returns the length written, and
		/// reports failures through OnError instead of throwing.
		/// </summary>
		public int MakeByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.SByteToStream(ref stream, ref nStreamPos, this.inventoryIndex );
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FASHION_SELL, e.ToString(), e);
				ErrorOccured(args);
			}
			return nStreamPos;
		}

		// protocol number
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// The returned length covers the single index byte written by the overload.
				nStreamPos = MakeByteStream(ref stream);

				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_FASHION_SELL, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FASHION_SELL, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_FASHION_SELL : AsyncSocketClass

	//22105
	public class sGAME_ANS_FASHION_SELL : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public int gMoney;
		/// <summary>
		/// Index echoed back as an sbyte after the int money value.
		/// </summary>
		public sbyte inventoryIndex;

		public sGAME_ANS_FASHION_SELL(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				CONVERT_DATA.StreamToInt(ref stream, ref nStreamPos, ref gMoney );
				// Read last; gMoney has already been updated by the time this read runs.
				CONVERT_DATA.StreamToSByte(ref stream, ref nStreamPos, ref inventoryIndex );
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FASHION_SELL, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_FASHION_SELL : AsyncSocketClass

	//21100
	public class sGAME_REQ_FASHION_USE_START : AsyncSocketClass, I_MAKE_STREAM
	{
		/// <summary>
		/// Signed inventory index of the item to start using; it is the only payload field.
		/// </summary>
		public sbyte inventoryIndex;

		public sGAME_REQ_FASHION_USE_START(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}

		/// <summary>
		/// Writes the index at offset 0 and returns the new position as the payload length.
		/// </summary>
		public int MakeByteStream(ref byte[] stream)
		{
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.SByteToStream(ref stream, ref nStreamPos, this.inventoryIndex );
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FASHION_USE_START, e.ToString(), e);
				ErrorOccured(args);
			}
			return nStreamPos;
		}

		// protocol number
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[10240];
			int nStreamPos = 0;

			Array.Clear(stream, 0, 10240);

			try
			{
				// Uses the overload's return value as the length, as the other fashion requests
				// do.
				nStreamPos = MakeByteStream(ref stream);

				if (!client.Send(20000, nStreamPos, (int)eSERVER_GAME_REQ.GAME_REQ_FASHION_USE_START, stream)) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_FASHION_USE_START, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_REQ_FASHION_USE_START : AsyncSocketClass

	//22107
	public class sGAME_ANS_FASHION_USE_START : AsyncSocketClass, I_PARSE_STREAM {
		public byte ack;
		public ushort err;
		/// <summary>
		/// Single item record, created in the constructor and filled in place on each parse.
		/// </summary>
		public FASHIONITEM fashionItem;

		public sGAME_ANS_FASHION_USE_START(AsyncSocketErrorEventHandler handler) {
			// Allocated here because ParseByteStream calls into the record without checking for
			// null.
			fashionItem = new FASHIONITEM();

			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream) {
			int nStreamPos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref nStreamPos, ref ack );
				CONVERT_DATA.StreamToUShort(ref stream, ref nStreamPos, ref err );
				// The record continues from the position left after err and advances the shared
				// position past its own fields.
				fashionItem.ParseByteStream(ref stream, ref nStreamPos);
			}
			catch(Exception e) {
				AsyncSocketErrorEventArgs args;
				args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FASHION_USE_START, e.ToString(), e);
				ErrorOccured(args);
			}
			return;
		}

	}// public class sGAME_ANS_FASHION_USE_START : AsyncSocketClass

}
