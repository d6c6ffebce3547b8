/*
 * Event data the socket client hands to its handlers: errors carry a protocol id, a message and
 * the exception, and derive a server type from the protocol; connection, log and send events carry
 * plain values fixed in their constructors.
 */
using System;

namespace Interface
{
	public class AsyncSocketErrorEventArgs : EventArgs
	{
		public readonly int Protocol;
		public readonly string Message;
		public readonly Exception Exception;

		public AsyncSocketErrorEventArgs(int protocol, string message, Exception exception)
		{
			Protocol = protocol;
			Message = message;
			Exception = exception;
		}

		// the protocol ids of a server start 1000 above its type (eSERVER_TYPE): requests, answers, notices
		public int ServerType
		{
			// Integer division rounds down to a multiple of 5000: protocol 6002 gives 5000, 4999
			// gives 0, and the protocol 0 used for socket-level errors gives 0.
			get { return Protocol / 5000 * 5000; }
		}
	}

	public class AsyncSocketConnectionEventArgs : EventArgs
	{
		public readonly string Host;
		public readonly int Port;

		public AsyncSocketConnectionEventArgs(string host, int port)
		{
			Host = host;
			Port = port;
		}
	}

	public class AsyncSocketLogEventArgs : EventArgs
	{
		public readonly string Message;

		public AsyncSocketLogEventArgs(string message)
		{
			Message = message;
		}
	}

	public class AsyncSocketSendEventArgs : EventArgs
	{
		public readonly int ServerType;
		public readonly int Protocol;
		public readonly int Length;

		public AsyncSocketSendEventArgs(int serverType, int protocol, int length)
		{
			ServerType = serverType;
			Protocol = protocol;
			Length = length;
		}
	}
}
