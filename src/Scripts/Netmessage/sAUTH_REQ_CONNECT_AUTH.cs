/*
 * Sends the connect request to the auth server carrying two uints. The first is version, which
 * stays 0 unless the caller sets it before MakeByteStream. The second is packet_Version, which the
 * constructor sets to 1. Both are written in that order into a zeroed buffer, and the filled
 * length becomes the body size given to Send. Failures reach ErrorOccured.
 */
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

			if (!client.Send((int)eSERVER_TYPE.SERVER_AUTH, _offset, (int)eSERVER_AUTH_REQ.AUTH_REQ_CONNECT_AUTH, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_AUTH_REQ.AUTH_REQ_CONNECT_AUTH, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
