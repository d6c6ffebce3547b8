/*
 * Builds outgoing request packets and parses incoming answer and notification packets for
 * inventory actions on golf bags, corver items and use items. Each request class writes its public
 * fields in a fixed order into a fresh 10240-byte buffer and passes the written length and its
 * eSERVER_GAME_REQ id to CClient.Send. Each answer or notification class reads its public fields
 * from a received byte array, starting at offset 0 and in a fixed order that must match the
 * sender's layout. All classes take an error handler in their constructor, add it to OnError, and
 * report any exception by passing AsyncSocketErrorEventArgs with the message id to ErrorOccured
 * instead of rethrowing.
 */
using System;
using Interface;


namespace NetMessage
{
    /// <summary>
    /// Answer to a golf bag equip request, with the layout ack, err, inventoryIndex.
    /// </summary>
    public class sGAME_ANS_GOLFBAG_EQUIP : AsyncSocketClass
    {
    	/// <summary>
    	/// Every ANS class in this file reads ack and then err before its own fields, so those two
    	/// always occupy the head of an answer body.
    	/// </summary>
    	public		byte			ack;
        public		ushort			err;
        public		sbyte			inventoryIndex;
        public sGAME_ANS_GOLFBAG_EQUIP(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		/// <summary>
		/// The offset i starts at 0, so the first byte of stream is taken as ack. The same i is
		/// passed by ref to each helper, so the order of these calls decides which bytes land in
		/// which field.
		/// </summary>
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
			}
			catch (Exception e)
			{
				// A failure partway through leaves fields read before the failure with new values
				// and later fields with whatever the previous parse left, because the instance's
				// fields are not reset first.
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GOLFBAG_EQUIP, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to release a golf bag, sending only the inventory slot index.
    /// </summary>
    public class sGAME_REQ_GOLFBAG_RELEASE : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        public sGAME_REQ_GOLFBAG_RELEASE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		/// <summary>
		/// Writes the fields into a local buffer and sends the first i bytes under this request's
		/// id. Nothing is returned; success or failure is visible only through the OnError handler.
		/// </summary>
		public void MakeByteStream(CClient client)
		{
			// A new buffer is allocated on every call, so no state is shared between sends. The
			// message must fit in 10240 bytes.
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, inventoryIndex);
				// A false return from Send is turned into an exception so that it goes through the
				// same catch block as a serialization failure.
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_GOLFBAG_RELEASE, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				// The error is tagged with the request id, not an answer id, so a handler can tell
				// which send failed.
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GOLFBAG_RELEASE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a golf bag release, with the same ack, err, inventoryIndex layout as the equip
    /// answer but reported under its own id.
    /// </summary>
    public class sGAME_ANS_GOLFBAG_RELEASE : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		sbyte			inventoryIndex;
        public sGAME_ANS_GOLFBAG_RELEASE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GOLFBAG_RELEASE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to compose two golf bags, naming a base slot, a material slot and a cost type.
    /// </summary>
    public class sGAME_REQ_GOLFBAG_COMPOSE : AsyncSocketClass
    {
    	public		sbyte			baseInvenIndex;
        public		sbyte			materialInvenIndex;
        /// <summary>
        /// Sent as the last field after the two slot indexes. If each helper writes its type's own
        /// width, the body is 1 + 1 + 4 = 6 bytes and i ends at 6.
        /// </summary>
        public		Int32 			costType;
        
        public sGAME_REQ_GOLFBAG_COMPOSE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, baseInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref i, materialInvenIndex);
                // Written after both indexes. Swapping these lines would change the wire layout
                // the receiver expects.
                CONVERT_DATA.IntToStream(ref stream, ref i, costType);
				
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_GOLFBAG_COMPOSE, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GOLFBAG_COMPOSE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a golf bag compose, carrying a result code, the echoed cost type, the remaining
    /// money and the resulting bag.
    /// </summary>
    public class sGAME_ANS_GOLFBAG_COMPOSE : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        /// <summary>
        /// Read as a raw Int32. Its values are not interpreted here.
        /// </summary>
        public		Int32			result;
        public 		Int32 			costType;
        public 		Int32 			remainMoney;
        /// <summary>
        /// This field is allocated once in the constructor and then refilled in place by every
        /// parse.
        /// </summary>
        public		GOLFBAGITEM		golfbagItem;
        
        public sGAME_ANS_GOLFBAG_COMPOSE(AsyncSocketErrorEventHandler handler)
		{
			// Created before any parse because ParseByteStream calls into golfbagItem without
			// checking it for null.
			golfbagItem = new GOLFBAGITEM();
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref result);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref costType);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref remainMoney);
				
				// The nested item continues reading from the offset left after remainMoney, so it
				// must stay the last step.
				golfbagItem.ParseByteStream(ref stream, ref i);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GOLFBAG_COMPOSE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to restore a composed golf bag, sending a slot index and a one-byte choice.
    /// </summary>
    public class sGAME_REQ_GOLFBAG_COMPOSE_RESTORE : AsyncSocketClass
    {
    	public		sbyte			invenIndex;
        /// <summary>
        /// Sent as a single byte after invenIndex. Its meaning is not decoded here.
        /// </summary>
        public		byte			choice;
        
        public sGAME_REQ_GOLFBAG_COMPOSE_RESTORE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, invenIndex);
                CONVERT_DATA.ByteToStream(ref stream, ref i, choice);
				
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_GOLFBAG_COMPOSE_RESTORE, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_GOLFBAG_COMPOSE_RESTORE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a compose restore, with ack and err followed directly by a full GOLFBAGITEM
    /// record.
    /// </summary>
    public class sGAME_ANS_GOLFBAG_COMPOSE_RESTORE : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		GOLFBAGITEM		golfbagItem;
        
        public sGAME_ANS_GOLFBAG_COMPOSE_RESTORE(AsyncSocketErrorEventHandler handler)
		{
			golfbagItem = new GOLFBAGITEM();
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				
				// Reads the item right after err, at the offset where the two header fields ended.
				golfbagItem.ParseByteStream(ref stream, ref i);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_GOLFBAG_COMPOSE_RESTORE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to buy a corver item from a shop entry, paid with a given money type.
    /// </summary>
    public class sGAME_REQ_CORVER_BUY : AsyncSocketClass
    {
    	public		Int32			shopId;
        public		byte			moneyType;
        public sGAME_REQ_CORVER_BUY(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				// The shop id goes first as an Int32 and the money type follows as one byte. The
				// same layout is used by the use-item buy requests below.
				CONVERT_DATA.IntToStream(ref stream, ref i, shopId);
                CONVERT_DATA.ByteToStream(ref stream, ref i, moneyType);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_CORVER_BUY, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CORVER_BUY, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a corver buy, with the balance, the money type and the bought item.
    /// </summary>
    public class sGAME_ANS_CORVER_BUY : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        /// <summary>
        /// Read before moneyType. In the request the order is shopId then moneyType, so the answer
        /// layout is not a mirror of the request.
        /// </summary>
        public		Int32			money;
        public		byte			moneyType;
        public		CORVERITEM		corverItem;
        
        public sGAME_ANS_CORVER_BUY(AsyncSocketErrorEventHandler handler)
		{
			// CORVERITEM is created once here and refilled in place on each parse.
			corverItem = new CORVERITEM();
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref money);
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref moneyType);
				
				// The nested parse reads from the shared offset after moneyType and must stay
				// last.
				corverItem.ParseByteStream(ref stream, ref i);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CORVER_BUY, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to sell the corver item in one inventory slot.
    /// </summary>
    public class sGAME_REQ_CORVER_SELL : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        public sGAME_REQ_CORVER_SELL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, inventoryIndex);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_CORVER_SELL, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CORVER_SELL, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a corver sell, reporting gMoney and the slot that was sold.
    /// </summary>
    public class sGAME_ANS_CORVER_SELL : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        /// <summary>
        /// Read as an Int32 between err and inventoryIndex. A layout change on the sending side
        /// shifts every later field.
        /// </summary>
        public		Int32			gMoney;
        public		sbyte			inventoryIndex;
        public sGAME_ANS_CORVER_SELL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref gMoney);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CORVER_SELL, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to equip the corver item in a slot. It has the same one-field body as the other
    /// equip and release requests, told apart only by the request id passed to Send.
    /// </summary>
    public class sGAME_REQ_CORVER_EQUIP : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        public sGAME_REQ_CORVER_EQUIP(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, inventoryIndex);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_CORVER_EQUIP, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CORVER_EQUIP, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a corver equip, with the layout ack, err, inventoryIndex.
    /// </summary>
    public class sGAME_ANS_CORVER_EQUIP : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		sbyte			inventoryIndex;
        public sGAME_ANS_CORVER_EQUIP(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CORVER_EQUIP, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to release the corver item in a slot.
    /// </summary>
    public class sGAME_REQ_CORVER_RELEASE : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        public sGAME_REQ_CORVER_RELEASE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, inventoryIndex);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_CORVER_RELEASE, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CORVER_RELEASE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a corver release, with the same three-field layout as the equip answer.
    /// </summary>
    public class sGAME_ANS_CORVER_RELEASE : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		sbyte			inventoryIndex;
        public sGAME_ANS_CORVER_RELEASE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CORVER_RELEASE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to compose corver items. Its body layout is the same as the golf bag compose
    /// request: base slot, material slot, cost type.
    /// </summary>
    public class sGAME_REQ_CORVER_COMPOSE : AsyncSocketClass
    {
    	public		sbyte			baseInvenIndex;
        public		sbyte			materialInvenIndex;
        public		Int32 			costType;
        
        public sGAME_REQ_CORVER_COMPOSE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, baseInvenIndex);
                CONVERT_DATA.SByteToStream(ref stream, ref i, materialInvenIndex);
                CONVERT_DATA.IntToStream(ref stream, ref i, costType);
				
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_CORVER_COMPOSE, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CORVER_COMPOSE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a corver compose, laid out like the golf bag compose answer but ending in a
    /// CORVERITEM.
    /// </summary>
    public class sGAME_ANS_CORVER_COMPOSE : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		Int32			result;
        public 		Int32 			costType;
        public 		Int32 			remainMoney;
        public		CORVERITEM		corverItem;
        
        public sGAME_ANS_CORVER_COMPOSE(AsyncSocketErrorEventHandler handler)
		{
			corverItem = new CORVERITEM();
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref result);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref costType);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref remainMoney);
				
				// Reads the item from the offset after remainMoney. A parse error inside it is
				// caught below and reported under the compose answer id.
				corverItem.ParseByteStream(ref stream, ref i);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CORVER_COMPOSE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to restore a composed corver item, sending a slot index followed by a one-byte
    /// choice.
    /// </summary>
    public class sGAME_REQ_CORVER_COMPOSE_RESTORE : AsyncSocketClass
    {
    	public		sbyte			invenIndex;
        public		byte			choice;
        
        public sGAME_REQ_CORVER_COMPOSE_RESTORE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, invenIndex);
                CONVERT_DATA.ByteToStream(ref stream, ref i, choice);
				
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_CORVER_COMPOSE_RESTORE, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_CORVER_COMPOSE_RESTORE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a corver compose restore, with ack and err followed by one CORVERITEM.
    /// </summary>
    public class sGAME_ANS_CORVER_COMPOSE_RESTORE : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		CORVERITEM		corverItem;
        
        public sGAME_ANS_CORVER_COMPOSE_RESTORE(AsyncSocketErrorEventHandler handler)
		{
			corverItem = new CORVERITEM();
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				
				corverItem.ParseByteStream(ref stream, ref i);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_CORVER_COMPOSE_RESTORE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to buy a use item by shop id and money type.
    /// </summary>
    public class sGAME_REQ_USE_BUY : AsyncSocketClass
    {
    	public		Int32			shopId;
        public		byte			moneyType;
        public sGAME_REQ_USE_BUY(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.IntToStream(ref stream, ref i, shopId);
                CONVERT_DATA.ByteToStream(ref stream, ref i, moneyType);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_USE_BUY, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_USE_BUY, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a use-item buy, carrying the balance, a count, the money type and a fixed block of
    /// ten USEITEM records.
    /// </summary>
    public class sGAME_ANS_USE_BUY : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		Int32			money;
        /// <summary>
        /// Read but not used to bound the loop below. The parse reads ten records whatever value
        /// count holds.
        /// </summary>
        public		byte			count;
        public		byte			moneyType;
        public		USEITEM[]		useItem;
        public sGAME_ANS_USE_BUY(AsyncSocketErrorEventHandler handler)
		{
			// Exactly ten slots are created up front so the parse can fill each in place. This
			// must match the loop bound of ten in ParseByteStream.
			useItem = new USEITEM[10];
			for(Int32 i=0;i<10;++i)
			{
				useItem[i] = new USEITEM();
			}
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref money);
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref count);
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref moneyType);
				// Reads all ten records back to back from the shared offset. The answer body
				// therefore always carries ten USEITEM records after moneyType.
				for(Int32 j=0;j<10;++j)
				{
					useItem[j].ParseByteStream(ref stream, ref i);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_USE_BUY, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to sell a number of use items from one slot.
    /// </summary>
    public class sGAME_REQ_USE_SELL : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        /// <summary>
        /// Written as a ushort after the slot index, so a value from 0 to 65535 can be sent.
        /// </summary>
        public		ushort			sellCount;
        public sGAME_REQ_USE_SELL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		/// <summary>
		/// Unlike the other requests, this returns the offset reached. After a successful send that
		/// offset is the body length; after an error it is however far writing got before the
		/// failure.
		/// </summary>
		public int MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				// The buffer is used straight after allocation. A new byte array in C# is already
				// zero-filled.
				CONVERT_DATA.SByteToStream(ref stream, ref i, inventoryIndex);
				CONVERT_DATA.UShortToStream(ref stream, ref i, sellCount);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_USE_SELL, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_USE_SELL, e.ToString(), e);
				ErrorOccured(args);
			}
			// Returned even after an error has been reported, so a caller cannot tell success from
			// the return value alone.
			return i;
		}
    }
    /// <summary>
    /// Answer to a use-item sell, with money, the slot and how many items remain in it.
    /// </summary>
    public class sGAME_ANS_USE_SELL : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		Int32			gMoney;
        public		sbyte			inventoryIndex;
        /// <summary>
        /// Read last, as a ushort after inventoryIndex.
        /// </summary>
        public		ushort			restCount;
        public sGAME_ANS_USE_SELL(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref i, ref gMoney);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref restCount);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_USE_SELL, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to equip the use item in a slot.
    /// </summary>
    public class sGAME_REQ_USE_EQUIP : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        public sGAME_REQ_USE_EQUIP(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, inventoryIndex);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_USE_EQUIP, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_USE_EQUIP, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a use-item equip, with the layout ack, err, inventoryIndex.
    /// </summary>
    public class sGAME_ANS_USE_EQUIP : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		sbyte			inventoryIndex;
        public sGAME_ANS_USE_EQUIP(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_USE_EQUIP, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request to release the use item in a slot.
    /// </summary>
    public class sGAME_REQ_USE_RELEASE : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        public sGAME_REQ_USE_RELEASE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, inventoryIndex);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_USE_RELEASE, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_USE_RELEASE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer to a use-item release, with the same three-field layout.
    /// </summary>
    public class sGAME_ANS_USE_RELEASE : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		sbyte			inventoryIndex;
        public sGAME_ANS_USE_RELEASE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_USE_RELEASE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request tied to the USE_EXPEND id, sending only a slot index.
    /// </summary>
    public class sGAME_REQ_USE_EXPEND : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        public sGAME_REQ_USE_EXPEND(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.SByteToStream(ref stream, ref i, inventoryIndex);
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_USE_EXPEND, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_USE_EXPEND, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Answer for USE_EXPEND, which adds a ushort restCount after the slot index.
    /// </summary>
    public class sGAME_ANS_USE_EXPEND : AsyncSocketClass
    {
    	public		byte			ack;
        public		ushort			err;
        public		sbyte			inventoryIndex;
        public		ushort			restCount;
        public sGAME_ANS_USE_EXPEND(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref err);
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
				// restCount is read as the fourth field, after the one-byte inventoryIndex.
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref restCount);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_USE_EXPEND, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Notification for USE_EXPEND. Notifications carry no ack or err, so the first bytes of stream
    /// go straight into uniqueId.
    /// </summary>
    public class sGAME_NOT_USE_EXPEND : AsyncSocketClass
    {
    	public		ushort			uniqueId;
        public		ushort			itemId;
        public sGAME_NOT_USE_EXPEND(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				// Two ushorts are read in order, uniqueId then itemId. Errors are reported under
				// the eSERVER_GAME_NOT id rather than an answer id.
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref uniqueId);
				CONVERT_DATA.StreamToUShort(ref stream, ref i, ref itemId);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_USE_EXPEND, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Notification to remove a use item, carrying only the slot index as its first and only field.
    /// </summary>
    public class sGAME_NOT_USE_REMOVE : AsyncSocketClass
    {
    	public		sbyte			inventoryIndex;
        public sGAME_NOT_USE_REMOVE(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToSByte(ref stream, ref i, ref inventoryIndex);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_USE_REMOVE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Notification for USE_RETIRE, with a count byte followed by a fixed block of sixty USEITEM
    /// records.
    /// </summary>
    public class sGAME_NOT_USE_RETIRE : AsyncSocketClass
    {
    	public		byte			count;
        public		USEITEM[]		useItem;
        public sGAME_NOT_USE_RETIRE(AsyncSocketErrorEventHandler handler)
		{
			// Sixty items are allocated once and refilled on every parse. This array size must
			// match the loop bound of sixty below.
			useItem = new USEITEM[60];
			for(Int32 i=0;i<60;++i)
			{
				useItem[i] = new USEITEM();
			}
			OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			Int32	i		= 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref i, ref count);
				// Reads all sixty records whatever count holds, so the notification body always
				// has one count byte followed by sixty records.
				for(Int32 j=0;j<60;++j)
				{
					useItem[j].ParseByteStream(ref stream, ref i);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_USE_RETIRE, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
    /// <summary>
    /// Request for USE_FUNCTION_BUY. Its body matches the use-item buy request, shop id then money
    /// type, and only the request id given to Send differs.
    /// </summary>
    public class sGAME_REQ_USE_FUNCTION_BUY : AsyncSocketClass
    {
    	public		Int32			shopId;
        public		byte			moneyType;
        public sGAME_REQ_USE_FUNCTION_BUY(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[]	stream	= new byte[10240];
			int i		= 0;
			try
			{
				Array.Clear(stream, 0, 10240);
				CONVERT_DATA.IntToStream(ref stream, ref i, shopId);
                CONVERT_DATA.ByteToStream(ref stream, ref i, moneyType);
				// A failed send is raised as an exception here and reported under the
				// USE_FUNCTION_BUY request id.
				if (client.Send(20000, i, (int)eSERVER_GAME_REQ.GAME_REQ_USE_FUNCTION_BUY, stream) == false)
				    throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_USE_FUNCTION_BUY, e.ToString(), e);
				ErrorOccured(args);
			}
		}
    }
}
