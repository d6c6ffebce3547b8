/*
 * Shared sender for game-server requests: it owns a zeroed buffer of MAX_PACKET_SIZE bytes, lets
 * callers append ushort or int values with put and putInt, and sends the buffer with length under
 * a request id. Send failures and exceptions become error events on this object's OnError.
 */
using UnityEngine;
using Interface;
using System;

namespace NetMessage
{
	public class ServerRequestWithoutDataTemplate : AsyncSocketClass
	{
		private const eSERVER_TYPE serverType = eSERVER_TYPE.SERVER_GAME;

		/// <summary>
		/// Count of bytes written by put and putInt; it is both the next write position and the
		/// size passed to Send.
		/// </summary>
		private int length;
		private byte[] stream;

		public ServerRequestWithoutDataTemplate(AsyncSocketErrorEventHandler handler)
		{
			// Handlers from the owning request class are attached here, so send errors are raised
			// from this template's event.
			base.OnError += handler;
			stream = createStreamForRequest();
		}

		public void requestTo(CClient client, eSERVER_GAME_REQ request)
		{
			try
			{
				sendRequest(client, request, stream);
			}
			catch (Exception e)
			{
				handle(request, e);
			}
		}

		protected virtual void handle(eSERVER_GAME_REQ request, Exception e)
		{
			AsyncSocketErrorEventArgs eventArgs = new AsyncSocketErrorEventArgs((int) request, e.ToString(), e);
			ErrorOccured(eventArgs);
		}

		public void put(ushort val)
		{
			CONVERT_DATA.UShortToStream(ref stream, ref length, val);
		}

		public void putInt(int val)
		{
			CONVERT_DATA.IntToStream(ref stream, ref length, val);
		}

		protected virtual void sendRequest(CClient client, eSERVER_GAME_REQ request, byte[] stream)
		{
			// A false return from Send is turned into an exception so requestTo reports it through
			// handle.
			if (client.Send((int) serverType, length, (int) request, stream) == false)
			{
				throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
		}

		protected virtual byte[] createStreamForRequest()
		{
			byte[] newStream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			Array.Clear(newStream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
			return newStream;
		}
	}
}
