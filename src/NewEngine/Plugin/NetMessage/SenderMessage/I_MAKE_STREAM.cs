/*
 * Contract for writing a message to a byte array, returning an int, or writing it through a
 * CClient.
 */
using UnityEngine;
using Interface;

namespace NetMessage 
{
	public interface I_MAKE_STREAM
	{
		int MakeByteStream( ref byte[] stream );
		void MakeByteStream( CClient client );
	}
}
