/*
 * Asks the game server for the PvP ranking with an empty body. Nothing is written, so _offset
 * stays 0 and Send receives a length of 0 with the GAME_REQ_PVP_RANKING id. A send failure is
 * reported through ErrorOccured.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sGAME_REQ_PVP_RANKING:AsyncSocketClass 
	{ 
		public sGAME_REQ_PVP_RANKING(AsyncSocketErrorEventHandler handler) 
		{
			OnError			+= handler;
		} 
		
		public void	MakeByteStream(CClient client) 
		{
			byte[] stream = new byte[10240];
			int _offset = (int)0;
			System.Array.Clear(stream, 0, (int)10240);

		try 
			{

			if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, _offset, (int)eSERVER_GAME_REQ.GAME_REQ_PVP_RANKING, stream)) 
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			
			} 
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_PVP_RANKING, E.ToString(), E);
			ErrorOccured(tmpArg);
			} 
		} 
	} 
} 
