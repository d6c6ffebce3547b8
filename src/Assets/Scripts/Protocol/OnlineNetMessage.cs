/*
 * Game-server messages for PvP choice, loading, hole play, shots, celebrations, shot results and
 * turn changes each either write their fields into a byte buffer to send or fill their fields from
 * a received buffer. Request classes build the packet in MakeByteStream(CClient): it allocates a
 * MAX_PACKET_SIZE buffer, calls MakeByteStream(ref byte[]) to write fields from offset 0 (the
 * zero-payload requests skip that call), and hands the resulting length, the SERVER_GAME type and
 * the request ID to client.Send. Answer and notice classes read their fields from offset 0 in the
 * order the calls appear, so that order is the wire order. Exceptions in the stream and send
 * methods are caught and reported through ErrorOccured with the message's own ID, not thrown to
 * the caller.
 */
using System;
using Interface;

namespace NetMessage
{
    /// <summary>
    /// Request whose whole payload is the single byte pvpChoice, set by the caller before
    /// MakeByteStream(CClient) is called.
    /// </summary>
    public class sGAME_REQ_GAME_PVP_CHOICE : AsyncSocketClass, I_MAKE_STREAM
    {
        public byte pvpChoice;
        /// <summary>
        /// The handler is attached to this instance's OnError, so every error the instance reports
        /// goes to it. Each new instance needs its own handler registration.
        /// </summary>
        public sGAME_REQ_GAME_PVP_CHOICE(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        /// <summary>
        /// Writes pvpChoice at the start of the caller's buffer and returns the offset after it.
        /// MakeByteStream(CClient) uses that offset as the payload length; a one-byte value gives 1
        /// if ByteToStream advances by one.
        /// </summary>
        public int MakeByteStream(ref byte[] stream)
        {
            // Named readOffset but used as the write position. It is passed by ref so each
            // CONVERT_DATA call can move it past what it wrote, and its final value is the length.
            var readOffset = 0;

            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref readOffset, pvpChoice);
            }
            catch (Exception exception)
            {
                // The error event carries this request's ID and the exception text. After the
                // catch, the method still returns the offset reached before the failure.
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_PVP_CHOICE, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }

            return readOffset;
        }

        /// <summary>
        /// Builds and sends the packet. The ref overload handles its own exceptions, so a
        /// serialisation failure is reported there and the Send below still runs with the length
        /// that overload returned.
        /// </summary>
        public void MakeByteStream(CClient client)
        {
            // A fresh buffer on each call means repeated sends share no bytes. MAX_PACKET_SIZE is
            // the most the ref overload can write before indexing past the end.
            var buffer = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            var count = 0;

            Array.Clear(buffer, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                count = MakeByteStream(ref buffer);

                // A false result from Send becomes an exception so it lands in the same catch and
                // is reported under this request's ID, like the other failures.
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, count, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_PVP_CHOICE, buffer))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_PVP_CHOICE, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Notice of a player's PvP choice. The layout is uniqueId as a ushort followed by pvpChoice as
    /// a byte.
    /// </summary>
    public class sGAME_NOT_GAME_PVP_CHOICE : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;
        public byte pvpChoice;
        public sGAME_NOT_GAME_PVP_CHOICE(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        /// <summary>
        /// Parses from offset 0 of the given buffer. If a read throws, fields read before it keep
        /// their new values and the later ones keep whatever the previous parse left, because
        /// nothing is reset first.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref pvpChoice);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_PVP_CHOICE, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Answer to the PvP choice request: an ack byte, then an err ushort. The other answer classes
    /// below use the same two-field layout with their own IDs.
    /// </summary>
    public class sGAME_ANS_GAME_PVP_CHOICE : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public sGAME_ANS_GAME_PVP_CHOICE(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref err);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_PVP_CHOICE, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    public class sGAME_NOT_ROOM_UPDATE : AsyncSocketClass, I_PARSE_STREAM
    {
        public JOIN_INFO joinInfo;
        /// <summary>
        /// JOIN_INFO is created here so ParseByteStream can fill an existing object; without it the
        /// parse would fail on a null reference.
        /// </summary>
        public sGAME_NOT_ROOM_UPDATE(AsyncSocketErrorEventHandler handler) { joinInfo = new JOIN_INFO(); OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                // JOIN_INFO reads its own fields and advances readOffset itself, so this message's
                // layout is whatever JOIN_INFO parses.
                joinInfo.ParseByteStream(ref stream, ref readOffset);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_ROOM_UPDATE, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Hole loading notice. Its ten fields are read in declaration order from a fixed-length
    /// payload with no counts or nested structures.
    /// </summary>
    public class sGAME_NOT_GAME_HOLE_LOADING_INFO : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte courseIndex;
        public byte startHoleIndex;
        public byte holeArrayIndex;
        public ushort uniqueId;
        public byte envTimeZone;
        public sbyte envTemperature;
        public short envWindPower;
        public short envWindDirection;
        public byte envHolecupIndex;
        public int safetyKey;

        public sGAME_NOT_GAME_HOLE_LOADING_INFO(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                // The call order fixes the wire layout. If each value takes its C# type size,
                // courseIndex is at offset 0, uniqueId at 3–4, envTemperature at 6, the two shorts
                // at 7–10, envHolecupIndex at 11 and safetyKey at 12–15, for 16 bytes. Moving one
                // line shifts every field after it.
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref courseIndex);
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref startHoleIndex);
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref holeArrayIndex);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref envTimeZone);
                // envTemperature is the only signed byte here, so it holds -128 to 127 and needs
                // StreamToSByte rather than StreamToByte.
                CONVERT_DATA.StreamToSByte(ref stream, ref readOffset, ref envTemperature);
                // envWindPower and envWindDirection are signed shorts read back to back; swapping
                // these two lines would swap their values without any error.
                CONVERT_DATA.StreamToShort(ref stream, ref readOffset, ref envWindPower);
                CONVERT_DATA.StreamToShort(ref stream, ref readOffset, ref envWindDirection);
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref envHolecupIndex);
                CONVERT_DATA.StreamToInt(ref stream, ref readOffset, ref safetyKey);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_HOLE_LOADING_INFO, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Sends loading progress. Because percent is an sbyte, it ranges -128 to 127, which covers 0
    /// to 100.
    /// </summary>
    public class sGAME_REQ_GAME_LOADING : AsyncSocketClass, I_MAKE_STREAM
    {
        public sbyte percent;
        public sGAME_REQ_GAME_LOADING(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public int MakeByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                // SByteToStream matches the sbyte field; this one value is the whole payload.
                CONVERT_DATA.SByteToStream(ref stream, ref readOffset, percent);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_LOADING, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }

            return readOffset;
        }
        public void MakeByteStream(CClient client)
        {
            var buffer = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            var count = 0;

            Array.Clear(buffer, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                count = MakeByteStream(ref buffer);

                // The send uses the length returned by MakeByteStream(ref buffer), so only the
                // bytes written for percent are sent from the buffer.
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, count, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_LOADING, buffer))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_LOADING, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Answer to the loading request, with the same ack-then-err layout as the other answers.
    /// </summary>
    public class sGAME_ANS_GAME_LOADING : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public sGAME_ANS_GAME_LOADING(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref err);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_LOADING, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Another player's loading progress: uniqueId first, then percent as a signed byte, the same
    /// value type the request sends.
    /// </summary>
    public class sGAME_NOT_GAME_LOADING : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;
        public sbyte percent;
        public sGAME_NOT_GAME_LOADING(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
                CONVERT_DATA.StreamToSByte(ref stream, ref readOffset, ref percent);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_LOADING, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Request with no payload fields.
    /// </summary>
    public class sGAME_REQ_GAME_HOLE_PLAY : AsyncSocketClass, I_MAKE_STREAM
    {
        public sGAME_REQ_GAME_HOLE_PLAY(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        /// <summary>
        /// Writes nothing and returns 0, so a caller using this overload gets an empty payload.
        /// </summary>
        public int MakeByteStream(ref byte[] stream) { return 0; }
        public void MakeByteStream(CClient client)
        {
            var buffer = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            var count = 0;

            Array.Clear(buffer, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                // The ref overload is not called here; count stays 0, so Send gets an empty
                // payload and only the request ID identifies the message.
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, count, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_HOLE_PLAY, buffer))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_HOLE_PLAY, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Answer to the hole play request: ack byte, then err ushort.
    /// </summary>
    public class sGAME_ANS_GAME_HOLE_PLAY : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public sGAME_ANS_GAME_HOLE_PLAY(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref err);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_HOLE_PLAY, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Notice carrying only a uniqueId, read as one ushort from offset 0.
    /// </summary>
    public class sGAME_NOT_GAME_HOLE_PLAY : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;
        public sGAME_NOT_GAME_HOLE_PLAY(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_HOLE_PLAY, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Hole result notice: a count byte followed by a fixed array of per-player entries.
    /// </summary>
    public class sGAME_NOT_GAME_HOLE_RESULT : AsyncSocketClass, I_PARSE_STREAM
    {
        /// <summary>
        /// Per-player entry. Each parse overwrites its fields in place, so an instance shows the
        /// most recent message.
        /// </summary>
        public class _DATA
        {
            public char[] loginId;
            public byte holeResult;
            public sbyte score;
            public byte shot;
            public double totalCompensation;
            public int eventCompensation;

            /// <summary>
            /// loginId is allocated at MAX_ID_SIZE and zeroed, so an entry that has never been
            /// parsed holds only NUL characters. StreamToChar then writes into this same array by
            /// ref.
            /// </summary>
            public _DATA() { loginId = new char[SIZE_DEFINE.MAX_ID_SIZE]; Array.Clear(loginId, 0, SIZE_DEFINE.MAX_ID_SIZE); }
        }

        /// <summary>
        /// count is read first, but the parse loop reads all MAX_PLAYERS slots regardless of its
        /// value.
        /// </summary>
        public byte count;
        public _DATA[] data;

        public sGAME_NOT_GAME_HOLE_RESULT(AsyncSocketErrorEventHandler handler)
        {
            // All MAX_PLAYERS entries are created up front because ParseByteStream passes data[i]
            // fields by ref; a null slot would throw on the first read.
            data = new _DATA[SIZE_DEFINE.MAX_PLAYERS];
            for (var i = 0; i < SIZE_DEFINE.MAX_PLAYERS; i++) { data[i] = new _DATA(); }
            OnError += handler;
        }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref count);
                // The payload has a fixed length: MAX_PLAYERS entries of loginId (MAX_ID_SIZE
                // chars), holeResult, score, shot, totalCompensation and eventCompensation. With
                // count 2 the loop still parses every slot, including those after the first two.
                for (var i = 0; i < SIZE_DEFINE.MAX_PLAYERS; i++)
                {
                    CONVERT_DATA.StreamToChar(ref stream, ref readOffset, ref data[i].loginId, SIZE_DEFINE.MAX_ID_SIZE);
                    CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref data[i].holeResult);
                    // score is signed and shot is unsigned, so they need different readers even
                    // though both take one byte.
                    CONVERT_DATA.StreamToSByte(ref stream, ref readOffset, ref data[i].score);
                    CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref data[i].shot);
                    // Here totalCompensation is a double, while eventCompensation is an int, as is
                    // totalCompensation in the shot-result notice. The double read must come
                    // before the int read to keep each entry aligned.
                    CONVERT_DATA.StreamToDouble(ref stream, ref readOffset, ref data[i].totalCompensation);
                    CONVERT_DATA.StreamToInt(ref stream, ref readOffset, ref data[i].eventCompensation);
                }

            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_HOLE_RESULT, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Sends one SHOT_INFO1 as the whole payload. The same type is parsed back after a uniqueId in
    /// sGAME_NOT_GAME_SHOT_EX.
    /// </summary>
    public class sGAME_REQ_GAME_SHOT_EX : AsyncSocketClass, I_MAKE_STREAM
    {
        public SHOT_INFO1 shotInfo;
        /// <summary>
        /// shotInfo is created here so the caller can fill its fields before sending;
        /// MakeByteStream would otherwise fail on a null reference.
        /// </summary>
        public sGAME_REQ_GAME_SHOT_EX(AsyncSocketErrorEventHandler handler) { shotInfo = new SHOT_INFO1(); OnError += handler; }
        public int MakeByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                // SHOT_INFO1 writes its own fields and advances readOffset, so the returned offset
                // is its serialized size.
                shotInfo.MakeByteStream(ref stream, ref readOffset);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_EX, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }

            return readOffset;
        }
        public void MakeByteStream(CClient client)
        {
            var buffer = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            var count = 0;

            Array.Clear(buffer, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                count = MakeByteStream(ref buffer);

                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, count, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_EX, buffer))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_EX, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Answer to the SHOT_EX request: ack byte, then err ushort.
    /// </summary>
    public class sGAME_ANS_GAME_SHOT_EX : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public sGAME_ANS_GAME_SHOT_EX(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref err);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_SHOT_EX, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Relays a shot: uniqueId followed by the same SHOT_INFO1 layout that the request sends. If
    /// ushort takes two bytes, this payload is two bytes longer than the request's.
    /// </summary>
    public class sGAME_NOT_GAME_SHOT_EX : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;
        public SHOT_INFO1 shotInfo;
        public sGAME_NOT_GAME_SHOT_EX(AsyncSocketErrorEventHandler handler) { shotInfo = new SHOT_INFO1(); OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
                // Must come after the uniqueId read, because SHOT_INFO1 continues from the offset
                // that read left.
                shotInfo.ParseByteStream(ref stream, ref readOffset);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_SHOT_EX, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Same flow as the SHOT_EX request. The two differ in the shot type, SHOT_INFO_EX here, and in
    /// the request ID passed to Send.
    /// </summary>
    public class sGAME_REQ_GAME_SHOT_EX2 : AsyncSocketClass, I_MAKE_STREAM
    {
        public SHOT_INFO_EX shotInfo;
        public sGAME_REQ_GAME_SHOT_EX2(AsyncSocketErrorEventHandler handler) { shotInfo = new SHOT_INFO_EX(); OnError += handler; }
        public int MakeByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                // The length sent is however far SHOT_INFO_EX advances readOffset.
                shotInfo.MakeByteStream(ref stream, ref readOffset);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_EX2, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }

            return readOffset;
        }
        public void MakeByteStream(CClient client)
        {
            var buffer = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            var count = 0;

            Array.Clear(buffer, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                count = MakeByteStream(ref buffer);

                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, count, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_EX2, buffer))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_EX2, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Answer to the SHOT_EX2 request, with the shared ack-then-err layout.
    /// </summary>
    public class sGAME_ANS_GAME_SHOT_EX2 : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public sGAME_ANS_GAME_SHOT_EX2(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref err);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_SHOT_EX2, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Pairs with sGAME_REQ_GAME_SHOT_EX2: a uniqueId, then a SHOT_INFO_EX in the same layout that
    /// request writes.
    /// </summary>
    public class sGAME_NOT_GAME_SHOT_EX2 : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;
        public SHOT_INFO_EX shotInfo;
        public sGAME_NOT_GAME_SHOT_EX2(AsyncSocketErrorEventHandler handler) { shotInfo = new SHOT_INFO_EX(); OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
                shotInfo.ParseByteStream(ref stream, ref readOffset);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_SHOT_EX2, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// The payload is playerUniqueId, then score. With a two-byte ushort, playerUniqueId is at
    /// offsets 0–1 and score at 2, so the payload is 3 bytes.
    /// </summary>
    public class sGAME_REQ_GAME_SHOT_CELEBRATION : AsyncSocketClass, I_MAKE_STREAM
    {
        public ushort playerUniqueId;
        public byte score;
        public sGAME_REQ_GAME_SHOT_CELEBRATION(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public int MakeByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                // The write order must match what the receiver expects; swapping these lines would
                // put score at offset 0 and shift playerUniqueId by one byte.
                CONVERT_DATA.UShortToStream(ref stream, ref readOffset, playerUniqueId);
                CONVERT_DATA.ByteToStream(ref stream, ref readOffset, score);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_CELEBRATION, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }

            return readOffset;
        }
        public void MakeByteStream(CClient client)
        {
            var buffer = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            var count = 0;

            Array.Clear(buffer, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                count = MakeByteStream(ref buffer);

                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, count, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_CELEBRATION, buffer))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_CELEBRATION, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Celebration notice. It reads playerUniqueId, celebratorUniqueId, rewardType and value in
    /// that order, which is 6 bytes if each ushort takes two.
    /// </summary>
    public class sGAME_NOT_GAME_SHOT_CELEBRATION : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort playerUniqueId;
        public ushort celebratorUniqueId;
        public byte rewardType;
        public byte value;
        public sGAME_NOT_GAME_SHOT_CELEBRATION(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref playerUniqueId);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref celebratorUniqueId);
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref rewardType);
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref value);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_SHOT_CELEBRATION, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// The whole payload is checksum as a single int, 4 bytes if the int is written at its type
    /// size. The value sent is whatever the caller set on the field.
    /// </summary>
    public class sGAME_REQ_GAME_SHOT_RESULT : AsyncSocketClass, I_MAKE_STREAM
    {
        public int checksum;
        public sGAME_REQ_GAME_SHOT_RESULT(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public int MakeByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref readOffset, checksum);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_RESULT, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }

            return readOffset;
        }
        public void MakeByteStream(CClient client)
        {
            var buffer = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            var count = 0;

            Array.Clear(buffer, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                count = MakeByteStream(ref buffer);

                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, count, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_RESULT, buffer))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_RESULT, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Answer to the shot result request: ack byte, then err ushort.
    /// </summary>
    public class sGAME_ANS_GAME_SHOT_RESULT : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public sGAME_ANS_GAME_SHOT_RESULT(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref err);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_SHOT_RESULT, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Shot result notice. A fixed header is followed by one COMPENSATION per type and a trailing
    /// shotCnt.
    /// </summary>
    public class sGAME_NOT_GAME_SHOT_RESULT : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;
        public ushort physicalStrength;
        public ushort spiritualStrength;
        /// <summary>
        /// totalCompensation is an int here, unlike the double field of the same name in the hole
        /// result entries.
        /// </summary>
        public int totalCompensation;
        public byte count;
        public COMPENSATION[] compensation;
        public ushort shotCnt;
        public sGAME_NOT_GAME_SHOT_RESULT(AsyncSocketErrorEventHandler handler)
        {
            // One COMPENSATION is created for each eCOMPENSATION_TYPE up to MAX_COMPENSATION_TYPE,
            // because the parse loop calls ParseByteStream on every element and a null slot would
            // throw.
            compensation = new COMPENSATION[(int)eCOMPENSATION_TYPE.MAX_COMPENSATION_TYPE];
            for (var i = 0; i < (int)eCOMPENSATION_TYPE.MAX_COMPENSATION_TYPE; i++)
            {
                compensation[i] = new COMPENSATION();
            }
            OnError += handler;
        }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref physicalStrength);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref spiritualStrength);
                CONVERT_DATA.StreamToInt(ref stream, ref readOffset, ref totalCompensation);
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref count);
                // Reads all MAX_COMPENSATION_TYPE entries regardless of count, so the number of
                // entries is fixed. shotCnt is read only after the last one, and its position
                // depends on how far each COMPENSATION parse advanced readOffset.
                for (var i = 0; i < (int)eCOMPENSATION_TYPE.MAX_COMPENSATION_TYPE; i++)
                {
                    compensation[i].ParseByteStream(ref stream, ref readOffset);
                }
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref shotCnt);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_SHOT_RESULT, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Notice carrying only a uniqueId, read as one ushort.
    /// </summary>
    public class sGAME_NOT_GAME_DOUBLEPAR : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;
        public sGAME_NOT_GAME_DOUBLEPAR(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_DOUBLEPAR, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Request with no payload, like HOLE_PLAY.
    /// </summary>
    public class sGAME_REQ_GAME_SHOT_MOTION : AsyncSocketClass, I_MAKE_STREAM
    {
        public sGAME_REQ_GAME_SHOT_MOTION(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public int MakeByteStream(ref byte[] stream)
        {
            return 0;
        }
        public void MakeByteStream(CClient client)
        {
            var buffer = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
            var count = 0;

            Array.Clear(buffer, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

            try
            {
                // count is never changed from 0, so only the request ID and an empty payload go to
                // Send.
                if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, count, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_MOTION, buffer))
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GAME_SHOT_MOTION, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Answer to the shot motion request: ack byte, then err ushort.
    /// </summary>
    public class sGAME_ANS_GAME_SHOT_MOTION : AsyncSocketClass, I_PARSE_STREAM
    {
        public byte ack;
        public ushort err;
        public sGAME_ANS_GAME_SHOT_MOTION(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref readOffset, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref err);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GAME_SHOT_MOTION, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }

    /// <summary>
    /// Notice carrying only a uniqueId, read as one ushort from offset 0, with the same error
    /// reporting as the other notices.
    /// </summary>
    public class sGAME_NOT_GAME_NEXT_PLAYER : AsyncSocketClass, I_PARSE_STREAM
    {
        public ushort uniqueId;
        public sGAME_NOT_GAME_NEXT_PLAYER(AsyncSocketErrorEventHandler handler) { OnError += handler; }
        public void ParseByteStream(ref byte[] stream)
        {
            var readOffset = 0;

            try
            {
                CONVERT_DATA.StreamToUShort(ref stream, ref readOffset, ref uniqueId);
            }
            catch (Exception exception)
            {
                var eventArgs = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_GAME_NEXT_PLAYER, exception.ToString(), exception);
                ErrorOccured(eventArgs);
            }
        }
    }
}
