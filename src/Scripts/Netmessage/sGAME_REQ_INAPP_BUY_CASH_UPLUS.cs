/*
 * Sends a purchase request of this store type to the game server, made of shopId followed by a
 * 128-byte txId. The constructor allocates and zeroes txId at that length. A false return from
 * Send or any encoding exception is caught and reported through ErrorOccured with the
 * GAME_REQ_INAPP_BUY_CASH_UPLUS id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;
namespace NetMessage
{
	public class	sGAME_REQ_INAPP_BUY_CASH_UPLUS :AsyncSocketClass // 상품구매 요청
	{
		public int	shopId;
		public byte[]	txId;
		public sGAME_REQ_INAPP_BUY_CASH_UPLUS(AsyncSocketErrorEventHandler handler) 
		{
			txId = new byte[128];
			System.Array.Clear(txId, 0, (int)128);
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
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, txId, 128);

			if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, _offset, (int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_UPLUS, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_UPLUS, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
