/*
 * Serializes outgoing request objects into byte buffers sent to the server, and fills answer
 * objects from received byte buffers, one class per message id. Each request class writes its
 * public fields in a fixed order with CONVERT_DATA helpers into a fresh, zeroed 10240-byte buffer.
 * It then passes the buffer, the written length and its message id to CClient.Send, and turns a
 * false return into an exception. Each answer class reads an ack byte and a ushort err from offset
 * 0, then its own payload in a fixed order, into public fields. Every class subscribes the handler
 * given to its constructor to OnError and passes any exception, tagged with its own message id, to
 * ErrorOccured instead of letting it escape.
 */
using System;
using Interface;
using UnityEngine;
using NetMessage;


namespace NetMessage
{
// 21101  GAME_REQ_FASHION_EQUIP
    public class sGAME_REQ_FASHION_EQUIP : AsyncSocketClass, I_MAKE_STREAM
    {    
        // Make Variable
        public sbyte inventoryIndex;        

        /// <summary>
        /// Subscribes the caller's handler to OnError, the event inherited from AsyncSocketClass.
        /// No field is set here, so inventoryIndex stays 0 until the caller assigns it before
        /// sending.
        /// </summary>
        public sGAME_REQ_FASHION_EQUIP(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        /// <summary>
        /// Writes the body into the caller's buffer from offset 0 and returns the final offset.
        /// iLength is the running offset shared by reference with each CONVERT_DATA call, and
        /// whatever value it ends with becomes the length handed to Send.
        /// </summary>
        public int MakeByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, inventoryIndex );
            }

            catch(Exception e)
            {
                // The error carries this message's id and the exception text. After reporting, the
                // method still returns the offset reached so far, so the CClient overload goes on
                // to call Send with that partial length.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21101, e.ToString(), e);
                ErrorOccured(eArgs);                
            }

            return iLength;
        }

        /// <summary>
        /// Allocates a new buffer on each call, so consecutive sends never reuse earlier contents.
        /// It fills the buffer through the ref overload above and sends it with this message's id.
        /// </summary>
        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            // Keeps every byte past the written length at zero, so the unused tail of the
            // 10240-byte buffer holds no leftover data.
            Array.Clear(stream, 0, 10240);

            try
            {   
                // Exceptions inside the ref overload are reported there and not rethrown, so
                // control always reaches Send with whatever length that overload returned.
                iLength = MakeByteStream(ref stream);
                
                // Send receives the constant 20000, the body length, message id 21101 and the
                // buffer. Only a false result counts as failure, and it is thrown so that the
                // catch below reports it under the same id.
                if (!client.Send(20000, iLength, 21101, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                // Catches both the thrown false-return case and any exception raised by Send
                // itself. Nothing propagates to the caller, who learns of failure only through
                // ErrorOccured.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21101, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22108  GAME_ANS_FASHION_EQUIP
    public class sGAME_ANS_FASHION_EQUIP : AsyncSocketClass, I_PARSE_STREAM
    {    
        // Parsing Variable    
        public byte ack;
        /// <summary>
        /// ack is always read first and err second in the answers here. This class stores both as
        /// raw values and does not interpret them.
        /// </summary>
        public ushort err;
        /// <summary>
        /// Set only by ParseByteStream. Between parses it keeps the value from the previous answer,
        /// so a reused instance shows stale data until the next parse succeeds.
        /// </summary>
        public sbyte inventoryIndex;        

        /// <summary>
        /// Only wires up the error handler. Every field stays at its default of 0 until a stream
        /// has been parsed.
        /// </summary>
        public sGAME_ANS_FASHION_EQUIP(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        /// <summary>
        /// Reads from offset 0 of the given buffer, so the buffer must begin with this message's
        /// ack field. iLength is the shared read offset through ack, err and inventoryIndex, and
        /// this order must match the order the server writes them.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                CONVERT_DATA.StreamToSByte(ref stream, ref iLength, ref inventoryIndex );
            }

            catch(Exception e)
            {
                // If any read throws, fields read before the failure hold new values and the rest
                // keep their old ones. Callers cannot tell from the fields alone which ones were
                // updated.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22108, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21102  GAME_REQ_FASHION_RELEASE
    public class sGAME_REQ_FASHION_RELEASE : AsyncSocketClass, I_MAKE_STREAM
    {    
        // Make Variable
        public sbyte inventoryIndex;        

        /// <summary>
        /// Same wiring as the equip request: only the handler is attached, and inventoryIndex is
        /// left at 0 until assigned.
        /// </summary>
        public sGAME_REQ_FASHION_RELEASE(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        /// <summary>
        /// Same body shape as the equip request, with a single sbyte field. The returned length is
        /// whatever the one CONVERT_DATA call left in iLength, or 0 if that call threw before
        /// advancing it.
        /// </summary>
        public int MakeByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, inventoryIndex );
            }

            catch(Exception e)
            {
                // Reports under 21102, the same id used for sending, so the error id always
                // matches the message that failed.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21102, e.ToString(), e);
                ErrorOccured(eArgs);                
            }

            return iLength;
        }

        /// <summary>
        /// Build-and-send path. A failed write inside the ref overload does not stop the Send
        /// below, because that overload swallows its own exception.
        /// </summary>
        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                iLength = MakeByteStream(ref stream);
                
                // Identical to the equip send apart from message id 21102.
                if (!client.Send(20000, iLength, 21102, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                // Reports send failures under the same id, 21102.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21102, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22109  GAME_ANS_FASHION_RELEASE
    public class sGAME_ANS_FASHION_RELEASE : AsyncSocketClass, I_PARSE_STREAM
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// Holds five slots, while the release request sends a single index. A successful parse
        /// overwrites all five.
        /// </summary>
        public sbyte[] inventoryIndex = new sbyte [5];        

        public sGAME_ANS_FASHION_RELEASE(AsyncSocketErrorEventHandler handler)
        {            
            // Zeroes the new array so every slot reads as 0 before the first parse.
            Array.Clear(inventoryIndex, 0, 5);
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // Reads five sbytes, in array order, right after ack and err. The count 5 passed
                // here must stay equal to the array length allocated above.
                CONVERT_DATA.StreamToMultiSByte(ref stream, ref iLength, ref inventoryIndex, 5 );
            }

            catch(Exception e)
            {
                // On failure, ack and err may already hold new values while some of the five slots
                // still hold values from an earlier answer.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22109, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21103  GAME_REQ_FASHION_ALL_EQUIP
    public class sGAME_REQ_FASHION_ALL_EQUIP : AsyncSocketClass
    {    
        // Make Variable        
        public short[] inventoryIndex = new short [5];        

        /// <summary>
        /// Declares no ref-buffer overload, so the only way to serialize this request is
        /// MakeByteStream(CClient), which builds and sends in one step.
        /// </summary>
        public sGAME_REQ_FASHION_ALL_EQUIP(AsyncSocketErrorEventHandler handler)
        {            
            // All five indexes start at 0, so any slot the caller leaves unset is sent as 0.
            Array.Clear(inventoryIndex, 0, 5);
            OnError += handler;
        }

        public void MakeByteStream( CClient client )
        {
            // New zeroed buffer for each call, as in the single-item requests.
            byte[] stream = new byte[ 10240 ];
            int iLength=0;
            Array.Clear(stream, 0, 10240);
        
            try
            {
                // Always writes all five shorts in index order. For example, inventoryIndex = {3,
                // 7, 0, 0, 0} goes out as 3, 7, 0, 0, 0, so the body cannot tell an unset slot
                // apart from index 0.
                for(int i=0; i<5; i++)
                {
                    CONVERT_DATA.ShortToStream(ref stream, ref iLength, inventoryIndex[i] );
                }
                
                // Build and send share one try block here. If any ShortToStream call throws, Send
                // is skipped entirely, unlike the requests above whose separate ref overload
                // swallows write errors.
                if (!client.Send(20000, iLength, 21103, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                // Reports write and send failures alike under 21103.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21103, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22110  GAME_ANS_FASHION_ALL_EQUIP
    public class sGAME_ANS_FASHION_ALL_EQUIP : AsyncSocketClass
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// Five shorts, matching the request's element type, read back in the same index order.
        /// </summary>
        public short [] inventoryIndex = new short [5];        

        public sGAME_ANS_FASHION_ALL_EQUIP(AsyncSocketErrorEventHandler handler)
        {            
            // Zeroes the slots so they read 0 until the first successful parse.
            Array.Clear(inventoryIndex, 0, 5);
            OnError += handler;
        }

        /// <summary>
        /// The class does not declare I_PARSE_STREAM, so callers reach this method only through the
        /// concrete type.
        /// </summary>
        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                
                // The loop bound 5 matches the array length. If a read throws partway through,
                // earlier slots hold new values and later slots keep their old ones.
                for(int i=0; i<5; i++)
                {
                    CONVERT_DATA.StreamToShort(ref stream, ref iLength, ref inventoryIndex[i] );
                }
            }

            catch(Exception e)
            {
                // Reported under the answer id 22110, not the request id.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22110, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21104  GAME_REQ_FASHION_ALL_RELEASE
    public class sGAME_REQ_FASHION_ALL_RELEASE : AsyncSocketClass
    {    
        // Make Variable        
        public sbyte[] inventoryIndex = new sbyte [5];        

        /// <summary>
        /// Like the all-equip request, this class has only the CClient send path.
        /// </summary>
        public sGAME_REQ_FASHION_ALL_RELEASE(AsyncSocketErrorEventHandler handler)
        {            
            // These indexes are sbytes, while the all-equip request uses shorts, so the two
            // all-slot requests have different body layouts.
            Array.Clear(inventoryIndex, 0, 5);
            OnError += handler;
        }

        public void MakeByteStream( CClient client )
        {
            byte[] stream = new byte[ 10240 ];
            int iLength=0;
            Array.Clear(stream, 0, 10240);
        
            try
            {
                // Writes the five sbytes as one block through the multi-value helper. The count 5
                // must match the array, and unset slots go out as 0.
                CONVERT_DATA.MultiSByteToStream(ref stream, ref iLength, inventoryIndex, 5 );
                
                // Reached only if the write above did not throw. The message id is 21104.
                if (!client.Send(20000, iLength, 21104, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21104, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22111  GAME_ANS_FASHION_ALL_RELEASE
    public class sGAME_ANS_FASHION_ALL_RELEASE : AsyncSocketClass
    {    
        // Parsing Variable    
        public byte ack;
        /// <summary>
        /// Read immediately after ack, as in every answer here.
        /// </summary>
        public ushort err;
        /// <summary>
        /// Five sbyte slots, the same shape as the all-release request's body.
        /// </summary>
        public sbyte[] inventoryIndex = new sbyte [5];        

        public sGAME_ANS_FASHION_ALL_RELEASE(AsyncSocketErrorEventHandler handler)
        {            
            // Starts all slots at 0 before any parse.
            Array.Clear(inventoryIndex, 0, 5);
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // Reads five sbytes in one call after the ack and err header. The count must stay
                // equal to the array length.
                CONVERT_DATA.StreamToMultiSByte(ref stream, ref iLength, ref inventoryIndex, 5 );
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22111, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21109  GAME_REQ_CLUB_BUY
    public class sGAME_REQ_CLUB_BUY : AsyncSocketClass, I_MAKE_STREAM
    {    
        // Make Variable
        public byte moneyType;
        /// <summary>
        /// count is sent as given and is never checked against how many shopId entries are filled.
        /// The body always carries all ten ids.
        /// </summary>
        public byte count;
        /// <summary>
        /// Fixed at ten slots. Slots the caller does not set stay 0 because of the constructor's
        /// clear.
        /// </summary>
        public int [] shopId = new int[10];

        public sGAME_REQ_CLUB_BUY(AsyncSocketErrorEventHandler handler)
        {            
            // Clears the ten ids so unused slots are sent as zeros.
            Array.Clear(shopId, 0, 10);
            OnError += handler;
        }

        /// <summary>
        /// Body order is moneyType, count, then shopId[0] through shopId[9]. For example, moneyType
        /// 1, count 2 and shopId {101, 102, 0, …} are written as 1, 2, 101, 102 followed by eight
        /// zeros.
        /// </summary>
        public int MakeByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.ByteToStream(ref stream, ref iLength, moneyType );
                CONVERT_DATA.ByteToStream(ref stream, ref iLength, count );
                // Writes every slot regardless of count, so the body length is the same for every
                // call.
                for (int i=0; i<10; i++)
                {
                    CONVERT_DATA.IntToStream(ref stream, ref iLength, shopId[i] );
                }
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21109, e.ToString(), e);
                ErrorOccured(eArgs);                
            }

            return iLength;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                iLength = MakeByteStream(ref stream);
                
                // Message id 21109. A write error inside the ref overload is already reported, yet
                // Send is still attempted with the partial length.
                if (!client.Send(20000, iLength, 21109, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21109, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22116  GAME_ANS_CLUB_BUY
    public class sGAME_ANS_CLUB_BUY : AsyncSocketClass, I_PARSE_STREAM
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// Read after err and before moneyType, while in the request moneyType comes first. The
        /// read order below, not the request, defines this layout.
        /// </summary>
        public int money;
        public byte moneyType;
        /// <summary>
        /// Parsed as received, but not used to limit the item loop.
        /// </summary>
        public byte count;   
        /// <summary>
        /// Ten item objects created once in the constructor and refilled in place on every parse
        /// instead of being replaced.
        /// </summary>
        public CLUBITEM[] clubItem = new CLUBITEM [10];

        public sGAME_ANS_CLUB_BUY(AsyncSocketErrorEventHandler handler)
        {            
            // Fills every slot before the first parse, because ParseByteStream calls into each of
            // the ten elements.
            for(int i=0;i<10;i++)
            {
                clubItem[i] = new CLUBITEM();                
            }
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                CONVERT_DATA.StreamToInt(ref stream, ref iLength, ref money );
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref moneyType );
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref count );
                // Always parses ten items, whatever count says. Each item reads its own fields
                // from the shared iLength, so the items must be read in order, and each item's
                // layout decides where the next one starts.
                for (int i=0; i<10; i++)
                {
                    clubItem[i].ParseByteStream(ref stream, ref iLength);
                }                
            }

            catch(Exception e)
            {
                // A failure partway through the items leaves the earlier items with new data and
                // the later ones with old data.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22116, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21110  GAME_REQ_CLUB_SELL
    public class sGAME_REQ_CLUB_SELL : AsyncSocketClass, I_MAKE_STREAM
    {    
        // Make Variable
        public sbyte inventoryIndex;        

        /// <summary>
        /// Only attaches the handler; inventoryIndex must be set before sending.
        /// </summary>
        public sGAME_REQ_CLUB_SELL(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        /// <summary>
        /// Single-sbyte body, with the same offset handling and error reporting as the fashion
        /// requests.
        /// </summary>
        public int MakeByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, inventoryIndex );
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21110, e.ToString(), e);
                ErrorOccured(eArgs);                
            }

            return iLength;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                iLength = MakeByteStream(ref stream);
                
                // Message id 21110. As elsewhere, only a false return from Send becomes an
                // exception here.
                if (!client.Send(20000, iLength,21110, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21110, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22117  GAME_ANS_CLUB_SELL
    public class sGAME_ANS_CLUB_SELL : AsyncSocketClass, I_PARSE_STREAM
    {    
        // Parsing Variable    
        public byte ack;
        /// <summary>
        /// Read at offset 0, before any payload.
        /// </summary>
        public ushort err;
        /// <summary>
        /// An int read straight after err, parsed the same way as the money field in the buy
        /// answers.
        /// </summary>
        public int gMoney;
        /// <summary>
        /// Read last, after the int.
        /// </summary>
        public sbyte inventoryIndex;        

        public sGAME_ANS_CLUB_SELL(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // The int must be read before the sbyte; swapping these two reads would shift
                // every later offset.
                CONVERT_DATA.StreamToInt(ref stream, ref iLength, ref gMoney );
                CONVERT_DATA.StreamToSByte(ref stream, ref iLength, ref inventoryIndex );                
            }

            catch(Exception e)
            {
                // Reported under the answer id 22117.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22117, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21112  GAME_REQ_CLUB_USE_START
    public class sGAME_REQ_CLUB_USE_START : AsyncSocketClass, I_MAKE_STREAM
    {    
        // Make Variable
        public sbyte inventoryIndex;        

        /// <summary>
        /// Handler wiring only; the body is a single inventoryIndex.
        /// </summary>
        public sGAME_REQ_CLUB_USE_START(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        /// <summary>
        /// One-field body, returned length as left by the single write.
        /// </summary>
        public int MakeByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, inventoryIndex );
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21112, e.ToString(), e);
                ErrorOccured(eArgs);                
            }

            return iLength;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                iLength = MakeByteStream(ref stream);
                
                // Message id 21112, sent with the same constant first argument as every request
                // here.
                if (!client.Send(20000, iLength, 21112, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21112, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22119  GAME_ANS_CLUB_USE_START
    public class sGAME_ANS_CLUB_USE_START : AsyncSocketClass, I_PARSE_STREAM
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// Typed FASHIONITEM rather than the CLUBITEM used by the other club answers, so its parse
        /// layout is FASHIONITEM's.
        /// </summary>
        public FASHIONITEM clubItem;        

        public sGAME_ANS_CLUB_USE_START(AsyncSocketErrorEventHandler handler)
        {            
            // Created up front because the parse calls into this object directly.
            clubItem = new FASHIONITEM();            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // Reads the item's fields starting where err ended. The item's own ParseByteStream
                // decides how far the offset moves.
                clubItem.ParseByteStream(ref stream, ref iLength);                
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22119, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21113  GAME_REQ_CLUB_EQUIP
    public class sGAME_REQ_CLUB_EQUIP : AsyncSocketClass, I_MAKE_STREAM
    {    
        // Make Variable
        public sbyte inventoryIndex;        

        /// <summary>
        /// Handler wiring only.
        /// </summary>
        public sGAME_REQ_CLUB_EQUIP(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public int MakeByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, inventoryIndex );
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21113, e.ToString(), e);
                ErrorOccured(eArgs);                
            }

            return iLength;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                iLength = MakeByteStream(ref stream);
                
                // Message id 21113; the rest of the send path matches the other single-index
                // requests.
                if (!client.Send(20000, iLength, 21113, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21113, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22120  GAME_ANS_CLUB_EQUIP
    public class sGAME_ANS_CLUB_EQUIP : AsyncSocketClass, I_PARSE_STREAM
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// Set only by a successful read after ack and err.
        /// </summary>
        public sbyte inventoryIndex;        

        public sGAME_ANS_CLUB_EQUIP(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // Reads the single sbyte payload after the header.
                CONVERT_DATA.StreamToSByte(ref stream, ref iLength, ref inventoryIndex );                
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22120, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21114  GAME_REQ_CLUB_RELEASE
    public class sGAME_REQ_CLUB_RELEASE : AsyncSocketClass, I_MAKE_STREAM
    {    
        // Make Variable
        public sbyte inventoryIndex;        

        /// <summary>
        /// Handler wiring only; the body is the one sbyte index.
        /// </summary>
        public sGAME_REQ_CLUB_RELEASE(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public int MakeByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, inventoryIndex );
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21114, e.ToString(), e);
                ErrorOccured(eArgs);                
            }

            return iLength;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                iLength = MakeByteStream(ref stream);
                
                // Message id 21114.
                if (!client.Send(20000, iLength, 21114, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21114, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22121  GAME_ANS_CLUB_RELEASE
    public class sGAME_ANS_CLUB_RELEASE : AsyncSocketClass, I_PARSE_STREAM
    {    
        // Parsing Variable    
        public byte ack;   
        public ushort err;
        /// <summary>
        /// Like the other single-index answers, keeps its old value if the parse fails before
        /// reaching it.
        /// </summary>
        public sbyte inventoryIndex;        

        public sGAME_ANS_CLUB_RELEASE(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // Payload is the single sbyte after the header.
                CONVERT_DATA.StreamToSByte(ref stream, ref iLength, ref inventoryIndex );                
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22121, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21339  GAME_REQ_CLUB_COMPOSE
    public class sGAME_REQ_CLUB_COMPOSE : AsyncSocketClass
    {    
        // Make Variable
        public sbyte baseInvenIndex;
        /// <summary>
        /// Written second, straight after baseInvenIndex.
        /// </summary>
        public sbyte materialInvenIndex;
        /// <summary>
        /// A full int, while the other requests' money selectors are single bytes, so this body is
        /// sbyte, sbyte, int in that order.
        /// </summary>
        public int costType;

        public sGAME_REQ_CLUB_COMPOSE(AsyncSocketErrorEventHandler handler)
        {            
            // No defaults are set; all three fields are 0 until assigned.
            OnError += handler;
        }

        /// <summary>
        /// Builds and sends in one try block, so a failing write skips Send.
        /// </summary>
        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                // The order base, material, cost must match the server's read order.
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, baseInvenIndex );
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, materialInvenIndex );
                CONVERT_DATA.IntToStream(ref stream, ref iLength, costType );
                
                // Message id 21339, reached only after all three writes succeed.
                if (!client.Send(20000, iLength, 21339, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21339, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22355  GAME_ANS_CLUB_COMPOSE
    public class sGAME_ANS_CLUB_COMPOSE : AsyncSocketClass
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// Four int-sized reads follow the header before the item.
        /// </summary>
        public int result;
        public int costType;
        public int remainMoney;
        /// <summary>
        /// Created in the constructor and refilled in place by each parse.
        /// </summary>
        public CLUBITEM clubItem;        

        public sGAME_ANS_CLUB_COMPOSE(AsyncSocketErrorEventHandler handler)
        {            
            clubItem = new CLUBITEM();            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // result, costType and remainMoney are read in this fixed order, and the item
                // follows them.
                CONVERT_DATA.StreamToInt(ref stream, ref iLength, ref result );
                CONVERT_DATA.StreamToInt(ref stream, ref iLength, ref costType );
                CONVERT_DATA.StreamToInt(ref stream, ref iLength, ref remainMoney );
                // The item is read last, from the offset the three ints leave behind.
                clubItem.ParseByteStream(ref stream, ref iLength);                
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22355, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21341  GAME_REQ_CLUB_COMPOSE_RESTORE
    public class sGAME_REQ_CLUB_COMPOSE_RESTORE : AsyncSocketClass
    {    
        // Make Variable
        public sbyte invenIndex;
        /// <summary>
        /// One byte, written after the sbyte index.
        /// </summary>
        public byte choice;

        public sGAME_REQ_CLUB_COMPOSE_RESTORE(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                // Body order is invenIndex then choice.
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, invenIndex );
                CONVERT_DATA.ByteToStream(ref stream, ref iLength, choice );
                
                // Message id 21341.
                if (!client.Send(20000, iLength, 21341, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21341, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22357  GAME_ANS_CLUB_COMPOSE_RESTORE
    public class sGAME_ANS_CLUB_COMPOSE_RESTORE : AsyncSocketClass
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// Created in the constructor so the parse below can call into it.
        /// </summary>
        public CLUBITEM clubItem;        

        public sGAME_ANS_CLUB_COMPOSE_RESTORE(AsyncSocketErrorEventHandler handler)
        {            
            clubItem = new CLUBITEM();            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // The item follows the header directly, with no ints before it, unlike the compose
                // answer.
                clubItem.ParseByteStream(ref stream, ref iLength);                
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22357, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21204  GAME_REQ_PACKAGE_BUY
    public class sGAME_REQ_PACKAGE_BUY : AsyncSocketClass, I_MAKE_STREAM
    {    
        // Make Variable
        public int shopId;     

        /// <summary>
        /// Handler wiring only; shopId must be set before sending.
        /// </summary>
        public sGAME_REQ_PACKAGE_BUY(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        /// <summary>
        /// The body is the single int shopId, and the returned length reflects that one write.
        /// </summary>
        public int MakeByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.IntToStream(ref stream, ref iLength, shopId );
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21204, e.ToString(), e);
                ErrorOccured(eArgs);                
            }

            return iLength;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                iLength = MakeByteStream(ref stream);
                
                // Message id 21204.
                if (!client.Send(20000, iLength, 21204, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21204, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22141  GAME_ANS_PACKAGE_BUY
    public class sGAME_ANS_PACKAGE_BUY : AsyncSocketClass, I_PARSE_STREAM
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// The money type is read before the amount here, while the club buy answer reads the
        /// amount first, so the two layouts are not interchangeable.
        /// </summary>
        public byte moneyType;
        /// <summary>
        /// An int read last, after the byte.
        /// </summary>
        public int money;        

        public sGAME_ANS_PACKAGE_BUY(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // The byte comes first and the int second; reversing these reads would misplace
                // both values.
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref moneyType );
                CONVERT_DATA.StreamToInt(ref stream, ref iLength, ref money );                
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22141, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21119  GAME_REQ_GOLFBAG_BUY
    public class sGAME_REQ_GOLFBAG_BUY : AsyncSocketClass
    {    
        // Make Variable
        public int shopId;
        /// <summary>
        /// Written after shopId, while in the club buy request moneyType is written first.
        /// </summary>
        public byte moneyType;

        public sGAME_REQ_GOLFBAG_BUY(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        /// <summary>
        /// Builds and sends in one try block, so a failed write skips Send.
        /// </summary>
        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                // int shopId first, byte moneyType second.
                CONVERT_DATA.IntToStream(ref stream, ref iLength, shopId );
                CONVERT_DATA.ByteToStream(ref stream, ref iLength, moneyType );
                
                // Message id 21119.
                if (!client.Send(20000, iLength, 21119, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21119, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22126  GAME_ANS_GOLFBAG_BUY
    public class sGAME_ANS_GOLFBAG_BUY : AsyncSocketClass
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        public int money;
        public byte moneyType;
        /// <summary>
        /// Filled in place on each parse, after money and moneyType.
        /// </summary>
        public GOLFBAGITEM golfbagItem;        

        public sGAME_ANS_GOLFBAG_BUY(AsyncSocketErrorEventHandler handler)
        {            
            // Created before any parse, because the parse calls into it.
            golfbagItem = new GOLFBAGITEM();            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // money precedes moneyType, the same order as the club buy answer.
                CONVERT_DATA.StreamToInt(ref stream, ref iLength, ref money );
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref moneyType );
                // Reads the item from where moneyType ended.
                golfbagItem.ParseByteStream(ref stream, ref iLength);                
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22126, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21120  GAME_REQ_GOLFBAG_SELL
    public class sGAME_REQ_GOLFBAG_SELL : AsyncSocketClass
    {    
        // Make Variable
        public sbyte inventoryIndex;        

        /// <summary>
        /// Handler wiring only.
        /// </summary>
        public sGAME_REQ_GOLFBAG_SELL(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                // Single sbyte body, written directly with no ref overload.
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, inventoryIndex );
                
                // Message id 21120; Send is skipped if the write above throws.
                if (!client.Send(20000, iLength, 21120, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21120, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

// 22127  GAME_ANS_GOLFBAG_SELL
    public class sGAME_ANS_GOLFBAG_SELL : AsyncSocketClass
    {    
        // Parsing Variable    
        public byte ack;
        public ushort err;
        /// <summary>
        /// An int read right after err.
        /// </summary>
        public int gMoney;
        public sbyte inventoryIndex;        

        public sGAME_ANS_GOLFBAG_SELL(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public void ParseByteStream(ref byte[] stream)
        {   
            int iLength = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref iLength, ref ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref iLength, ref err);
                // int first, then the sbyte index, the same layout as the club sell answer.
                CONVERT_DATA.StreamToInt(ref stream, ref iLength, ref gMoney );
                CONVERT_DATA.StreamToSByte(ref stream, ref iLength, ref inventoryIndex );                
            }

            catch(Exception e)
            {
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(22127, e.ToString(), e);
                ErrorOccured(eArgs);                
            }
        }
    }

// 21121  GAME_REQ_GOLFBAG_EQUIP
    public class sGAME_REQ_GOLFBAG_EQUIP : AsyncSocketClass
    {    
        // Make Variable
        public sbyte inventoryIndex;        

        /// <summary>
        /// Handler wiring only; inventoryIndex defaults to 0.
        /// </summary>
        public sGAME_REQ_GOLFBAG_EQUIP(AsyncSocketErrorEventHandler handler)
        {            
            OnError += handler;
        }

        public void MakeByteStream( CClient client )
        {
            // Buffer Clear
            byte[] stream = new byte[ 10240 ];
            int iLength=0;   
            Array.Clear(stream, 0, 10240);

            try
            {   
                // Single sbyte body written at offset 0.
                CONVERT_DATA.SByteToStream(ref stream, ref iLength, inventoryIndex );
                
                // Message id 21121. A false return is thrown and reported below.
                if (!client.Send(20000, iLength, 21121, stream))
                {
                    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
                }
            }
            
            catch(Exception e)
            {
                // Both write and send failures are reported under 21121 and never reach the
                // caller.
                AsyncSocketErrorEventArgs eArgs = new AsyncSocketErrorEventArgs(21121, e.ToString(), e);
                ErrorOccured(eArgs);                              
            }
        }
    }

}
