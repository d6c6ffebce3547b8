/*
 * Decodes a game-server notification by handing the whole payload, from offset 0, to the single
 * PVP_INFO object created in the constructor. A parse exception is reported through ErrorOccured
 * tagged GAME_NOT_PVP_INFO.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sGAME_NOT_PVP_INFO:AsyncSocketClass
	{ 

		public PVP_INFO	pvpInfo;

		public sGAME_NOT_PVP_INFO(AsyncSocketErrorEventHandler handler) 
		{

			pvpInfo = new PVP_INFO();
			OnError					+= handler;
		} 
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = (int)0;
			try 		
			{
		

			pvpInfo.ParseByteStream(ref stream, ref offset);


			}
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_NOT.GAME_NOT_PVP_INFO, E.ToString(),E);
			ErrorOccured(tmpArg);

			}
		}
	}
}
