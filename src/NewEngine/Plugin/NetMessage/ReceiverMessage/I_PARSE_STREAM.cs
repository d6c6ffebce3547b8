/*
 * Contract for parsing a received byte array, which is passed by reference.
 */
using UnityEngine;

namespace NetMessage 
{
	public interface I_PARSE_STREAM
	{
		void ParseByteStream( ref byte[] stream );
	}
}
