/*
 * Decodes the money-info answer. The AnswerParser base receives the error handler and the message
 * id, and readBody fills three integer fields from the body.
 */
using UnityEngine;

namespace NetMessage
{
	/// <summary>
	/// 응답 : 소지금
	/// </summary>
	public class sGAME_ANS_CHARACTER_MONEYINFO : AnswerParser
	{
		public int sp;
		public int gp;
		public int chip;
		
		public sGAME_ANS_CHARACTER_MONEYINFO( Interface.AsyncSocketErrorEventHandler handler )
		:base( handler, eSERVER_GAME_ANS.GAME_ANS_CHARACTER_MONEYINFO )
		{
		}
		
		protected override void readBody (ref byte[] stream, ref int pos)
		{
			// The three values are read in the fixed order sp, gp, chip, and each read advances
			// pos.
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref sp);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref gp);
			CONVERT_DATA.StreamToInt(ref stream, ref pos, ref chip);
		}
	}
}
