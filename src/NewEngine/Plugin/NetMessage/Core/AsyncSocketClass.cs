using System;

namespace Interface
{
	// base of every network message: a message reports its errors through OnError
	public class AsyncSocketClass
	{
		public event AsyncSocketErrorEventHandler OnError;

		protected void ErrorOccured(AsyncSocketErrorEventArgs e)
		{
			if (OnError != null)
				OnError(this, e, e.ServerType);
		}
	}
}
