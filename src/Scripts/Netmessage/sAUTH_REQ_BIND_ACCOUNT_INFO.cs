/*
 * Builds and sends the bind-account request to the auth server. The caller sets hubUid, guestUid,
 * deviceId, gameIndex and choiceValue, then calls MakeByteStream with a CClient. The fields are
 * written in that order into a zeroed 10240-byte buffer. The final _offset becomes the body length
 * passed to Send together with the SERVER_AUTH target and the AUTH_REQ_BIND_ACCOUNT_INFO id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sAUTH_REQ_BIND_ACCOUNT_INFO:AsyncSocketClass 
	{ 
		public long hubUid;
		public long	guestUid;
		public long	deviceId;
		public int	gameIndex;
		public byte	choiceValue;

		public sAUTH_REQ_BIND_ACCOUNT_INFO(AsyncSocketErrorEventHandler handler) 
		{
			OnError					+= handler;
		} 
		
		public void	MakeByteStream(CClient client) 
		{
			byte[] stream = new byte[10240];
			int _offset = (int)0;
			System.Array.Clear(stream, 0, (int)10240);

		try 
			{

			CONVERT_DATA.LongToStream(ref stream, ref _offset, hubUid);
			CONVERT_DATA.LongToStream(ref stream, ref _offset, guestUid);
			CONVERT_DATA.LongToStream(ref stream, ref _offset, deviceId);
			CONVERT_DATA.IntToStream(ref stream, ref _offset, gameIndex);
			CONVERT_DATA.ByteToStream(ref stream, ref _offset, choiceValue);

			// A false return from Send is turned into an exception so it takes the same
			// ErrorOccured path as an encoding error.
			if (!client.Send((int)eSERVER_TYPE.SERVER_AUTH, _offset, (int)eSERVER_AUTH_REQ.AUTH_REQ_BIND_ACCOUNT_INFO, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_AUTH_REQ.AUTH_REQ_BIND_ACCOUNT_INFO, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
