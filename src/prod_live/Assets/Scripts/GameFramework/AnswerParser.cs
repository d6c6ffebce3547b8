/*
 * Base for game-server answers: ParseByteStream reads the shared ack byte and err ushort from the
 * start of the stream, then passes the same position to the subclass's readBody. An exception from
 * either step becomes an error event tagged with the answer type given to the constructor.
 */
using UnityEngine;
using Interface;
using System;

namespace NetMessage
{
	public abstract class AnswerParser : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte ack;
		public ushort err;
		private eSERVER_GAME_ANS answerType;

		protected abstract void readBody(ref byte[] stream, ref int pos);

		public AnswerParser(AsyncSocketErrorEventHandler handler, eSERVER_GAME_ANS answerType)
		{
			base.OnError += handler;
			this.answerType = answerType;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			try
			{
				int pos = 0;
				readAckAndError(ref stream, ref pos);
				// readBody starts where the header ended, so subclasses read only their own
				// fields.
				readBody(ref stream, ref pos);
			}
			catch (Exception e)
			{
				handle(e);
			}
		}

		private void readAckAndError(ref byte[] stream, ref int pos)
		{
			CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
			CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
		}

		protected virtual void handle(Exception e)
		{
			AsyncSocketErrorEventArgs eventArgs = new AsyncSocketErrorEventArgs((int) answerType, e.ToString(), e);
			ErrorOccured(eventArgs);
		}
	}
}
