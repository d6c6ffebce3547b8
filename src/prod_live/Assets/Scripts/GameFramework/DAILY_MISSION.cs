/*
 * Request and answer pairs for the daily-mission feature. Each request hands its work to a
 * ServerRequestWithoutDataTemplate, which can take a ushort or int payload and sends it to the
 * game server under a request id. Each answer extends AnswerParser and reads only the fields after
 * ack and err. The info answer reads a fixed block of ten mission slots and keeps as many as the
 * server says are filled.
 */
using UnityEngine;
using Interface;
using System.Collections.Generic;


namespace NetMessage
{
    /*
 *sGAME_REQ_DAILY_MISSION_STATE/sGAME_ANS_DAILY_MISSION_STATE
 */

    public class sGAME_REQ_DAILY_MISSION_STATE : AsyncSocketClass
    {
		/// <summary>
		/// The template owns the buffer and the error handler; this class only chooses the request
		/// id.
		/// </summary>
		private ServerRequestWithoutDataTemplate requestTemplate;
        public sGAME_REQ_DAILY_MISSION_STATE(AsyncSocketErrorEventHandler handler)
        {
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
        }

        public void MakeByteStream(CClient client)
        {
			// Nothing is put first, so only the request id goes out, with an empty body.
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_DAILY_MISSION_STATE);
        }
    }


    public class sGAME_ANS_DAILY_MISSION_STATE : AnswerParser
    {
        public ushort missionState = 0;
        public DBTIMESTAMP expireDate = new DBTIMESTAMP();

        public sGAME_ANS_DAILY_MISSION_STATE (AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_DAILY_MISSION_STATE)
        {
        }

        /// <summary>
        /// missionState comes before the expiry timestamp; DBTIMESTAMP.ParseByteStream continues
        /// from pos, so it must run after the ushort read.
        /// </summary>
        protected override void readBody(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref missionState);
			expireDate.ParseByteStream(ref stream, ref pos);
        }
    }



    /*
 *sGAME_REQ_DAILY_MISSION_START/sGAME_ANS_DAILY_MISSION_START
 */
    public class sGAME_REQ_DAILY_MISSION_START : AsyncSocketClass
    {
        /// <summary>
        /// Sent as an int, although the answer returns the level as a ushort.
        /// </summary>
        public int missionLevel = 0;
		private ServerRequestWithoutDataTemplate requestTemplate;
		
        public sGAME_REQ_DAILY_MISSION_START (AsyncSocketErrorEventHandler handler) 
        {
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
        }

        public void MakeByteStream (CClient client) 
        {
			// putInt appends the level to the template's buffer and advances its length, so it
			// must run before requestTo for the value to be sent.
			requestTemplate.putInt((int)missionLevel);
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_DAILY_MISSION_START);
        }
    }


    public class sGAME_ANS_DAILY_MISSION_START : AnswerParser
    {
        public ushort missionLevel = 0;

        public sGAME_ANS_DAILY_MISSION_START (AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_DAILY_MISSION_START) {}

        protected override void readBody(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref missionLevel);
        }
    }



    /*
 *sGAME_REQ_DAILY_MISSION_INFO/sGAME_ANS_DAILY_MISSION_INFO
 */
    public class sGAME_REQ_DAILY_MISSION_INFO : AsyncSocketClass
    {
		private ServerRequestWithoutDataTemplate requestTemplate;

        public sGAME_REQ_DAILY_MISSION_INFO(AsyncSocketErrorEventHandler handler)
        {
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
        }

        public void MakeByteStream(CClient client)
        {
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_DAILY_MISSION_INFO);
		}
    }


    public class RewardInfo
    {
        public byte type = 0;   // reward type (GOLD, CASH, ETC...)
        public int value = 0;    // reward value ID
        public int count = 0;
    }

    /// <summary>
    /// One mission slot from the info answer, in stream order: id, state, completeCount,
    /// totalCount.
    /// </summary>
    public class MissionInfo
    {
        public int id = 0;
        public ushort state = 0;
        public short completeCount = 0;
        public short totalCount = 0;
    }


    public class sGAME_ANS_DAILY_MISSION_INFO : AnswerParser
    {
        public int missionId = 0;
        /// <summary>
        /// Read before the slots; it decides how many of the ten slots end up in missionInfos.
        /// </summary>
        public int numberOfMissions = 0;
        public int rewardId = 0;
        public List<MissionInfo> missionInfos = new List<MissionInfo>();
        /// <summary>
        /// Every info answer is parsed as exactly this many slots, whatever numberOfMissions says.
        /// </summary>
        protected int MAX_SUBMISSION_COUNT = 10;

        public sGAME_ANS_DAILY_MISSION_INFO(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_DAILY_MISSION_INFO) { }

        protected override void readBody(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref missionId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref numberOfMissions);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref rewardId);

            // All ten slots are read so pos moves past the whole block, but only those below
            // numberOfMissions are kept: with numberOfMissions 3, slots 0 to 2 are added and 3 to
            // 9 are read and dropped. A negative count keeps none, and any count above 10 keeps
            // ten.
            for (int i = 0; i < MAX_SUBMISSION_COUNT; ++i)
            {
                MissionInfo Info = readMissionInfo(ref stream, ref pos);
                if (i < numberOfMissions)
                    missionInfos.Add(Info);
            }
        }

        /// <summary>
        /// Reads one slot in a fixed field order; changing the order or a field type shifts every
        /// later slot.
        /// </summary>
        private MissionInfo readMissionInfo(ref byte[] stream, ref int pos)
        {
            MissionInfo Info = new MissionInfo();

            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref Info.id);
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref Info.state);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref Info.completeCount);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref Info.totalCount);

            return Info;
        }

        private void readTitle(ref byte[] stream, ref int pos, ref string title)
        {
            char[] buf = new char[50];
            CONVERT_DATA.StreamToChar(ref stream, ref pos, ref buf, 50);
            title = new string(buf);
        }
    }



    /*
 *sGAME_REQ_DAILY_MISSION_GIVE_UP/sGAME_ANS_DAILY_MISSION_GIVE_UP
 */
    public class sGAME_REQ_DAILY_MISSION_GIVE_UP : AsyncSocketClass
    {
        /// <summary>
        /// Written with put(ushort), so this value is the whole request body.
        /// </summary>
        public ushort missionId = 0;
		private ServerRequestWithoutDataTemplate requestTemplate;

        public sGAME_REQ_DAILY_MISSION_GIVE_UP(AsyncSocketErrorEventHandler handler)
        {
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
        }

        public void MakeByteStream(CClient client)
        {
			// put must run before requestTo, so the id is in the buffer when it is sent.
			requestTemplate.put(missionId);
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_DAILY_MISSION_GIVE_UP);
        }
    }

    public class sGAME_ANS_DAILY_MISSION_GIVE_UP : AnswerParser
    {
        /// <summary>
        /// Same value that missionId starts with, so the field holds it until a body has been
        /// parsed.
        /// </summary>
        public const ushort INVALID_MISSION_ID = 0;

        public ushort missionId = 0;

        public sGAME_ANS_DAILY_MISSION_GIVE_UP(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_DAILY_MISSION_GIVE_UP) { }

        protected override void readBody(ref byte[] stream, ref int pos) 
        {
            CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref missionId);
        }
    }



    /*
 *sGAME_REQ_DAILY_MISSION_GET_REWARD/sGAME_ANS_DAILY_MISSION_GET_REWARD
 */
    public class sGAME_REQ_DAILY_MISSION_GET_REWARD : AsyncSocketClass
    {
        public ushort missionId = 0;
		private ServerRequestWithoutDataTemplate requestTemplate;

        public sGAME_REQ_DAILY_MISSION_GET_REWARD(AsyncSocketErrorEventHandler handler)
        {
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
        }

        public void MakeByteStream(CClient client)
        {
			// The mission id is the only body value and must be put before the send.
			requestTemplate.put(missionId);
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_DAILY_MISSION_GET_REWARD);
        }
    }


    public class sGAME_ANS_DAILY_MISSION_GET_REWARD : AnswerParser
    {
        public sGAME_ANS_DAILY_MISSION_GET_REWARD(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_DAILY_MISSION_GET_REWARD) { }

        /// <summary>
        /// This answer has no body; the outcome is carried only in ack and err, which the base
        /// class reads.
        /// </summary>
        protected override void readBody(ref byte[] stream, ref int pos) { }
    }



    /*
 *sGAME_REQ_DAILY_MISSION_GET_WHOLE_REWARD/sGAME_ANS_DAILY_MISSION_GET_WHOLE_REWARD
 */
    public class sGAME_REQ_DAILY_MISSION_GET_WHOLE_REWARD : AsyncSocketClass
    {
        public ushort dailyMissionId = 0;
		private ServerRequestWithoutDataTemplate requestTemplate;

        public sGAME_REQ_DAILY_MISSION_GET_WHOLE_REWARD(AsyncSocketErrorEventHandler handler)
        {
			requestTemplate = new ServerRequestWithoutDataTemplate(handler);
        }

        public void MakeByteStream(CClient client)
        {
			// Sent as the whole body through put.
			requestTemplate.put(dailyMissionId);
			requestTemplate.requestTo(client, eSERVER_GAME_REQ.GAME_REQ_DAILY_MISSION_GET_WHOLE_REWARD);
        }
    }


    public class sGAME_ANS_DAILY_MISSION_GET_WHOLE_REWARD : AnswerParser
    {
        public sGAME_ANS_DAILY_MISSION_GET_WHOLE_REWARD(AsyncSocketErrorEventHandler handler) : base(handler, eSERVER_GAME_ANS.GAME_ANS_DAILY_MISSION_GET_WHOLE_REWARD) { }

        /// <summary>
        /// Empty because only the ack and err header is carried.
        /// </summary>
        protected override void readBody(ref byte[] stream, ref int pos) 
        {}
    }
}
