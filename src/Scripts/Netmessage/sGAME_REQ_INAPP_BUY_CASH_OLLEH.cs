/*
 * Sends a purchase request of this store type to the game server. It writes shopId, isGift, an
 * 18-char recvLoginId and a 32-byte trId, in that order, into a zeroed buffer. The filled length
 * then goes to Send with the GAME_REQ_INAPP_BUY_CASH_OLLEH id. The constructor allocates both
 * arrays at exactly the lengths written, and a Send failure or encoding exception is reported
 * through ErrorOccured.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;
namespace NetMessage
{
	public class	sGAME_REQ_INAPP_BUY_CASH_OLLEH :AsyncSocketClass // 상품구매 요청
	{
		public int	shopId;
		public byte	isGift;
		public char[]	recvLoginId;
		public byte[]	trId;
		public sGAME_REQ_INAPP_BUY_CASH_OLLEH(AsyncSocketErrorEventHandler handler) 
		{
			recvLoginId = new char[18];
			trId = new byte[32];
			System.Array.Clear(recvLoginId, 0, (int)18);
			System.Array.Clear(trId, 0, (int)32);
			OnError += handler;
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
			// recvLoginId is always sent at 18 chars, whether or not isGift is set, so trId always
			// starts at the same place in the body.
			CONVERT_DATA.CharToStream(ref stream, ref _offset, recvLoginId, 18);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, trId, 32);

			if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, _offset, (int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_OLLEH, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_OLLEH, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
