using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Xml;
using System.Globalization;
using gs;

public partial class CommunityData
{
    /// <summary>
    /// Mission category values; MISSION_TYPE_MAX counts the real entries before it and is not a
    /// mission type itself.
    /// </summary>
    public enum eMISSION_TYPE
    {
        MISSION_NORMAL,
        MISSION_EVENT,
        MISSION_TYPE_MAX
    }

	public enum eEVENTVIEW_KEY   :int
	{
		FRIENDINVITATION,
		FRIENDRECOMMEND,
		FRIENDGIFT,
		FRIENDMAIL,
		EVENTVIEW_KEY_MAX
	}

    public eMISSION_TYPE eEventType;
    public eEVENTVIEW_KEY eKey;

    /// <summary>
    /// One reward row from the XML: how many invites are needed and the reward for them, each with
    /// the screen position, size and colour used to draw its count.
    /// </summary>
    public class sRewardContainer
    {
        public bool bActive;
        public gs.eFRIEND_PLAFORM_TYPE ePlatform;
        public int nInviteCount;
        public Vector2 vInviteCountPos;
        public float fInviteCountSize;
        public Color colorInvite;
        public gs.eREWARD_TYPE eRewardType;
        public string sRewardValue;
        public int nRewardCount;
        public Vector2 vRewardCountPos;
        public float fRewardCountSize;
        public Color colorReward;
    }

    public static int mGroupIndex = 0;

    /// <summary>
    /// Static, so every CommunityData instance shares one pair of lists, and each Parse call
    /// replaces the contents for all of them.
    /// </summary>
    public static List<sRewardContainer> mRewards = null;
    public static List<sRewardContainer> mFBRewards = null;
    public List<sRewardContainer> Rewards
    {
        get { return mRewards; }
    }
    public List<sRewardContainer> FBRewards
    {
        get { return mFBRewards; }
    }
    /// <summary>
    /// Returns 0 rather than throwing when Parse has not yet created the list.
    /// </summary>
    public static int ListCount
    {
        get { return mRewards == null ? 0 : mRewards.Count; }
    }
    public static int FBListCount
    {
        get { return mFBRewards == null ? 0 : mFBRewards.Count; }
    }

    /// <summary>
    /// Returns false on a null or empty node list and leaves any earlier lists untouched; otherwise
    /// it empties both lists and refills them, returning true even if no node matched a platform.
    /// </summary>
    public bool Parse(XmlNodeList xnList)
    {
        if (xnList == null || 0 == xnList.Count)
        {
            Singleton<LogManager>.Instance.LogUnityWarning("[warning] CommunityData Parse >> xnList == null or xnList.Count == 0");
            return false;
        }

        // Existing lists are cleared rather than replaced, so callers that kept a reference
        // through Rewards or FBRewards see the new data.
        if (mFBRewards == null)
            mFBRewards = new List<sRewardContainer>();
        else
            mFBRewards.Clear();
        if (mRewards == null)
            mRewards = new List<sRewardContainer>();
        else
            mRewards.Clear();

        foreach (XmlNode node in xnList)
        {
            XmlElement ele = node as XmlElement;
            sRewardContainer data = new sRewardContainer();
            // When a TryParse fails, its out field is set to the type default (false, 0 or 0f), so
            // a missing attribute yields that default.
            bool.TryParse(ele.GetAttribute("ACTIVE"), out data.bActive);
            int.TryParse(ele.GetAttribute("Invite_Count"), out data.nInviteCount);
            // Builds the enum name from the attribute, e.g. SNS_Type "facebook" becomes
            // "FRIEND_PLAFORM_TYPE_FACEBOOK".
            XMLUtil.StringToEnum<gs.eFRIEND_PLAFORM_TYPE>("FRIEND_PLAFORM_TYPE_" + ele.GetAttribute("SNS_Type").ToUpper(), ref data.ePlatform);
            // The coordinate is expected as "x,y", e.g. "120,45" gives Vector2(120, 45).
            string[] sPos = ele.GetAttribute("Coordinate_Count").Split(',');
            int nPos0, nPos1;
            int.TryParse(sPos[0], out nPos0);
            int.TryParse(sPos[1], out nPos1);
            data.vInviteCountPos = new Vector2(nPos0, nPos1);
            // Invariant culture makes "1.5" parse the same on every device locale, and
            // AllowThousands also accepts "1,000.5".
            float.TryParse(ele.GetAttribute("Size_Count"), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out data.fInviteCountSize);
            ColorTryParse(ele, "Color_Count", out data.colorInvite);
            data.eRewardType = GetRewardType(ele.GetAttribute("Reward_Type"));
            data.sRewardValue = ele.GetAttribute("Reward_Value");
            int.TryParse(ele.GetAttribute("Reward_Count"), out data.nRewardCount );
            sPos = ele.GetAttribute("Coordinate_Reward").Split(',');
            int.TryParse(sPos[0], out nPos0);
            int.TryParse(sPos[1], out nPos1);
            data.vRewardCountPos = new Vector2(nPos0, nPos1);
            float.TryParse(ele.GetAttribute("Size_Reward"), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out data.fRewardCountSize);
            ColorTryParse(ele, "Color_Reward", out data.colorReward);

            // Rows for any platform other than Facebook or Parse are parsed but then dropped.
            if ( data.ePlatform == gs.eFRIEND_PLAFORM_TYPE.FRIEND_PLAFORM_TYPE_FACEBOOK )
                mFBRewards.Add(data);
            else if (data.ePlatform == gs.eFRIEND_PLAFORM_TYPE.FRIEND_PLAFORM_TYPE_PARSE)
                mRewards.Add(data);
        }

        return true;
    }

	/// <summary>
	/// Matching ignores case, e.g. "coin" gives REWARD_COIN; "STAR" maps to REWARD_SP, and any
	/// unknown text returns REWARD_COUNT.
	/// </summary>
	private gs.eREWARD_TYPE GetRewardType(string strReward)
	{
		if (strReward.ToUpper().Equals("GP"))
			return gs.eREWARD_TYPE.REWARD_GP;
		else if (strReward.ToUpper().Equals("EXP"))
			return gs.eREWARD_TYPE.REWARD_EXP;
		else if (strReward.ToUpper().Equals("COIN"))
			return gs.eREWARD_TYPE.REWARD_COIN;
		else if (strReward.ToUpper().Equals("DRINK"))
			return gs.eREWARD_TYPE.REWARD_DRINK;
		else if (strReward.ToUpper().Equals("STAR"))
			return gs.eREWARD_TYPE.REWARD_SP;
		else if (strReward.ToUpper().Equals("ITEM"))
			return gs.eREWARD_TYPE.REWARD_ITEM;
        else if (strReward.ToUpper().Equals("PACKAGE"))
            return gs.eREWARD_TYPE.REWARD_PACKAGE;
        else 
			return gs.eREWARD_TYPE.REWARD_COUNT;
	}

	private sRewardContainer GetRewardDatas(string strDatas)
	{
		return new sRewardContainer();
	}

}


public class ApkSplitLoader
{
	/// <summary>
	/// Moves from Max to start when StartLoad runs, to Load when reading begins, and to End after
	/// the read finishes, whether it failed or not.
	/// </summary>
	public static eLoadingProgress pState = eLoadingProgress.Max;

	private static string expPath;
	/// <summary>
	/// Once set, later LoadMainObb runs skip the load step, so the OBB is read at most once per
	/// process.
	/// </summary>
	private static bool downloadStarted;
    /// <summary>
    /// Held in a static field so GetProgress can report on it while the coroutine waits.
    /// </summary>
    private static WWW www;

    /// <summary>
    /// Starts the expansion-file fetch only when the main OBB is missing; it does not wait for that
    /// fetch to finish.
    /// </summary>
    public static void Initialize()
	{
		Debug.Log("Initialize #1");
		// 꼽힌 메모리 경로 가져오기
		string path = GooglePlayDownloader.GetExpansionFilePath();

        // 메인 파일 OBB 다운로드를 했는지 체크
        if (!GooglePlayDownloader.IsExistsMainOBB(path))
        {
            // 다운로드 시작
            GooglePlayDownloader.FetchOBB();
        }
		Debug.Log("Initialize #2");
    }

    /// <summary>
    /// The caller's MonoBehaviour hosts the coroutine, so stopping or destroying it ends the load.
    /// </summary>
    public static void StartLoad(MonoBehaviour mb)
	{
		Debug.Log("StartLoad #1");
        pState = eLoadingProgress.start;
        mb.StartCoroutine(LoadMainObb());
		Debug.Log("StartLoad #2");
    }

    public static IEnumerator LoadMainObb()
    {
	    string mainPath = null;
		Debug.Log("LoadMainObb #0");
	    // LoadFromCacheOrDownload below uses the cache, so the coroutine waits until the cache is
	    // ready.
	    while (!Caching.ready) { yield return null; }
		Debug.Log("LoadMainObb #1");

		pState = eLoadingProgress.start;

		Debug.Log("LoadMainObb #2");
        // Polls every half second until the main OBB path is available; with no OBB this loop
        // never ends.
        do
        {
			Debug.Log("LoadMainObb #3");

			yield return new WaitForSeconds(0.5f);

            // 다운로드된 경로 가져오기
            expPath = GooglePlayDownloader.GetExpansionFilePath();
            mainPath = GooglePlayDownloader.GetMainOBBPath(expPath);

			Debug.Log("mainPath : " + mainPath);
        } while (mainPath == null);

		Debug.Log("LoadMainObb #4");
        if (!downloadStarted)
        {
			Debug.Log("LoadMainObb #5");

			// 다운로드 시작됨을 알림
            downloadStarted = true;
			pState = eLoadingProgress.Load;

			// WWW로 다운로드된 OBB 데이터에 액세스 합니다.
			// OBB 내용 내 전체 경로를 사용합니다.
			// 기본 파일의 버전 코드를 전달합니다.
			string uri = "file://" + mainPath;
			Debug.Log("downloading : " + uri);
			Debug.Log("version code : " + GooglePlayDownloader.GetVersionCode());
            // 다운로드된 OBB 가 로드됩니다.
            www = WWW.LoadFromCacheOrDownload(uri, GooglePlayDownloader.GetVersionCode());
            yield return www;

			Debug.Log("LoadMainObb #6");
			pState = eLoadingProgress.End;

			if (!string.IsNullOrEmpty(www.error))
            {
                Debug.Log("www error : " + www.error);
            }
			else
			{
				Debug.Log("load success");
            }

            // Clearing the handle makes GetProgress return 0 after loading.
            www = null;

			Debug.Log("LoadMainObb #7");
		}

        // Runs on every pass, including when the load was skipped.
        Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// Returns the current request's 0–1 progress, or 0 when no request is active.
	/// </summary>
	public static float GetProgress()
	{
		if (www != null)
		{
			return www.progress;
		}

		return 0;
	}

	public static void OnGUI()
    {
    }
}
