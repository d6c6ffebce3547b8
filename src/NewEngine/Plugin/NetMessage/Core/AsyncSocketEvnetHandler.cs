/*
 * Delegate signatures for socket connect, close, error, log and send events. Each takes a sender
 * and an event-argument object, and the error handler also receives an integer server type.
 */
using UnityEngine;


namespace Interface
{
	public delegate void AsyncSocketConnectEventHandler(object sender, AsyncSocketConnectionEventArgs e);
	public delegate void AsyncSocketCloseEventHandler(object sender, AsyncSocketConnectionEventArgs e);
	public delegate void AsyncSocketErrorEventHandler(object sender, AsyncSocketErrorEventArgs e, int iServerType);
	public delegate void AsyncSocketLogEventHandler(object sender, AsyncSocketLogEventArgs e);
	public delegate void AsyncSocketSendEventHandler(object sender, AsyncSocketSendEventArgs e);
}
