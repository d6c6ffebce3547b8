/*
 * Sends a purchase request of this store type to the game server. The body is a fixed layout:
 * shopId, isGift, an 18-char recvLoginId, then eight byte fields, each written at a constant
 * length. The constructor allocates and zeroes every array at exactly the length MakeByteStream
 * later writes, so callers fill them in place. A false return from Send is turned into an
 * exception, and it reaches ErrorOccured with the GAME_REQ_INAPP_BUY_CASH_SAMSUNGAPPS id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;
namespace NetMessage
{
	public class	sGAME_REQ_INAPP_BUY_CASH_SAMSUNGAPPS :AsyncSocketClass // 상품구매 요청
	{
		public int	shopId;
		public byte	isGift;
		public char[]	recvLoginId;
		public byte[]	paymentID;
		public byte[]	purchaseID;
		public byte[]	purchaseItemID;
		public byte[]	purchaseTime;
		public byte[]	purchaseURL;
		public byte[]	param1;
		public byte[]	param2;
		public byte[]	param3;

		public sGAME_REQ_INAPP_BUY_CASH_SAMSUNGAPPS(AsyncSocketErrorEventHandler handler) 
		{
			recvLoginId = new char[18];
			System.Array.Clear(recvLoginId, 0, (int)18);
			// The byte fields are sized 32, 128, 32, 32, 128, 128, 128 and 128, which total 736
			// bytes of the body after recvLoginId.
			paymentID = new byte[32];
			System.Array.Clear(paymentID, 0, (int)32);
			purchaseID = new byte[128];
			System.Array.Clear(purchaseID, 0, (int)128);
			purchaseItemID = new byte[32];
			System.Array.Clear(purchaseItemID, 0, (int)32);
			purchaseTime = new byte[32];
			System.Array.Clear(purchaseTime, 0, (int)32);
			purchaseURL = new byte[128];
			System.Array.Clear(purchaseURL, 0, (int)128);
			param1 = new byte[128];
			System.Array.Clear(param1, 0, (int)128);
			param2 = new byte[128];
			System.Array.Clear(param2, 0, (int)128);
			param3 = new byte[128];
			System.Array.Clear(param3, 0, (int)128);
			OnError					+= handler;
		} 
		
		public void	MakeByteStream(CClient client) 
		{
			byte[] stream = new byte[10240];
			int _offset = (int)0;
			System.Array.Clear(stream, 0, (int)10240);

		try 
			{

			
			CONVERT_DATA.IntToStream(ref stream, ref _offset, shopId);
			CONVERT_DATA.ByteToStream(ref stream, ref _offset, isGift);
			CONVERT_DATA.CharToStream(ref stream, ref _offset, recvLoginId, 18);
			// These writes follow the declaration order, and each length here must match the size
			// allocated in the constructor.
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, paymentID, 32);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, purchaseID, 128);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, purchaseItemID, 32);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, purchaseTime, 32);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, purchaseURL, 128);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, param1, 128);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, param2, 128);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, param3, 128);

			if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, _offset, (int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_SAMSUNGAPPS, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_SAMSUNGAPPS, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
