/*
 * Sends a purchase request of this store type to the game server. It writes shopId, the isGift
 * byte, an 18-char recvLoginId and a 16-byte transactionId, in that order, into a zeroed
 * 10240-byte buffer. The constructor sizes both arrays to the lengths MakeByteStream writes. If
 * Send returns false, the method throws internally so the failure reaches ErrorOccured with the
 * GAME_REQ_INAPP_BUY_CASH_LEBI id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;
namespace NetMessage 
{
	public class	sGAME_REQ_INAPP_BUY_CASH_LEBI :AsyncSocketClass 
	{ 
		public int	shopId;
		public byte	isGift;
		public char[]	recvLoginId;
		public byte[]	transactionId;
		public sGAME_REQ_INAPP_BUY_CASH_LEBI(AsyncSocketErrorEventHandler handler) 
		{
			recvLoginId = new char[18];
			System.Array.Clear(recvLoginId, 0, (int)18);
			transactionId = new byte[16];
			System.Array.Clear(transactionId, 0, (int)16);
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
			// recvLoginId is written at its full 18 chars whatever isGift holds, so the layout
			// does not change between gift and non-gift purchases.
			CONVERT_DATA.CharToStream(ref stream, ref _offset, recvLoginId, 18);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, transactionId, 16);

			if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, _offset, (int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_LEBI, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_LEBI, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
