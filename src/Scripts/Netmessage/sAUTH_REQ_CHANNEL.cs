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

			if (!client.Send(CConstant.FLAG_INIT, 0, PROTOCOL.sAUTH_REQ_CHANNEL, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs(PROTOCOL.sAUTH_REQ_CHANNEL, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
