using System;
using System.Reflection;
using UnityEngine;
using Interface;
using NetMessage;

// The start: the engine creates this component and calls Awake, Start, then Update every frame.
public class CGameMain : MonoBehaviour
{
	// server to connect to; the scene or the host sets them
	public string m_strServerHost;
	public int m_nServerPort;

	private CClient m_Client;

	// a received frame goes to the class named "s" + the name of its protocol id in one of these
	private static readonly Type[] s_ReceiveProtocols =
	{
		typeof(eSERVER_GAME_ANS), typeof(eSERVER_GAME_NOT), typeof(eSERVER_AUTH_ANS), typeof(eSERVER_AUTH_NOT),
		typeof(eSERVER_CHAT_ANS), typeof(eSERVER_CHAT_NOT), typeof(eSERVER_CDN_ANS)
	};

	// the game-data tables, each through its own loader
	public void Awake()
	{
		LoadTable("ShotScript", () => CShotScript.Instance);
		LoadTable("SHOTDATA/c1h1", () => { CShotDataScript.Instance.InitHole(1, 1, 1, 1); return CShotDataScript.Instance; });
		LoadTable("SkillScript", () => CSkillInfo.Instance);
		LoadTable("StatData", () => CStatData.Instance);
		LoadTable("GaugeInfo", () => CGaugeData.Instance);
		LoadTable("MatchingScript", () => CMatchingScript.Instance);
		LoadTable("RewardData", () => CRewardData.Instance);
		LoadTable("FuntionScript", () => CFunctionScript.Instance);
		LoadTable("VipScript", () => CVipScript.Instance);
		LoadTable("ModelList", () => DeviceModelMgr.Instance);
		LoadTable("VersusRewardData", () => PVPStreakInfoManager.Instance.Parse());
		LoadTable("AITimePatern", () => NpcShotPaternManager.Instance.Parse("GAMEDATA/AITimePatern"));
		LoadTable("LocalText", () => LocalizedMgr.Instance);
	}

	private static void LoadTable(string name, Func<object> load)
	{
		try
		{
			load();
		}
		catch (Exception e)
		{
			Debug.LogError("game data " + name + " failed to load: " + e);
		}
	}

	public void Start()
	{
		m_Client = new CClient();
		m_Client.OnConnect += (sender, e) =>
		{
			Debug.Log("connected to " + e.Host + ":" + e.Port);
			sAUTH_REQ_CONNECT_AUTH connect = new sAUTH_REQ_CONNECT_AUTH(OnNetError);
			connect.version = gs.CConst.CL_VERSION;
			connect.MakeByteStream(m_Client);
		};
		m_Client.OnClose += (sender, e) => Debug.Log("connection to " + e.Host + ":" + e.Port + " closed");
		m_Client.OnError += OnNetError;
		m_Client.OnLog += (sender, e) => Debug.Log(e.Message);
		m_Client.Connect(m_strServerHost, m_nServerPort);
	}

	public void Update()
	{
		CPacket packet;
		while ((packet = m_Client.PopPacket()) != null)
			Receive(packet);
	}

	public void OnDestroy()
	{
		if (m_Client != null)
			m_Client.Close();
	}

	// the answer or notify class of a protocol id, or null when none answers it
	public static Type FindMessage(int protocol)
	{
		foreach (Type protocols in s_ReceiveProtocols)
		{
			if (Enum.IsDefined(protocols, protocol))
				return typeof(CONVERT_DATA).Assembly.GetType("NetMessage.s" + Enum.GetName(protocols, protocol));
		}
		return null;
	}

	// hands a received frame to its class and logs what it parsed; null when the id is unknown
	public object Receive(CPacket packet)
	{
		Type type = FindMessage(packet.MSGID);
		if (type == null)
		{
			Debug.LogWarning("unknown protocol " + packet.MSGID + " (" + packet.DATA_LEN + " bytes)");
			return null;
		}

		ConstructorInfo withHandler = type.GetConstructor(new[] { typeof(AsyncSocketErrorEventHandler) });
		object message = withHandler != null ? withHandler.Invoke(new object[] { (AsyncSocketErrorEventHandler)OnNetError }) : Activator.CreateInstance(type);
		MethodInfo parse = type.GetMethod("ParseByteStream", new[] { typeof(byte[]).MakeByRefType() });
		if (parse != null)
			parse.Invoke(message, new object[] { packet.data });

		string text = type.Name;
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.FieldType.IsPrimitive || field.FieldType.IsEnum || field.FieldType == typeof(string))
				text += " " + field.Name + "=" + field.GetValue(message);
		}
		Debug.Log(text);
		return message;
	}

	private void OnNetError(object sender, AsyncSocketErrorEventArgs e, int iServerType)
	{
		Debug.LogError("network error (server " + iServerType + ", protocol " + e.Protocol + "): " + e.Message);
	}
}
