using System;

namespace NetMessage
{
	/// <summary>
	/// 기업 리스트 요청
	/// </summary>
	public class sGAME_REQ_GUILD_LIST : Interface.AsyncSocketClass	
	{
		public byte searchType;
		public byte languageCode;
		public int reqSequence;
		public sGAME_REQ_GUILD_LIST(Interface.AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		/// <summary>
		/// The body is 6 bytes: searchType, languageCode, then reqSequence. The answer carries
		/// reqSequence back, so the caller should compare it with the last value sent to drop
		/// outdated lists.
		/// </summary>
		public void MakeByteStream(Interface.CClient client)
		{
			byte[] body = new byte[(UInt16)SIZE_DEFINE.MAX_PACKET_SIZE/*10240*/];
			int i = 0;

			Array.Clear(body,0,(UInt16)SIZE_DEFINE.MAX_PACKET_SIZE/*10240*/);
			try {

				//검색 타입
				CONVERT_DATA.ByteToStream( ref body, ref i, searchType);//1 Byte

				//언어코드, 예) 보낸 언어코드 4면 영어 결과 없을 경우 한국어 결과 , 0이면 한국어로
				CONVERT_DATA.ByteToStream( ref body, ref i, languageCode);//1 Byte

				//요청 구분자, 해당 요청에 대한 응답이 하다중으로 도착하는 경우 과거 요청을 검증하고 폐기할 수 있도록
				CONVERT_DATA.IntToStream( ref body, ref i, reqSequence);//4 Byte

				if ( !client.Send( (UInt16)eSERVER_TYPE.SERVER_GAME, i, (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_LIST, body ) ) {
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
				
			} catch (Exception e) {
				Interface.AsyncSocketErrorEventArgs args = new Interface.AsyncSocketErrorEventArgs( (UInt16)eSERVER_GAME_REQ.GAME_REQ_GUILD_LIST, e.ToString(), e );
				ErrorOccured( args );
			}
		}
	}
}
