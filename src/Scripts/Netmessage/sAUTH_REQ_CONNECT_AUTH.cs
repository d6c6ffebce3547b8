using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sAUTH_REQ_CONNECT_AUTH:AsyncSocketClass 
	{ 
		public uint	version;
		public uint packet_Version;

		public sAUTH_REQ_CONNECT_AUTH(AsyncSocketErrorEventHandler handler) 
		{
			packet_Version = 1;
			OnError					+= handler;
		} 
		
		public void	MakeByteStream(CClient client) 
		{
			byte[] stream = new byte[10240];
			int _offset = (int)0;
			System.Array.Clear(stream, 0, (int)10240);

		try 
			{

			CONVERT_DATA.UIntToStream(ref stream, ref _offset, version);
			CONVERT_DATA.UIntToStream(ref stream, ref _offset, packet_Version);

			if (!client.Send(CConstant.FLAG_INIT, _offset, PROTOCOL.sAUTH_REQ_CONNECT_AUTH, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs(PROTOCOL.sAUTH_REQ_LOGIN_AUTH, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
