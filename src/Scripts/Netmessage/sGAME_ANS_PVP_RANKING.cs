/*
 * Decodes the game server's PvP ranking answer. It reads ack, err, myRank, the streak, win and
 * lose counters and rankCount. Then it reads 50 PVP_RANK_INFO entries, one more entry for
 * lastWeekWinner, and finally playerCount. Each PVP_RANK_INFO parses itself from the shared
 * offset, so the entries must be read in this order. The constructor creates all 51 entry objects
 * up front, so ParseByteStream fills existing objects.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sGAME_ANS_PVP_RANKING:AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;
		public int	myRank;
		public ushort	myCurrentWinningStreak;
		public ushort	myCurrentWin;
		public ushort	myCurrentLose;
		public int	rankCount;
		public PVP_RANK_INFO[]	pvpRankInfo;
		public PVP_RANK_INFO	lastWeekWinner;
		public int	playerCount;

		public sGAME_ANS_PVP_RANKING(AsyncSocketErrorEventHandler handler) 
		{
			pvpRankInfo = new PVP_RANK_INFO[(int)50];
			for(int i = 0; i < (int)50; i++ )
			{
				this.pvpRankInfo[ i ] = new PVP_RANK_INFO(); 
			}
			lastWeekWinner = new PVP_RANK_INFO();
			OnError					+= handler;
		} 
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = (int)0;
			try 		
			{

			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref myRank);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref myCurrentWinningStreak);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref myCurrentWin);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref myCurrentLose);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref rankCount);
			// The loop always reads all 50 slots. rankCount does not bound it, so the payload must
			// carry 50 entries even when fewer are ranked.
			for(int i = 0; i < (int)50; i++ )
			{
				pvpRankInfo[i].ParseByteStream(ref stream, ref offset);

			}
			lastWeekWinner.ParseByteStream(ref stream, ref offset);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref playerCount);

			}
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_PVP_RANKING, E.ToString(),E);
			ErrorOccured(tmpArg);

			}
		}
	}
}
