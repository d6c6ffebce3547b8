/*
 * Holds a packet's length, message id and body length next to its body bytes. The default
 * constructor allocates a 10240-byte MAX_PACKET_SIZE buffer, while the other clones the given
 * array so later changes by the caller do not reach the packet. CPacketWrapper adds the queue type
 * described on its field.
 */
using System;
using System.Net.Sockets;

namespace NetMessage
{
    public class CPacket
    {
        private Int16 len;
        private Int16 msgid;
        private Int16 data_len;

	    public byte[] data;

        public CPacket()
        {
            len = 0;
            msgid = 0;
            data_len = 0;
            data = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
        }

        public CPacket(Int16 len, Int16 msgid, Int16 data_len, byte[] data)
        {
            this.len = len;
            this.msgid = msgid;
            this.data_len = data_len;
            // Clone copies the bytes; a null data argument throws here.
            this.data = (byte[])data.Clone();
        }

        public Int16 LEN
        {
            get { return len; }
            set { len = value; }        
        }

        public Int16 MSGID
        {
            get { return msgid; }
            set { msgid = value; }            
        }
        public Int16 DATA_LEN
        {
            get { return data_len; }
            set { data_len = value; }   
        }
    }

    public class CPacketWrapper : CPacket
    {
        /// <summary>
        /// 메세지 타입.
        /// 1. 대기중 요청 큐에 저장할 필요가 없는 메세지 타입
        /// 2. 대기중 요청 큐에 먼저 보낸 것만 서버에 전달하는 타입(중복 전송 불가)
        /// 3. 요청이 항상 중복으로 전송 가능한 타입
        /// </summary>
        int type = 0;

        public CPacketWrapper() 
            :base()
        {
            type = 0;
        }
        /// <summary>
        /// Header values are stored as given; data_len is not compared with data.Length.
        /// </summary>
        public CPacketWrapper(Int16 len, Int16 msgid, Int16 data_len, int type, byte[] data)
            : base(len, msgid, data_len, data)
        {
            this.type = type;
        }

        public int TYPE
        {
            get { return type; }
            set { type = value; }
        }
    }
}
