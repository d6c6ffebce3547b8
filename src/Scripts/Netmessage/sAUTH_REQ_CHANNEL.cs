/*
 * Asks the auth server for channel information with an empty body. MakeByteStream writes nothing
 * into the buffer and calls Send with length 0 and the AUTH_REQ_CHANNEL id. A false return from
 * Send, or any exception, is reported through ErrorOccured.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sAUTH_REQ_CHANNEL:AsyncSocketClass 
	{ 
		public sAUTH_REQ_CHANNEL(AsyncSocketErrorEventHandler handler) 
		{
			OnError					+= handler;
		} 
		
		public void	MakeByteStream(CClient client) 
		{
			byte[] stream = new byte[10240];

		try 
			{

			if (!client.Send((int)eSERVER_TYPE.SERVER_AUTH, 0, (int)eSERVER_AUTH_REQ.AUTH_REQ_CHANNEL, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_AUTH_REQ.AUTH_REQ_CHANNEL, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
