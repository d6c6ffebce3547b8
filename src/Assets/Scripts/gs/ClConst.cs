/*
 * Game-wide tuning values and lookup tables: version numbers, course limits, model and animation
 * name tables, camera and swing timing, gauge zones, ball physics, and per-club distance, angle
 * and speed curves. Every member except AUTOSKILL_COUNT is a mutable static field. Static field
 * initializers run once, in declaration order, when the class is first used. Derived values such
 * as CL_STR_VERSION_, GUI_SCALE, the gauge zone half-times and the hole radii are computed once
 * from the fields declared above them, and later writes to those source fields do not update them.
 * Per-club arrays follow the 19-entry order of CLUBTYPESTRING. Club-group arrays follow the
 * 5-entry order driver, wood, iron, putter, wedge.
 */
using UnityEngine;

namespace gs
{
	// Game Logic Constants
	public static class CConst
	{
		/// <summary>
		/// Declared const, so its value is copied into calling code at compile time. It equals the
		/// two entries in AUTOSKILL_ORDER, so the two must be changed together.
		/// </summary>
		public const int AUTOSKILL_COUNT = 2;

		/// <summary>
		/// Packs major, minor and patch into one decimal number: major*100000 + minor*1000 + patch.
		/// This leaves the minor part two digits and the patch part three.
		/// </summary>
		public static uint CL_VERSION = 306001;
		public static uint CL_VERSION_BUILD = 1;
		/// <summary>
		/// Integer division unpacks CL_VERSION. For 306001: 306001/100000 = 3, (306001/1000)%100 =
		/// 306%100 = 6, and 306001%1000 = 1, giving "3.6.1". The string is built only once, at type
		/// initialization.
		/// </summary>
		public static string CL_STR_VERSION_ = string.Format("{0:0}.{1:0}.{2:0}", (CL_VERSION / 100000), (CL_VERSION / 1000) % 100, CL_VERSION % 1000);

		/// <summary>
		/// Recomputed on every read, so it reflects the current XML_VER. With the defaults it
		/// yields "3.6.1(r0)".
		/// </summary>
		static public string CL_STR_VERSION_LOG
		{
			get{ return CL_STR_VERSION_ + "(r" + XML_VER + ")";}
		}

		public static int MAX_HOLE_COUNT = 18;
		public static int MAX_HOLECUP_COUNT = 5;
		public static int MAX_TEE_COUNT = 5;
		public static int MAX_WAYPOINT_COUNT = 3;
		public static int MAX_LEVEL = 60;

		public static int[] HOLETIMEPERPAR = { 30, 35, 40, 45, 60, 90, 90 };

		/// <summary>
		/// Starts at 0 and is read only by CL_STR_VERSION_LOG in this class. Any value assigned to
		/// it appears on the next read of that property.
		/// </summary>
		public static int XML_VER = 0;

		public static int MAX_CREATE_CHAR_SKINCOLOR = 4;
		public static int MAX_CREATE_CHAR_HAIRCOLOR = 4;

		public static string[] FASHIONTYPEMODELNAME = { "PA", "PB", "PC", "PD", "PE", "PF", "PX", "PY" };
		/// <summary>
		/// The keys are read from FASHIONTYPEMODELNAME while the dictionary initializer runs, so
		/// that array must stay declared above this field. Otherwise its elements would still be
		/// null and Dictionary.Add would throw during type initialization. A duplicated prefix
		/// would also throw.
		/// </summary>
		public static System.Collections.Generic.Dictionary<string, FASHIONTYPE> FASHIONTYPEDICTIONARY = new System.Collections.Generic.Dictionary<string, FASHIONTYPE>()
		{
			{FASHIONTYPEMODELNAME[0], FASHIONTYPE.FT_HAIR},
			{FASHIONTYPEMODELNAME[1], FASHIONTYPE.FT_FACE},
			{FASHIONTYPEMODELNAME[2], FASHIONTYPE.FT_BODY},
			{FASHIONTYPEMODELNAME[3], FASHIONTYPE.FT_HAND},
			{FASHIONTYPEMODELNAME[4], FASHIONTYPE.FT_BODY2},
			{FASHIONTYPEMODELNAME[5], FASHIONTYPE.FT_SHOE},
			{FASHIONTYPEMODELNAME[6], FASHIONTYPE.FT_CAP},
			{FASHIONTYPEMODELNAME[7], FASHIONTYPE.FT_GLASS},
		};
		/// <summary>
		/// Indices 0 and 1 are both "PG", so drivers and woods share one model prefix. The five
		/// slots follow the same group order as CLUBGROUPSTRING and the ANIMATION_* club-group
		/// arrays below.
		/// </summary>
		public static string[] CLUBGROUPMODELNAME = { "PG", "PG", "PI", "PJ", "PK" }; // driver, wood, iron, putter, wedge
		public static string[] CLUBGROUPSTRING = { "Driver", "Wood", "Iron", "Putter", "Wedge" };
		/// <summary>
		/// The 19 entries set the club index order used by CLUBTYPESHORTSTRING and every per-club
		/// float array below, such as CLUBMINDIST and CLUBATTACKANGLE. Adding or reordering a club
		/// means editing all of them in step.
		/// </summary>
		public static string[] CLUBTYPESTRING = { 
											"Driver", 
											"2 Wood", 
											"3 Wood", 
											"4 Wood",
											"5 Wood", 
											"2 Iron", 
											"3 Iron", 
											"4 Iron", 
											"5 Iron", 
											"6 Iron", 
											"7 Iron", 
											"8 Iron", 
											"9 Iron", 
											"Pitching Wedge", 
											"Approaching Wedge", 
											"Sand Wedge",
											"Long Putter", 
											"Middle Putter", 
											"Short Putter" }; // anim names
		/// <summary>
		/// Same 19-entry order as CLUBTYPESTRING, with short labels. For example, index 13 is "PW"
		/// here and "Pitching Wedge" there.
		/// </summary>
		public static string[] CLUBTYPESHORTSTRING = { 
											"1W", 
											"2W", 
											"3W", 
											"4W", 
											"5W", 
											"2I", 
											"3I", 
											"4I", 
											"5I", 
											"6I", 
											"7I", 
											"8I", 
											"9I", 
											"PW", 
											"AW", 
											"SW", 
											"LP", 
											"MP", 
											"SP" }; // anim names

		public static string CLUBHEADOBJECTNAME = "CLUB_EFFC_DUMMY";

		public static int BALL_DEFAULTTEXTUREINDEX = 1;
		public static int TEEPIN_DEFAULTTEXTUREINDEX = 1;

		// Scene
		public static int ORI_SCREEN_WIDTH = 1024;
		public static int ORI_SCREEN_HEIGHT = 768;
		/// <summary>
		/// Ratio of the screen size at type initialization to the 1024x768 base. For example, a
		/// 2048x1536 screen gives 2.0 for both scales. Later resolution changes are not picked up.
		/// </summary>
		public static float GUI_SCALE = (float)Screen.width / ORI_SCREEN_WIDTH;
		public static float GUI_VSCALE = (float)Screen.height / ORI_SCREEN_HEIGHT;

		// Camera
		public static float CAMERA_FOV_DISTRATIO = 1.46457f;
		public static float CAMERA_INTRO_TIME = 5.0f;
		public static float CAMERA_SHOTEND_TIME = 3.0f;
		public static float CAMERA_HOLEIN_TIME = 3.5f;
		public static float CAMERA_CEREMONY_TIME = 4.8f;
		public static float CAMERA_FADE_TIME = 0.4f;
		public static float CAMERA_FIXEDVIEW_LOOKATANGLE = -6.5f;
		public static float CAMERA_QUARTERVIEW_LOOKATANGLE = 0.0f;

		public static float NEWCAMERA_DRAG_SPRINGCONST = 0.5f;
		public static float NEWCAMERA_DEFAULTVIEW_ROTATE_SPEED = 1.0f;
		public static float NEWCAMERA_DEFAULTVIEW_PUTTROTATE_SPEED = 0.5f;
		public static float NEWCAMERA_DEFAULTVIEW_BOOM_SPEED = 0.8f;
		public static float NEWCAMERA_QUARTERVIEW_DOLLY_SPEED = 2.0f;
		public static float NEWCAMERA_QUARTERVIEW_BOOM_SPEED = 3.0f;
		public static float NEWCAMERA_QUARTERVIEW_MINTARGETDIST = 10.0f;
		public static float NEWCAMERA_QUARTERVIEW_MAXTARGETDIST = 300.0f;
		public static float NEWCAMERA_FIRSTVIEW_PUTTSLERP_SPEED = 0.02f;

		// Animation
		public static string[] ANIMATION_PARTIALNAME =
		{
			"@11Dstand01", 
			"@13Istand01", 
			"@23WStand", 
			"@14Pstand01", 
			"@12Dstand02", 
			"@01Driver01",// PA_UPSWING_DRIVER,
			"@20LowDriver01",// PA_UPSWING_LOW_DRIVER,
			"@02IronS01",// PA_UPSWING_IRON,
			"@22HighIron01",// PA_UPSWING_HIGH_IRON,
			"@04WShot01",// PA_UPSWING_WOOD,
			"@19ChipShot01",// PA_UPSWING_CHIP,
			"@25PitchShot01",// PA_UPSWING_PITCH,
			"@03LongPutting01",// PA_UPSWING_PUTTER,
			"@01Driver02",// PA_DOWNSWING_DRIVER,
			"@20LowDriver02",// PA_DOWNSWING_LOW_DRIVER,
			"@02IronS02",// PA_DOWNSWING_IRON,
			"@22HighIron02",// PA_DOWNSWING_HIGH_IRON,
			"@04WShot02",// PA_DOWNSWING_WOOD,
			"@19ChipShot02",// PA_DOWNSWING_CHIP,
			"@25PitchShot02",// PA_DOWNSWING_PITCH,
			"@03LongPutting02",// PA_DOWNSWING_PUTTER,
			"@05DBogey",			//PA_DOUBLE_BOGEY
			"@06Bogey",				//PA_BOGEY
			"@07Par01",				//PA_PAR
			"@08Birdie",			//PA_BIRDIE
			"@27Bird",				//PA_BIRD
			"@09Albatross",			//PA_ALBATROSS
			"@15MissPutting",		//PA_MISS
			"@26Result",			//PA_RESULT
			"@28Result01",			//PA_RESULT_GOOD
			"@28Result02",			//PA_RESULT_OTHER
			"@16Shop01",			//PA_LEVELUP_FIRST
			"@17Shop02",			//PA_LEVELUP_SECOND
			"@18Shop03",			//PA_LEVELUP_THIRD
		};

		public static float ANIMATION_UPSWING_SPEEDRATIO = 0.9f;
		public static float ANIMATION_DOWNSWING_SPEEDRATIO = 1.0f;
		public static float ANIMATION_UPSWINGCHIPSHOT_SPEEDRATIO = 1.3f;
		public static float ANIMATION_DOWNSWINGCHIPSHOT_SPEEDRATIO = 1.0f;
		public static float ANIMATION_FRAMERATE = 30.0f;
		/// <summary>
		/// Converts animation frame numbers to seconds at ANIMATION_FRAMERATE: top of swing 25/30 ≈
		/// 0.833 s, impact 34/30 ≈ 1.133 s, putter impact 35/30 ≈ 1.167 s. ANIMATION_FRAMERATE must
		/// stay declared above these fields. Otherwise it would still be 0 here and the division
		/// would give infinity.
		/// </summary>
		public static float ANIMATION_TOPSWING_TIME = 25f / ANIMATION_FRAMERATE;
		public static float ANIMATION_IMPACTSWING_TIME = 34f / ANIMATION_FRAMERATE;
		public static float ANIMATION_IMPACTSWINGPUTTER_TIME = 35f / ANIMATION_FRAMERATE;
		public static float ANIMATION_RESWINGABLE_TIME = 0.33f;

		/// <summary>
		/// Indexed by club group. Driver and wood both map to the driver stand.
		/// </summary>
		public static PLAYERANIMATION[] ANIMATION_STAND =
		{
			PLAYERANIMATION.PA_STAND_DRIVER,
			PLAYERANIMATION.PA_STAND_DRIVER,
			PLAYERANIMATION.PA_STAND_IRON,
			PLAYERANIMATION.PA_STAND_PUTTER,
			PLAYERANIMATION.PA_STAND_WEDGE,	
		};
		/// <summary>
		/// Only the driver and wood groups have a distinct second stand. The iron, putter and wedge
		/// slots hold PA_COUNT instead of an animation.
		/// </summary>
		public static PLAYERANIMATION[] ANIMATION_SECONDSTAND =
		{
			PLAYERANIMATION.PA_SECONDSTAND_DRIVER,
			PLAYERANIMATION.PA_SECONDSTAND_DRIVER,
			PLAYERANIMATION.PA_COUNT,
			PLAYERANIMATION.PA_COUNT,
			PLAYERANIMATION.PA_COUNT,	
		};

		/// <summary>
		/// Same five-slot group order as ANIMATION_STAND. Driver and wood share the driver upswing.
		/// </summary>
		public static PLAYERANIMATION[] ANIMATION_UPSWING =
		{
			PLAYERANIMATION.PA_UPSWING_DRIVER,
			PLAYERANIMATION.PA_UPSWING_DRIVER,
			PLAYERANIMATION.PA_UPSWING_IRON,
			PLAYERANIMATION.PA_UPSWING_PUTTER,
			PLAYERANIMATION.PA_UPSWING_WEDGE,	
		};
		/// <summary>
		/// Downswing counterpart of ANIMATION_UPSWING, using the same five slots.
		/// </summary>
		public static PLAYERANIMATION[] ANIMATION_DOWNSWING =
		{
			PLAYERANIMATION.PA_DOWNSWING_DRIVER,
			PLAYERANIMATION.PA_DOWNSWING_DRIVER,
			PLAYERANIMATION.PA_DOWNSWING_IRON,
			PLAYERANIMATION.PA_DOWNSWING_PUTTER,
			PLAYERANIMATION.PA_DOWNSWING_WEDGE,
		};

		// AI Gauge
		public static float GAUGEZONE_NORMALZONE_MAXSSPIN = 585;
		public static float GAUGEZONE_MISSZONE_MAXSSPIN = 3120;

		/// <summary>
		/// Every TERRAINGROUP listed, including TG_UNKNOWN and TG_COUNT, has an entry, so indexing
		/// with any of them does not throw KeyNotFoundException. Water, ice, unknown and count all
		/// fall back to GF_ROAD.
		/// </summary>
		public static System.Collections.Generic.Dictionary<TERRAINGROUP, GAUGEFACTORTYPE> GAUGEFACTORTYPEDICTIONARY = new System.Collections.Generic.Dictionary<TERRAINGROUP, GAUGEFACTORTYPE>()
		{
			{TERRAINGROUP.TG_TGREEN, GAUGEFACTORTYPE.GF_TGREEN},
			{TERRAINGROUP.TG_FAIRWAY, GAUGEFACTORTYPE.GF_FAIRWAY},
			{TERRAINGROUP.TG_CARA, GAUGEFACTORTYPE.GF_CARA},
			{TERRAINGROUP.TG_GREEN, GAUGEFACTORTYPE.GF_GREEN},
			{TERRAINGROUP.TG_SEMIROUGH, GAUGEFACTORTYPE.GF_SEMIROUGH},
			{TERRAINGROUP.TG_HEAVYROUGH, GAUGEFACTORTYPE.GF_HEAVYROUGH},
			{TERRAINGROUP.TG_BUNKER, GAUGEFACTORTYPE.GF_BUNKER},
			{TERRAINGROUP.TG_ROAD, GAUGEFACTORTYPE.GF_ROAD},
			{TERRAINGROUP.TG_WATER, GAUGEFACTORTYPE.GF_ROAD},
			{TERRAINGROUP.TG_ICE, GAUGEFACTORTYPE.GF_ROAD},
			{TERRAINGROUP.TG_HOLE, GAUGEFACTORTYPE.GF_HOLE},
			{TERRAINGROUP.TG_UNKNOWN, GAUGEFACTORTYPE.GF_ROAD},
			{TERRAINGROUP.TG_COUNT, GAUGEFACTORTYPE.GF_ROAD},
		};


		/// <summary>
		/// Top times grow as the stroke gets shorter: 1.55 for normal shots, then 1.8, 2.0 and 2.5
		/// for long, middle and short putts.
		/// </summary>
		public static float BARGAUGE_TOPTIME_NORMAL = 1.55f;
		public static float BARGAUGE_TOPTIME_LONGPUTT = 1.8f;
		public static float BARGAUGE_TOPTIME_MIDDLEPUTT = 2.0f;
		public static float BARGAUGE_TOPTIME_SHORTPUTT = 2.5f;
		public static float BARGAUGE_STARTBLANKTIMERATIO = -0.11f;
		public static float BARGAUGE_ENDBLANKTIME = 0.19f;
		public static float GAUGE_IMPACT_PERFECTZONE_HALFTIME = 4.0f;
		public static float GAUGE_IMPACT_NICEZONE_MAXHALFTIME = 70.0f;
		/// <summary>
		/// The outer zones scale from the nice-zone maximum of 70: good 126, normal 133, miss 140.
		/// These products are fixed at initialization, so changing
		/// GAUGE_IMPACT_NICEZONE_MAXHALFTIME afterward leaves them unchanged.
		/// </summary>
		public static float GAUGE_IMPACT_GOODZONE_MAXHALFTIME = GAUGE_IMPACT_NICEZONE_MAXHALFTIME*1.8f;
		public static float GAUGE_IMPACT_NORMALZONE_HALFTIME = GAUGE_IMPACT_NICEZONE_MAXHALFTIME*1.9f;
		public static float GAUGE_IMPACT_MISSZONE_HALFTIME = GAUGE_IMPACT_NICEZONE_MAXHALFTIME*2.0f;
		public static float GAUGE_IMPACT_FADEOUTTIME = 2.0f;

		// Shot
		public static float SHOT_FLYING_SPEED = 1.0f;
		public static float SHOT_PUTT_SPEED = 1.0f;

		// Physics
		public static bool PHYSICS_TEST = false;
		public static float T_UNIT_SEC = 0.005f;
		public static float SIMULATION_TIME = 2.0f;
		public static int BALL_TRACE_LENGTH = 10000;
		public static int BALL_BOUND_TRACE_LENGTH = 128;

		/// <summary>
		/// Degree/radian factors and PI are rounded to about six significant digits, so they are
		/// coarser than Mathf.PI. A degree-to-radian-to-degree round trip is close to, but not
		/// exactly, the starting value.
		/// </summary>
		public static float D2R = 0.0174533f;
		public static float R2D = 57.2958f;
		public static float PI = 3.14159f;
		public static float DEFAULT_TEMPERATURE = 18.0f;
		public static float DEFAULT_HUMIDITY = 60.0f;
		public static float HOLE_DEPTH = 0.118f;
		public static float HOLE_RADIUS = 0.049f;
		/// <summary>
		/// Inner and outer radii are 0.044 and 0.054, each 0.005 from HOLE_RADIUS.
		/// HOLE_RADIUS_ARTIFITIALPHYSICS copies the outer value once, so it stays 0.054 even if
		/// HOLE_RADIUS_OUTER is later reassigned.
		/// </summary>
		public static float HOLE_RADIUS_INNER = HOLE_RADIUS - 0.005f;
		public static float HOLE_RADIUS_OUTER = HOLE_RADIUS + 0.005f;
		public static float HOLE_RADIUS_ARTIFITIALPHYSICS = HOLE_RADIUS_OUTER;
		public static float HOLE_DIFFICULTY_HIGHSPEED = 1.1f;
		public static float HOLE_DIFFICULTY_LOWSPEED = 2.2f;
        
		/// <summary>
		/// 0.021336 is 0.84 inch in metres, half of a 1.68-inch ball diameter. BALL_RADIUS_UNITY
		/// copies this value at initialization.
		/// </summary>
		public static float BALL_RADIUS = 0.021336f;
		public static float BALL_RADIUS_UNITY = BALL_RADIUS;
		public static float BALL_SURFACE = 0.0013267f;
		public static float BALL_WEIGHT = 0.05f;
		/// <summary>
		/// Equals 9.8 × 10^-6, which matches 9.8 m/s² when time is counted in milliseconds.
		/// </summary>
		public static float GRAVITY_ACCELLATION = 0.0000098f;

		public static float FLY_WIND_ACCELEFFECT = 0.0000000390f;
		public static float FLY_WIND_SPINEFFECT = 1.5f;
		public static float FLY_SPIN_REDUCE = 0.0003f;

		// rolling-lie
		public static float ROLL_FRICTION_EFFECT = 1.0f;
		/// <summary>
		/// Slope pull on the green, 0.64, is four times the 0.16 used on every other surface.
		/// </summary>
		public static float ROLL_GRAVITY_EFFECT_ON_GREEN =  0.64f; // blueline
		public static float ROLL_GRAVITY_EFFECT_EXCEPT_GREEN =  0.16f; // blueline

        public static float ROLL_SPIN_EFFECT = 0.000000001f;
		public static float ROLL_SPIN_CHANGE = 0.985f;
		public static float ROLL_SLIPFRICTION_RATIO = 3.0f;

        public static float BOUND_FIRSTBOUND_EFFECTH = 0.80f;
        public static float BOUND_FIRSTBOUND_EFFECTV = 0.7f;
        public static float BOUND_SPIN_EFFECT = 0.000167f;
        public static float BOUND_SPIN_CHANGE = 0.5f;
		public static float MAX_BOUND_NORMAL = 0.3f;
		public static float MIN_BOUND_VELOCITY = 0.00012f;
		public static float MIN_BOUND_TOFLY_VELOCITY = 0.0006f;
		public static float MIN_BOUND_DEGREE = 10.0f;
		public static float MAX_STOP_VELOCITY = 0.00011f;
		public static float MAX_STOP_ACCELLATION = 0.000004f;
		public static float MIN_STOP_NORMAL = 0.2f;

		public static float SHOT_FBLIE_EFFECT = 0.5f;
		public static float SHOT_LRLIE_EFFECT = 0.5f;

		public static int SHOT_BEZIERPOINT_COUNT = 10;

		/// <summary>
		/// Both tables have eleven entries, indices 0 through 10, and hold identical values: 60,
		/// 70, then 80 from index 2 onward.
		/// </summary>
		public static float[] NORMALPROBABILITYPERCENT = { 60, 70, 80, 80, 80, 80, 80, 80, 80, 80, 80 };
		public static float[] NORMALRANGEPERCENT = { 60, 70, 80, 80, 80, 80, 80, 80, 80, 80, 80 };
		/// <summary>
		/// Paired with CLUBANGLEATMAXDIST. Each club's angle shrinks from its short-distance end to
		/// its long-distance end, for example the driver goes from 13.25 to 6.14. All three putters
		/// are 0 in both tables.
		/// </summary>
		public static float[] CLUBANGLEATMINDIST = {
																			13.25f, //Driver,
																			14.25f, //Wood2,
																			15.25f, //Wood3,
																			16.39f, //Wood4,
																			17.52f, //Wood5,
																			17.88f, //Iron2,
																			18.24f, //Iron3,
																			20.23f, //Iron4,
																			21.22f, //Iron5,
																			23.28f, //Iron6,
																			25.33f, //Iron7,
																			27.36f, //Iron8,
																			30.43f, //Iron9,
																			38.53f, //PAW,
																			41.58f, //GAW,
																			45.58f, //SAW,
																			0,		//LPutter,
																			0,		//MPutter,
																			0,		//SPutter,
		};
		public static float[] CLUBANGLEATMAXDIST = {
																			6.14f,	//Driver,
																			7.14f,	//Wood2,
																			8.14f,	//Wood3,
																			9.61f,	//Wood4,
																			11.08f,	//Wood5,
																			11.16f,	//Iron2,
																			11.24f,	//Iron3,
																			12.57f,	//Iron4,
																			13.89f,	//Iron5,
																			15.17f,	//Iron6,
																			15.78f,	//Iron7,
																			17.03f,	//Iron8,
																			18.2f,	//Iron9,
																			21.91f,	//PAW,
																			24.91f,	//GAW,
																			28.91f,	//SAW,
																			0f,	//LPutter,
																			0f,	//MPutter,
																			0f	//SPutter,
		};
		/// <summary>
		/// Positive for driver and woods, zero for irons 3 to 7, and increasingly negative from the
		/// 8 iron through the sand wedge. Putters are 0.
		/// </summary>
		public static float[] CLUBATTACKANGLE = { 
																			2f,		//Driver,
																			1.75f,		//Wood2,
																			1.5f,		//Wood3,
																			1.25f,	//Wood4,
																			1.0f,		//Wood5,
																			0.5f,		//Iron2,
																			0.0f,		//Iron3,
																			0.0f,		//Iron4,
																			0.0f,		//Iron5,
																			0.0f,		//Iron6,
																			0.0f,		//Iron7,
																			-2f,		//Iron8,
																			-4f,		//Iron9,
																			-8f,		//PAW,
																			-10f,		//GAW,
																			-12f,		//SAW,
																			0f,		//LPutter,
																			0f,		//MPutter,
																			0f		//SPutter,
		};
		/// <summary>
		/// Per-club lower distance bound, paired with CLUBMAXDIST. For putters the upper bound is
		/// only 0.1 higher, for example 30 to 30.1, so their range is almost a single point.
		/// </summary>
		public static float[] CLUBMINDIST = { 
																190f,	//Driver,
																185.3f,	//Wood2,
																180.5f,	//Wood3,
																175.6f,	//Wood4,
																170.7f,	//Wood5,
																168.6f,	//Iron2,
																163.8f,	//Iron3,
																155.5f,	//Iron4,
																151.2f,	//Iron5,
																137.3f,	//Iron6,
																127.4f,	//Iron7,
																123.1f,	//Iron8,
																116.5f,	//Iron9,
																91.5f,	//PAW,
																85.1f,	//GAW,
																74.4f,	//SAW,
																30f,	//LPutter,
																15f,	//MPutter,
																5f		//SPutter,
		};
		public static float[] CLUBMAXDIST = { 
																420f,	//Driver,
																402.4f,	//Wood2,
																384.8f,	//Wood3,
																343.8f,	//Wood4,
																302.7f,	//Wood5,
																293.8f,	//Iron2,
																273.2f,	//Iron3,
																253.4f,	//Iron4,
																230.9f,	//Iron5,
																213.8f,	//Iron6,
																206.9f,	//Iron7,
																197.2f,	//Iron8,
																190.9f,	//Iron9,
																170.5f,	//PAW,
																162.7f,	//GAW,
																150.9f,	//SAW,
																30.1f,	//LPutter,
																15.1f,	//MPutter,
																5.1f		//SPutter,
		};
		/// <summary>
		/// Paired with CLUBSPEEDATMAXDIST in the same club order. Each putter uses 100 at both
		/// ends, so its speed does not vary with distance.
		/// </summary>
		public static float[] CLUBSPEEDATMINDIST = { 
																			193.9f, //Driver,
																			189.59f,	//Wood2,
																			185.28f,	//Wood3,
																			183.13f,	//Wood4,
																			180.97f,	//Wood5,
																			175.37f,	//Iron2,
																			172.57f,	//Iron3,
																			165.89f,	//Iron4,
																			163.74f,	//Iron5,
																			155.12f,	//Iron6,
																			147.36f,	//Iron7,
																			145.43f,	//Iron8,
																			143.49f,	//Iron9,
																			135.73f,	//PAW,
																			135.73f,	//GAW,
																			135.73f,	//SAW,
																			100.0f,	//LPutter,
																			100.0f,	//MPutter,
																			100.0f	//SPutter,
		};
		public static float[] CLUBSPEEDATMAXDIST = { 
																			396.6f, //Driver,
																			382.39f,	//Wood2,
																			368.18f,	//Wood3,
																			329.23f,	//Wood4,
																			290.27f,	//Wood5,
																			272.52f,	//Iron2,
																			263.65f,	//Iron3,
																			247.63f,	//Iron4,
																			230.93f,	//Iron5,
																			216.50f,	//Iron6,
																			210.95f,	//Iron7,
																			203.88f,	//Iron8,
																			199.91f,	//Iron9,
																			185.85f,	//PAW,
																			184.89f,	//GAW,
																			184.05f,	//SAW,
																			100.0f,	//LPutter,
																			100.0f,	//MPutter,
																			100.0f	//SPutter,
		};
		
		public static int MAX_SKILLLEVEL = 10;
		
		/// <summary>
		/// Two entries, matching AUTOSKILL_COUNT.
		/// </summary>
		public static NetMessage.SKILL[] AUTOSKILL_ORDER = new NetMessage.SKILL[]
		{
			NetMessage.SKILL.SKILL_BACKSPINBUNKERSHOT,
			NetMessage.SKILL.SKILL_ROUGHSHOT,
		};

		/// <summary>
		/// The 22 names repeat several icons. For example, "Fadeshot" appears at indices 1, 13, 14
		/// and 15, and "Drawshot" at 0, 16 and 17.
		/// </summary>
		public static string[] SKILLIMAGENAMEHEADBIG = {
															"ios_skillI_big_Drawshot",
															"ios_skillI_big_Fadeshot",
															"ios_skillI_big_Highshot",
															"ios_skillI_big_Lowshot",
															"ios_skillI_big_Backspinshot",
															"ios_skillI_big_Chipshot",
															"ios_skillI_big_Pitchshot",
															"ios_skillI_big_Lobshot",
															"ios_skillI_big_Roughshot",
															"ios_skillI_big_Bunkershot",
															"ios_skillI_big_highFadeshot",
															"ios_skillI_big_highDrawshot",
															"ios_skillI_big_Overswingshot",
															"ios_skillI_big_Fadeshot",
															"ios_skillI_big_Fadeshot",
															"ios_skillI_big_Fadeshot",
															"ios_skillI_big_Drawshot",
															"ios_skillI_big_Drawshot",
															"ios_skillI_big_Lowshot",
															"ios_skillI_big_Lowshot",
															"ios_skillI_big_Pitchshot",
															"ios_skillI_big_Lobshot"};

		public static int ENCRYPTION_ARRAY_MIN_SIZE = 3;
		public static int ENCRYPTION_ARRAY_MAX_SIZE = 4;
	}
}
