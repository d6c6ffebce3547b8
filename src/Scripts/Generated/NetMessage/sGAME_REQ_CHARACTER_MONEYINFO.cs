/*
 * Sends the money-info request with no body by delegating to a ServerRequestWithoutDataTemplate.
 */
using UnityEngine;

namespace NetMessage
{
	/// <summary>
	/// 요청 : 소지금
	/// </summary>
	public class sGAME_REQ_CHARACTER_MONEYINFO : Interface.AsyncSocketClass	
	{
		private ServerRequestWithoutDataTemplate requestTemplate;
		public sGAME_REQ_CHARACTER_MONEYINFO(Interface.AsyncSocketErrorEventHandler handler)
		{
			// The handler goes to the template, not to this instance's OnError.
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
		}
		public void MakeByteStream(Interface.CClient client)
		{
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_CHARACTER_MONEYINFO);
		}
	}
}
