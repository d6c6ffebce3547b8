/*
 * Encodes and sends the login request to the auth server in this order: gameIndex, uid, did, a
 * 64-byte sessionkey and a 64-char appId. The constructor allocates both arrays at 64 elements,
 * and MakeByteStream always passes 64 as their length. Any array put in their place must therefore
 * hold at least that many. A Send failure or an encoding exception is converted into an
 * ErrorOccured report with the AUTH_REQ_LOGIN_AUTH id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sAUTH_REQ_LOGIN_AUTH:AsyncSocketClass 
	{ 
		public int	gameIndex;
		public long uid;
		public long did;
		public byte[] sessionkey;
		public char[] appId;

		public sAUTH_REQ_LOGIN_AUTH(AsyncSocketErrorEventHandler handler) 
		{
			sessionkey = new byte[64];
			appId = new char[64];
			System.Array.Clear(sessionkey, 0, (int)64);
			System.Array.Clear(appId, 0, (int)64);
			OnError					+= handler;
		} 
		
		public void	MakeByteStream(CClient client) 
		{
			byte[] stream = new byte[10240];
			int _offset = (int)0;
			System.Array.Clear(stream, 0, (int)10240);

		try 
			{

			CONVERT_DATA.IntToStream(ref stream, ref _offset, gameIndex);
			CONVERT_DATA.LongToStream(ref stream, ref _offset, uid);
			CONVERT_DATA.LongToStream(ref stream, ref _offset, did);
			CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, sessionkey, 64);
			CONVERT_DATA.CharToStream(ref stream, ref _offset, appId, 64);

			if (!client.Send((int)eSERVER_TYPE.SERVER_AUTH, _offset, (int)eSERVER_AUTH_REQ.AUTH_REQ_LOGIN_AUTH, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_AUTH_REQ.AUTH_REQ_LOGIN_AUTH, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
