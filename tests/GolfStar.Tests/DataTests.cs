/*
 * Reads the game's shipped data tables through their own loaders and checks the values and lookups
 * the game relies on, mostly through each table's shared Instance. GameData.Use points the
 * resource root at the data folder, and some parsers that take one XML element are fed rows that
 * GameData.Row builds from a string. One test reloads several tables under a German culture to
 * check that their decimals still read correctly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using gs;
using NetMessage;
using UnityEngine;
using Xunit;

namespace GolfStar.Tests
{
	// each table through its own loader, on the data shipped under src/Assets/Resources
	public class DataTests
	{
		/// <summary>
		/// xUnit builds a new DataTests for every test, so Use runs before each one. The resource
		/// root must be set before any table's Instance is first read, because the tables load from
		/// that folder.
		/// </summary>
		public DataTests()
		{
			GameData.Use();
		}

		[Fact]
		public void ShotSettings()
		{
			CShotScript shot = CShotScript.Instance;
			Assert.Equal(3f, shot.m_CShotSetData.m_fPerfectShot);
			Assert.Equal(2.5f, shot.m_CShotSetData.m_fNormalShot_Angle);
			Assert.Equal(10, shot.m_CShotControlSetData.m_nCPMinusMax);
			// The normal-shot settings are a list indexed from 0, so [2] is the third and last
			// entry, which matches the count of 3 checked next.
			Assert.Equal(80f, shot.m_CNormalShotSetData[2].m_fProbability);
			Assert.Equal(3, shot.m_CNormalShotSetData.Count);
		}

		[Fact]
		public void RecordedShotsByTeeAndShotCount()
		{
			CShotDataScript shots = CShotDataScript.Instance;
			// Loads the recorded shots for one hole. The later calls read only what this load left
			// in the shared Instance.
			shots.InitHole(1, 1, 1, 1);
			// For these arguments the test expects case 0. Where no case exists, as with (1, 4)
			// and (2, 3) below, the answer is -1.
			int twoShotCase = shots.GetRandomCase(1, 2);
			Assert.Equal(0, twoShotCase);
			CShotDataShotEntity target = shots.GetShotData(1, 2, twoShotCase, 1);
			// Comparing a tuple checks the index and both target coordinates in one assertion, so
			// a failure shows all three.
			Assert.Equal((2, 3.0f, 365.5f), (target.m_nIndex, target.m_fTargetX, target.m_fTargetZ));
			// a shot past the recorded ones gives the last
			Assert.Equal(371f, shots.GetShotData(1, 3, shots.GetRandomCase(1, 3), 5).m_fTargetZ);
			// -1 is the "nothing recorded" answer, not an index.
			Assert.Equal(-1, shots.GetRandomCase(1, 4));
			Assert.Equal(-1, shots.GetRandomCase(2, 3));

			// a hole with no data file leaves no shots
			shots.InitHole(9, 9, 1, 1);
			// After loading a hole that has no file, the first hole's shots are expected to be
			// gone, so InitHole replaces what the previous call loaded.
			Assert.Equal(-1, shots.GetRandomCase(1, 2));
			Assert.Null(shots.GetShotData(1, 2, 0, 1));
		}

		[Fact]
		public void SkillsByLevelAndType()
		{
			CSkillInfo skills = CSkillInfo.Instance;
			CSkill draw = skills.GetSkill(SKILL.SKILL_DRAWSHOT);
			// The skill keeps a text key as its name, and GetLocalizedSkillName turns that key
			// into the display text.
			Assert.Equal("SKILL_NAME_0", draw.m_sSkillName);
			Assert.Equal("Draw Shot", skills.GetLocalizedSkillName(SKILL.SKILL_DRAWSHOT));
			Assert.Equal((3, 2), (draw.m_nSkillMaxLevel, draw.m_nSkillMaxBuyLevel));
			// Levels are looked up by number. Level 2 of the draw shot adds 4 percent distance and
			// 2 to the first stat slot.
			Assert.Equal(4f, skills.GetSkillLevel(SKILL.SKILL_DRAWSHOT, 2).m_fAddedDistancePercent);
			Assert.Equal(2, skills.GetSkillLevel(SKILL.SKILL_DRAWSHOT, 2).m_nAddedStat[0]);
			// Level 4 is past m_nSkillMaxLevel of 3, so no level row exists and the lookup gives
			// null rather than throwing.
			Assert.Null(skills.GetSkillLevel(SKILL.SKILL_DRAWSHOT, 4));
			Assert.True(draw.m_bAvailableAtAllTerrainType);

			CSkill chip = skills.GetSkill(SKILL.SKILL_CHIPSHOT);
			Assert.Equal(SKILLDISTANCETYPE.SKILLDISTANCETYPE_FIXEDMETER, chip.m_eSkillDistanceType);
			// The chip shot is usable from one terrain, and its second area slot holds TT_UNKNOWN.
			Assert.Equal((TERRAINTYPE.TT_FAIRWAY, TERRAINTYPE.TT_UNKNOWN), (chip.m_eAvailableArea1, chip.m_eAvailableArea2));
			CSkillLevel chipLevel = skills.GetSkillLevel(SKILL.SKILL_CHIPSHOT, 1);
			Assert.Equal((CLUBTYPE.CT_PW, CLUBTYPE.CT_SW), (chipLevel.m_eAvailableFirstClub, chipLevel.m_eAvailableLastClub));
			// GetSkillFromSkillType returns a list, so [0] is the first skill of that type.
			Assert.Equal(chip, skills.GetSkillFromSkillType(SKILLTYPE.SKILLTYPE_SHORT)[0]);
			Assert.Equal(2, skills.GetSkillFromSkillType(SKILLTYPE.SKILLTYPE_ALL).Count);
			// A type that no skill has gives null, not an empty list, so callers must check for
			// null before using Count.
			Assert.Null(skills.GetSkillFromSkillType(SKILLTYPE.SKILLTYPE_TROUBLE));
			// In the load order, the chip shot sits at order 2.
			Assert.Equal(chip, skills.GetSkillAtOrder(2));
		}

		[Fact]
		public void DistanceFromStatsAndAbilityDataByLevel()
		{
			CStatData stat = CStatData.Instance;
			// The ability array is indexed by the AB values cast to int, and any entry not set
			// stays 0.
			short[] ability = new short[4];
			ability[(int)AB.POWER] = 100;
			// With POWER 100, STAMINA 40 and level 10, the expected result is 180 + 12 + 42.5 −
			// (6.25 + 0.4167) = 227.8333, compared to three decimal places.
			ability[(int)AB.STAMINA] = 40;
			// 180 + 1.2 * 10 + 85 * 0.5 - (25 * 0.5 / 2 + 5 * 0.5 / 6)
			Assert.Equal(227.8333f, stat.GetAbilityDriverDistanceMeter(ability, 10), 3);

			// The same array is reused, so STAMINA keeps its 40 from above while POWER, CONTROL
			// and IMPACT change.
			ability[(int)AB.POWER] = 10;
			ability[(int)AB.CONTROL] = 30;
			ability[(int)AB.IMPACT] = 40;
			Assert.Equal(80f, stat.GetAbilityAccurateShotPercent(ability));
			ability[(int)AB.POWER] = 30;
			ability[(int)AB.IMPACT] = 32;
			// Changing only POWER to 30 and IMPACT to 32 drops the expected accurate-shot percent
			// from 80 to 10.
			Assert.Equal(10f, stat.GetAbilityAccurateShotPercent(ability));

			// Level 15 falls in a row starting at 11, and level 30 is still inside a row ending at
			// 30, so a row's end level counts as part of it.
			Assert.Equal((11, 30), (stat.GetAbilityData(15).m_nStartLevel, stat.GetAbilityData(30).m_nEndLevel));
			// A level past the last row gives null.
			Assert.Null(stat.GetAbilityData(61));
			// Parse returns false for a row whose start level is above its end level.
			Assert.False(new AbilityData().Parse(GameData.Row("<AbilityData StartLevel=\"20\" EndLevel=\"10\" />")));
			// Parse also returns false for a row whose level isn't a number, rather than throwing.
			Assert.False(new AbilityData().Parse(GameData.Row("<AbilityData StartLevel=\"one\" EndLevel=\"10\" />")));
		}

		[Fact]
		public void GaugeZonesByTerrainAndClub()
		{
			CGaugeData gauge = CGaugeData.Instance;
			// The gauge tables are arrays indexed by enum values cast to int: first by terrain
			// factor, then by club or by perfect level.
			Assert.Equal(0.25f, gauge.fNiceZoneTime[(int)GAUGEFACTORTYPE.GF_FAIRWAY]);
			Assert.Equal(0.9f, gauge.fNiceZoneTimeClubFactor[(int)GAUGEFACTORTYPE.GF_GREEN, (int)CLUBTYPE.CT_3I]);
			// 2I and 3I are expected to share the same green factor of 0.9.
			Assert.Equal(0.9f, gauge.fNiceZoneTimeClubFactor[(int)GAUGEFACTORTYPE.GF_GREEN, (int)CLUBTYPE.CT_2I]);
			// The impact-zone percents are indexed by perfect level first and terrain factor
			// second.
			Assert.Equal(95f, gauge.fImpactZoneMinDistPercent[(int)PERFECTLEVEL.PL_GREAT, (int)GAUGEFACTORTYPE.GF_BUNKER]);
			Assert.Equal(95f, gauge.fImpactZoneMaxDistPercent[(int)PERFECTLEVEL.PL_MISS, (int)GAUGEFACTORTYPE.GF_BUNKER]);
			Assert.Equal(40f, gauge.fImpactZoneMinDistPercent[(int)PERFECTLEVEL.PL_BAD, (int)GAUGEFACTORTYPE.GF_TGREEN]);
			// A terrain with no nice zone reads as 0.
			Assert.Equal(0f, gauge.fNiceZoneTime[(int)GAUGEFACTORTYPE.GF_ROAD]);
		}

		[Fact]
		public void MatchingRoomsAndRewards()
		{
			// GetMatchingInfo picks the row that covers the given value. Flags are per room type,
			// hole count and tee, each indexed by its enum cast to int.
			CMatchingData low = CMatchingScript.Instance.GetMatchingInfo(10);
			Assert.Equal((true, false), (low.m_bActiveType[(int)eMATCHING_ROOM_TYPE.VS], low.m_bActiveType[(int)eMATCHING_ROOM_TYPE.VS2]));
			Assert.False(low.m_bActiveHole[(int)eMATCHING_HOLE_TYPE._27HOLE]);
			Assert.True(low.m_bActiveTee[(int)eMATCHING_TEE_TYPE.YELLOW]);
			CMatchingData high = CMatchingScript.Instance.GetMatchingInfo(40);
			// The disabled courses come back as a list of course numbers.
			Assert.Equal(new List<int> { 3, 4 }, high.m_sDisableCourseList);
			Assert.Equal((false, true, false), (high.m_bActiveTee[(int)eMATCHING_TEE_TYPE.BLACK], high.m_bActiveTee[(int)eMATCHING_TEE_TYPE.RED], high.m_bActiveTee[(int)eMATCHING_TEE_TYPE.YELLOW]));
			// A value past the last row gives null, as GetAbilityData does.
			Assert.Null(CMatchingScript.Instance.GetMatchingInfo(61));

			CMatchingRewardData reward = CMatchingScript.Instance.GetMatchingRewardData();
			Assert.Equal(new DateTime(2026, 12, 14, 5, 0, 0), reward.m_sEndTime);
			// The reward arrays are parallel: entry i of each array describes reward slot i.
			Assert.Equal(new[] { 3, 6, 9 }, reward.m_nHoleCount);
			// Required scores may be negative, as in the second and third slots.
			Assert.Equal(new[] { 100, -2, -5 }, reward.m_nRequiredScore);
			// gs.eREWARD_TYPE is written with its namespace so the name resolves to gs's enum.
			Assert.Equal(new[] { gs.eREWARD_TYPE.REWARD_GP, gs.eREWARD_TYPE.REWARD_COIN, gs.eREWARD_TYPE.REWARD_ITEM }, reward.m_eRewardType);
			// Only the third slot is an item reward, so it alone has a nonzero item id.
			Assert.Equal(new[] { 0, 0, 30021 }, reward.m_nItemId);
		}

		[Fact]
		public void ShotResultRewardsAndHearts()
		{
			CRewardData reward = CRewardData.Instance;
			Assert.Equal(180f, reward.GetGPShotResultPoint(2, GPSHOTRESULTTYPE.BIRDIE));
			Assert.Equal(380f, reward.GetGPShotResultPoint(2, GPSHOTRESULTTYPE.UNPLAYABLE));
			// A first argument with no row gives 0 points rather than an error.
			Assert.Equal(0f, reward.GetGPShotResultPoint(3, GPSHOTRESULTTYPE.BIRDIE));
			Assert.Equal(new List<int> { 100, 200 }, reward.MaxCoinList);
			// The hearts needed depend on hole count and game type: 18 holes with a friend costs
			// 2, 9 holes multi costs 1, and 5 holes single costs 0.
			Assert.Equal(2, reward.GetNeedHeart(18, gs.Tournament.GAME_TYPE.GAME_TYPE_FRIEND, eGAME_MODE_.GAME_MODE_PVP1));
			Assert.Equal(1, reward.GetNeedHeart(9, gs.Tournament.GAME_TYPE.GAME_TYPE_MULTI, eGAME_MODE_.GAME_MODE_PVP1));
			Assert.Equal(0, reward.GetNeedHeart(5, gs.Tournament.GAME_TYPE.GAME_TYPE_SINGLE, eGAME_MODE_.GAME_MODE_PVP1));
		}

		[Fact]
		public void FunctionsByLevelAndDate()
		{
			CFunctionScript functions = CFunctionScript.Instance;
			// GetActive(name, level) switches GUILD on from level 10, while TOUR is still off at
			// level 10.
			Assert.Equal((false, true, false), (functions.GetActive("GUILD", 9), functions.GetActive("GUILD", 10), functions.GetActive("TOUR", 10)));
			// The DateTime overload checks a date against a function's time window instead of a
			// level.
			Assert.True(functions.GetActive("EVENT_MATCH", new DateTime(2026, 12, 10)));
			// no end time: active from then on
			Assert.True(functions.GetActive("GUILD", new DateTime(2026, 12, 10)));
			// A date past the end time is inactive.
			Assert.False(functions.GetActive("EVENT_MATCH", new DateTime(2027, 1, 1)));
			// A name with no row is reported inactive rather than throwing.
			Assert.False(functions.GetActive("NONE", 10));
			// The three getters read a named row's value as a float, an int or a string.
			Assert.Equal(2.5f, functions.GetValue("EVENT_MATCH"));
			Assert.Equal(10, functions.GetValueInt("GUILD"));
			Assert.Equal("OFF", functions.GetValueString("TOUR"));
		}

		// a device whose locale writes decimals with a comma still reads the tables' decimal points
		[Fact]
		public void DecimalsUnderACommaLocale()
		{
			// The culture is changed for the current thread. It is saved here and put back in
			// finally, so later tests don't run under de-DE.
			CultureInfo culture = CultureInfo.CurrentCulture;
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			try
			{
				// A culture-dependent float parse under de-DE would take the point as a group
				// separator and read "0.5" as 5. The tables are loaded afresh because an Instance
				// built earlier would not parse again.
				Assert.Equal(0.5f, Loaded<CStatData>("GAMEDATA/StatData").fPerStat);
				Assert.Equal(0.25f, Loaded<CGaugeData>("GAMEDATA/GaugeInfo").fNiceZoneTime[(int)GAUGEFACTORTYPE.GF_FAIRWAY]);
				Assert.Equal(2.5f, Loaded<CShotScript>("GAMEDATA/ShotScript").m_CShotSetData.m_fNormalShot_Angle);
				Assert.Equal(0.9f, Loaded<CSkillInfo>("GAMEDATA/SkillScript").GetSkillLevel(SKILL.SKILL_DRAWSHOT, 1).m_fFailDistRatio);
				Assert.Equal(2.5f, Loaded<CFunctionScript>("GAMEDATA/FuntionScript").GetValue("EVENT_MATCH"));
				// A new CShotDataScript is used, not the Instance, so InitHole parses the hole
				// file under de-DE.
				CShotDataScript shots = new CShotDataScript();
				shots.InitHole(1, 1, 1, 1);
				Assert.Equal(365.5f, shots.GetShotData(1, 2, 0, 1).m_fTargetZ);
				// The single-row parser is checked under de-DE too.
				PaymentLimitData payment = new PaymentLimitData();
				payment.Parse(GameData.Row("<Limit Cash_Value=\"99.5\" Cash_Type=\"dollar\" />"));
				Assert.Equal(99.5f, payment.MaxCashValue);
			}
			finally
			{
				CultureInfo.CurrentCulture = culture;
			}
		}

		// a table loaded afresh through its own Parse, as its Instance loads it
		private static T Loaded<T>(string file) where T : new()
		{
			// T needs a parameterless constructor for new T().
			T table = new T();
			// Finds the non-public instance Parse(string) by reflection and runs it on the new
			// object. Any exception it throws comes back wrapped in TargetInvocationException.
			typeof(T).GetMethod("Parse", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(string) }, null).Invoke(table, new object[] { file });
			return table;
		}

		[Fact]
		public void VipBoxSalesAndExperienceLevels()
		{
			CVipScript vip = CVipScript.Instance;
			Assert.Equal(24, vip.GetVipBoxHour());
			Assert.Equal((5001, 5002, 5003), (vip.GetFreepassMembershipSaleShopId(), vip.GetSpecialMembershipSaleShopId(), vip.GetVipMembershipSaleShopId()));
			// The next experience level after 3 is 5, and after 10 with false it is 18.
			Assert.Equal(5, vip.GetNextVipExperimenceLevel(3));
			Assert.Equal(18, vip.GetNextVipExperimenceLevel(10, false));
			// -1 means there is no further experience level after 15.
			Assert.Equal(-1, vip.GetNextVipExperimenceLevel(15));
			// Only some levels count: 6 does, while 8 and 26 don't.
			Assert.Equal((true, false, false), (vip.IsVipExperimenceLevel(6), vip.IsVipExperimenceLevel(8), vip.IsVipExperimenceLevel(26)));
		}

		[Fact]
		public void ResolutionAndGraphicOptionOfTheDevice()
		{
			// The device model is read again on each call, since the expected answers change after
			// each assignment without anything being reset. The model name here is lowercase.
			SystemInfo.deviceModel = "sm-g930s";
			Assert.Equal(1280, DeviceModelMgr.Instance.getModelResolutionInfo().Width);
			Assert.False(DeviceModelMgr.Instance.DeviceOption(DeviceGraphicOption.GRAPHIC_OPTION.OPTION_FLARE_ON));
			Assert.True(DeviceModelMgr.Instance.DeviceOption(DeviceGraphicOption.GRAPHIC_OPTION.OPTION_WATER_ON));

			SystemInfo.deviceModel = "Nexus 5";
			Assert.Equal(1080, DeviceModelMgr.Instance.getModelResolutionInfo().Height);
			Assert.True(DeviceModelMgr.Instance.DeviceOption(DeviceGraphicOption.GRAPHIC_OPTION.OPTION_FLARE_ON));

			SystemInfo.deviceModel = "unknown phone";
			// A model with no row gives a null resolution.
			Assert.Null(DeviceModelMgr.Instance.getModelResolutionInfo());
		}

		[Fact]
		public void PvpStreakRewardsAndResetTime()
		{
			PVPStreakInfoManager pvp = new PVPStreakInfoManager();
			// Parse() loads the streak table and returns true on success.
			Assert.True(pvp.Parse());
			// GetNextWinningStreak writes the next streak count into next by ref, besides
			// returning the streak type.
			int next = 0;
			// From 0 wins, the first streak is at 3. From 4 the next one is at 5, and at 10 the
			// streaks have reached MAX.
			Assert.Equal(PVPStreakInfoManager.WINSTREAK_TYPE.WINSTREAK_TYPE_FIRST, pvp.GetNextWinningStreak(0, ref next));
			Assert.Equal(3, next);
			Assert.Equal(PVPStreakInfoManager.WINSTREAK_TYPE.WINSTREAK_TYPE_NEXT, pvp.GetNextWinningStreak(4, ref next));
			Assert.Equal(5, next);
			Assert.Equal(PVPStreakInfoManager.WINSTREAK_TYPE.WINSTREAK_TYPE_MAX, pvp.GetNextWinningStreak(10, ref next));
			// Blocking is off at 4 and on from 5.
			Assert.Equal((false, true), (pvp.IsEnableBlock(4), pvp.IsEnableBlock(5)));

			// Sets the weekly window that the checks below read.
			pvp.SetLastweekResetTime();
			DateTime now = DateTime.Now;
			// The current time lies inside the window, counting the start but not the end.
			Assert.True(pvp.LastweekResetTime <= now && now < pvp.NextweekResetTime);
			// The window is exactly one week, 7 × 24 = 168 hours.
			Assert.Equal(TimeSpan.FromHours(168), pvp.NextweekResetTime - pvp.LastweekResetTime);
			Assert.Equal(DayOfWeek.Monday, pvp.LastweekResetTime.DayOfWeek);
		}

		[Fact]
		public void NpcShotCountAtASecond()
		{
			NpcShotPaternManager npc = new NpcShotPaternManager();
			// Parse takes the resource path of the time-pattern file.
			npc.Parse("GAMEDATA/AITimePatern");
			Assert.Equal(2, npc.mTimePatern.Count);
			AITimePatern patern = npc.mTimePatern[0];
			// GetShotCount gives a cumulative count at the given time: 0 at 20, 2 at 50 and at 70,
			// and 10 at 300.
			Assert.Equal((0, 2, 2, 10), (patern.GetShotCount(20), patern.GetShotCount(50), patern.GetShotCount(70), patern.GetShotCount(300)));
			// GetShotTime(0) is 20, and an index past the recorded shots gives 0.
			Assert.Equal((20, 0), (patern.GetShotTime(0), patern.GetShotTime(10)));
			// Contains accepts any of the loaded patterns, so the test doesn't depend on which one
			// GetTimePatern returns.
			Assert.Contains(npc.GetTimePatern(), npc.mTimePatern);
		}

		[Fact]
		public void RowParsers()
		{
			NpcTalkData talk = new NpcTalkData();
			// The parser takes one XML element and reads each attribute by name.
			talk.Parse(GameData.Row("<Talk Talk_Index=\"7\" NPC=\"NPC_CADDIE\" NPC_Image=\"caddie01\" Tournament_Index=\"2\" Quest_Index=\"3\" Hole=\"4\" Type=\"Playing\" value=\"1\" Terrain=\"tee,Green,lake\" Hole_Distance=\"50.5,120\" Emotion=\"2\" Npc_TALK_KEY=\"NPC_TALK_9\" />"));
			// The NPC key is turned into a display name, while the talk key is kept as given.
			Assert.Equal((7, "Caddie Kim", "NPC_TALK_9"), (talk._talkIndex, talk._npcName, talk._npcTalk));
			Assert.Equal(NpcTalkData.eTALK_TYPE.TALK_PLAYING, talk._type);
			// Hole_Distance "50.5,120" is split at the comma into the minimum and the maximum.
			Assert.Equal((50.5f, 120f), (talk._holeDistMin, talk._holeDistMax));
			// "tee" and "Green" both map to their values, so case doesn't matter; the third word,
			// "lake", comes back as COUNT.
			Assert.Equal(new List<BALLANGLEOBJECTTYPE> { BALLANGLEOBJECTTYPE.TEE, BALLANGLEOBJECTTYPE.GREEN, BALLANGLEOBJECTTYPE.COUNT }, talk._terrain);

			PaymentLimitData payment = new PaymentLimitData();
			Assert.True(payment.Parse(GameData.Row("<Limit Cash_Value=\"99.5\" Cash_Type=\"dollar\" />")));
			Assert.Equal((99.5f, PaymentLimitData.eCASH_TYPE.DOLLAR), (payment.MaxCashValue, payment.CashType));
			// An unknown cash type makes Parse return false and leaves CashType at CASH_TYPE_MAX.
			Assert.False(payment.Parse(GameData.Row("<Limit Cash_Value=\"1000\" Cash_Type=\"won\" />")));
			Assert.Equal(PaymentLimitData.eCASH_TYPE.CASH_TYPE_MAX, payment.CashType);

			PlayShopDataSingle shop = new PlayShopDataSingle();
			// ID lists are comma-separated, and an empty attribute still parses successfully.
			Assert.True(shop.Parse(GameData.Row("<Shop Tournament_Index=\"12\" Club_Shop_ID=\"101,102\" Ball_Shop_ID=\"301\" Pin_Item_ID=\"\" Best_Shop_ID=\"102\" />")));
			Assert.Equal((12, 102), (shop._nTournamentIndex, shop._nBestShopId));
			Assert.Equal(new List<int> { 101, 102 }, shop._listClubShopId);
			// The empty Pin_Item_ID gives a one-element list holding 0, not an empty list.
			Assert.Equal(new List<int> { 0 }, shop._listExceptionPinItemId);

			XmlDocument community = new XmlDocument();
			// Two rows with different SNS types, one of which is expected in each of the two
			// reward lists.
			community.LoadXml("<Set>"
				+ "<Reward ACTIVE=\"true\" Invite_Count=\"5\" SNS_Type=\"facebook\" Coordinate_Count=\"10,20\" Size_Count=\"1.5\" Color_Count=\"255,0,0\" Reward_Type=\"Coin\" Reward_Value=\"COIN\" Reward_Count=\"3\" Coordinate_Reward=\"30,40\" Size_Reward=\"2\" Color_Reward=\"0,0,255,128\" />"
				+ "<Reward ACTIVE=\"false\" Invite_Count=\"10\" SNS_Type=\"parse\" Coordinate_Count=\"1,2\" Size_Count=\"1\" Color_Count=\"red\" Reward_Type=\"star\" Reward_Value=\"STAR\" Reward_Count=\"1\" Coordinate_Reward=\"3,4\" Size_Reward=\"1\" Color_Reward=\"\" />"
				+ "</Set>");
			CommunityData data = new CommunityData();
			Assert.True(data.Parse(community.DocumentElement.ChildNodes));
			CommunityData.sRewardContainer facebook = Assert.Single(data.FBRewards);
			Assert.Equal((true, 5, gs.eREWARD_TYPE.REWARD_COIN, 3), (facebook.bActive, facebook.nInviteCount, facebook.eRewardType, facebook.nRewardCount));
			// Colour components are written as 0–255 and scaled to 0–1. With three components
			// given, alpha is 1.
			Assert.Equal((1f, 0f, 0f, 1f), (facebook.colorInvite.r, facebook.colorInvite.g, facebook.colorInvite.b, facebook.colorInvite.a));
			// A fourth component sets alpha, so 128 becomes 128/255.
			Assert.Equal(128 / 255f, facebook.colorReward.a);
			Assert.Equal(30f, facebook.vRewardCountPos.x);
			CommunityData.sRewardContainer parse = Assert.Single(data.Rewards);
			// The reward type "star" maps to REWARD_SP.
			Assert.Equal(gs.eREWARD_TYPE.REWARD_SP, parse.eRewardType);
			// Green reads 1 when the colour attribute holds the word "red" instead of numbers.
			Assert.Equal(1f, parse.colorInvite.g);
			// An empty node list makes Parse return false.
			Assert.False(data.Parse(new XmlDocument().ChildNodes));
		}
	}
}
