/*
 * Holds the game's shared state in one lazily created instance: currencies, stage progress, hero,
 * unit, spell and mine arrays, plus a text table used to fill UI labels. save writes the progress
 * fields to PlayerPrefs under keys built from field names and array indexes, and load reads them
 * back with defaults, so both must keep the same key names and array lengths. A few helpers wrap
 * Google Play Games sign-in and track the result in bLogin, and InitializeGPGS has to run before
 * them. time_judgment refills daily free counts once the calendar date moves on. gold_plus and
 * crystal_plus keep PlayerPrefs running totals beside the fields.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;
using UnityEngine.SocialPlatforms;

/// <summary>
/// Plain three-float value type; Length computes the Euclidean norm in double precision, so (3,4,0)
/// gives 5.
/// </summary>
public struct MyVector3
{
	public float	x ;
	public float	y ;
	public float	z ;
	
	public MyVector3(float x, float y, float z) {
		this.x = x ;
		this.y = y;
		this.z = z;
	}
	
	public double Length() {
		return System.Math.Sqrt((x * x) + (y * y) + (z * z));
	}
}

/// <summary>
/// Two-component counterpart of MyVector3; (3,4) has Length 5.
/// </summary>
public struct MyVector2
{
	public float	x ;
	public float	y ;
	
	public MyVector2(float x, float y) {
		this.x = x ;
		this.y = y;
	}
	
	public double Length() {
		return System.Math.Sqrt((x * x) + (y * y));
	}
}
[SerializeField]
public class gamest
{
	/// <summary>
	/// Text table searched by text_number. Lookups take the first match and get null when none
	/// matches, so it must be filled before any label setup.
	/// </summary>
	public List<text_group> lanlist = new List<text_group>();

	public	float ai_time = 0.5f;

	public	int	crystal		= 100 ;
	public	int	gold		= 100 ;	
	public	int	star_point ;

	public	float	move_lock		= 0.025f ;

	/// <summary>
	/// Multipliers indexed by level: 201 entries (indexes 0 to 200), starting at 1.0 and rising. An
	/// index past 200 throws IndexOutOfRangeException.
	/// </summary>
	public	float[] unit_strong	= new float[]{
		1.0f,	1.07f,	1.1449f,	1.225043f,	1.310796f
		,1.4025518f,	1.5007304f,	1.6057814f,	1.7181861f,	1.8384593f
		,1.9671514f,	2.0851805f,	2.2102911f,	2.3429089f,	2.4834833f
		,2.6324923f,	2.7904418f,	2.9578683f,	3.1353405f,	3.3234608f
		,3.5228684f,	3.7342405f,	3.958295f,	4.1957927f,	4.4475403f
		,4.7143927f,	4.9972563f,	5.2970915f,	5.6149173f,	5.9518123f
		,6.308921f,	6.6243668f,	6.9555855f,	7.3033648f,	7.668533f
		,8.051959f,	8.454557f,	8.877285f,	9.32115f,	9.787207f
		,10.276567f,	10.68763f,	11.115135f,	11.559741f,	12.02213f
		,12.5030155f,	13.003136f,	13.523262f,	14.064192f,	14.62676f
		,15.21183f,	15.668185f,	16.138231f,	16.622377f,	17.121048f
		,17.63468f,	18.163721f,	18.708632f,	19.269892f,	19.847988f
		,20.443428f,	20.852297f,	21.269342f,	21.694729f,	22.128624f
		,22.571196f,	23.02262f,	23.483072f,	23.952734f,	24.431787f
		,24.920424f,	25.169628f,	25.421324f,	25.675537f,	25.932293f
		,26.191616f,	26.453533f,	26.718067f,	26.985249f,	27.2551f
		,27.527653f,	27.802929f,	28.080957f,	28.361767f,	28.645386f
		,28.931839f,	29.221157f,	29.513369f,	29.808502f,	30.106588f
		,30.407654f,	30.71173f,	31.018847f,	31.329035f,	31.642326f
		,31.95875f,	32.278336f,	32.60112f,	32.92713f,	33.2564f
		,33.588966f,	33.756912f,	33.925697f,	34.095325f,	34.2658f
		,34.43713f,	34.609314f,	34.782364f,	34.956276f,	35.131054f
		,35.30671f,	35.483246f,	35.66066f,	35.838963f,	36.018158f
		,36.19825f,	36.379242f,	36.56114f,	36.743942f,	36.92766f
		,37.1123f,	37.297863f,	37.484352f,	37.671772f,	37.86013f
		,38.049435f,	38.23968f,	38.430878f,	38.62303f,	38.816147f
		,39.010227f,	39.20528f,	39.401306f,	39.598312f,	39.796303f
		,39.995285f,	40.195263f,	40.39624f,	40.59822f,	40.801212f
		,41.00522f,	41.210243f,	41.416294f,	41.623375f,	41.831493f
		,42.04065f,	42.250854f,	42.46211f,	42.67442f,	42.88779f
		,43.10223f,	43.31774f,	43.53433f,	43.752f,	43.97076f
		,44.190613f,	44.411568f,	44.633625f,	44.856792f,	45.081078f
		,45.306484f,	45.533016f,	45.76068f,	45.989483f,	46.219433f
		,46.450527f,	46.68278f,	46.916195f,	47.150776f,	47.386528f
		,47.623463f,	47.86158f,	48.100887f,	48.341393f,	48.5831f
		,48.826015f,	49.070145f,	49.315495f,	49.562073f,	49.809883f
		,50.058933f,	50.309227f,	50.560772f,	50.813576f,	51.067646f
		,51.322983f,	51.579597f,	51.837498f,	52.096684f,	52.357166f
		,52.618954f,	52.88205f,	53.146458f,	53.41219f,	53.679253f
		,53.947647f,	54.217384f,	54.488472f,	54.760914f,	55.03472f
		,55.309895f
		} ;
	
	/// <summary>
	/// 121 entries (indexes 0 to 120), so this table has a shorter valid range than unit_strong.
	/// The first eleven values equal unit_strong's, and from index 11 on these are larger at the
	/// same index.
	/// </summary>
	public	float[] enamy_strong	= new float[]{
		1.0f,	1.07f,	1.1449f,	1.225043f,	1.310796f
		,1.4025518f,	1.5007304f,	1.6057814f,	1.7181861f,	1.8384593f
		,1.9671514f,	2.104852f,	2.2521915f,	2.409845f,	2.5785341f
		,2.7590315f,	2.9521637f,	3.1588151f,	3.3799322f,	3.6165276f
		,3.8696845f,	4.1018653f,	4.3479776f,	4.608856f,	4.8853874f
		,5.1785107f,	5.4892216f,	5.8185744f,	6.1676893f,	6.5377502f
		,6.9300156f,	7.2765164f,	7.640342f,	8.022359f,	8.423477f
		,8.844651f,	9.286883f,	9.751227f,	10.23879f,	10.750729f
		,11.288265f,	11.739796f,	12.209388f,	12.6977625f,	13.205673f
		,13.7339f,	14.283257f,	14.854587f,	15.4487705f,	16.066721f
		,16.70939f,	17.210672f,	17.726992f,	18.2588f,	18.806566f
		,19.370762f,	19.951885f,	20.550442f,	21.166956f,	21.801964f
		,22.456022f,	22.905144f,	23.363245f,	23.830511f,	24.307121f
		,24.793264f,	25.28913f,	25.79491f,	26.31081f,	26.837027f
		,27.373766f,	27.647505f,	27.923979f,	28.203218f,	28.48525f
		,28.770103f,	29.057804f,	29.348383f,	29.641867f,	29.938286f
		,30.237667f,	30.540045f,	30.845446f,	31.1539f,	31.465439f
		,31.780092f,	32.097893f,	32.418873f,	32.74306f,	33.07049f
		,33.401196f,	33.73521f,	34.07256f,	34.41329f,	34.75742f
		,35.104992f,	35.456043f,	35.810604f,	36.16871f,	36.530396f
		,36.895702f,	37.26466f,	37.637306f,	38.01368f,	38.393814f
		,38.777752f,	39.16553f,	39.557186f,	39.95276f,	40.352283f
		,40.755806f,	41.163364f,	41.575f,	41.99075f,	42.410656f
		,42.834763f,	43.26311f,	43.695744f,	44.132698f,	44.574028f
		,45.019768f
		} ;

	public	int		now_stage = 1 ;
	public	int[]		cash		 = new int[4]{1000,3000,10000,30000};
	static Dictionary<string, int> My_compare_string_with_int_name ;
	public	int[]		mileage		 = new int[4]{10,33,120,390};
	static Dictionary<string, int> My_compare_string_with_int_mileage ;

	public	int[]	cashbyitem	= new int[5]{5,80,50,10,10} ;

	public	int[]	admob = new int[2]{1, 2};

	public	int	manapotion ;//아아템
	
	/// <summary>
	/// mine_floor and mine_floor_woker are parallel arrays of ten slots. save stores each bool as 0
	/// or 1 and each worker count as an int.
	/// </summary>
	public	bool[]	mine_floor 	  		= new bool[10] ; //미네랄 획득
	public	int[] 	mine_floor_woker	= new int[10] ; //미네랄 작업자 수
	
	public	int	mine_max_upgrade ;//미네랄 능력 수치치

	public	int	max_stage ;//최대 웨이브 수
	
	public	int[] unit_summon_number	= new int[5] {99,99,99,99,99} ; //유닛 소환 기회의 숫자
	
	public	float[] unit_cooltime	= new float[9] {6, 25, 11, 50, 40, 55, 35,	45, 60} ;
	
	public	int	stage_page ;
	
	public	int		now_mine ; //현재 선택한 미네랄 수
	
	public	int[]	hero_equip	= new int[8] ;
	public	int[]	hero_status	= new int[4] ;

	/// <summary>
	/// Entries start out null. save and load read and write fields of every entry, so all ten must
	/// be assigned before either runs.
	/// </summary>
	public spell_option_level[] spell_list	= new spell_option_level[10] ;//스펠 업그레이드 수치
	public bool[] spell_but_list = new bool[10] ; //스펠 버튼 구매여부
	
	public bool[] unit_but_list = new bool[9];//유닛 버튼 구매여부 
	
	/// <summary>
	/// Starts with nine null entries; save and load dereference each one, so every slot needs a
	/// unit object first.
	/// </summary>
	public	unit[] unit_list = new unit[9] ;
	
	
	public	int	protect_arms ;
	
	
	/// <summary>
	/// Activate makes Play Games the platform behind Social, so it must run before LoginGPGS or
	/// LogoutGPGS. LogoutGPGS casts Social.Active to PlayGamesPlatform and would fail on any other
	/// platform.
	/// </summary>
	public void InitializeGPGS()
	{
		this.bLogin = false;
		GooglePlayGames.PlayGamesPlatform.Activate();
	}
	
	public void LoginGPGS()
	{
		// Authentication is asynchronous: bLogin changes only when LoginCallBackGPGS fires. If the
		// user is already signed in, nothing starts and bLogin keeps its value.
		if( !Social.localUser.authenticated )
		{
			Social.localUser.Authenticate(LoginCallBackGPGS);
		}
	}
	
	public void LoginCallBackGPGS(bool result)
	{
		this.bLogin = result;
	}
	
	
	public void LogoutGPGS()
	{
		if( Social.localUser.authenticated )
		{
			((GooglePlayGames.PlayGamesPlatform)(Social.Active)).SignOut();
			this.bLogin = false;
		}
	}
	
	/// <summary>
	/// This getter and GetNameGPGS return null when no user is authenticated, so callers must check
	/// the result.
	/// </summary>
	public Texture2D GetImageGPGS()
	{
		if( Social.localUser.authenticated )
		{
			return Social.localUser.image;
		}
		
		return null;
	}
	
	public string GetNameGPGS()
	{	if( Social.localUser.authenticated )
		{
			return Social.localUser.userName;
		}
		
		return null;
	}
	
	public bool bLogin
	{
		get;
		set;
	}

	public void viewleader()
	{
		Social.ShowLeaderboardUI();
	}

	/// <summary>
	/// Only PlayerPrefs setters are used here and PlayerPrefs.Save is never called, so Unity writes
	/// the data to disk on its own schedule, such as on quit.
	/// </summary>
	public void save()
	{
		
		strb = new StringBuilder() ;
		
		// Six unpadded date parts joined by commas, so hour 5 is written as 5, not 05. Replacing
		// strb discards whatever another caller left in it.
		strb.Append(System.DateTime.Now.Year) ;
		strb.Append(",") ;
		strb.Append(System.DateTime.Now.Month) ;
		strb.Append(",") ;
		strb.Append(System.DateTime.Now.Day) ;
		strb.Append(",") ;
		strb.Append(System.DateTime.Now.Hour) ;
		strb.Append(",") ;
		strb.Append(System.DateTime.Now.Minute) ;
		strb.Append(",") ;
		strb.Append(System.DateTime.Now.Second) ;
		
		PlayerPrefs.SetString("savetime", strb.ToString()) ;
		
		
		PlayerPrefs.SetInt("star_point", star_point) ;
		PlayerPrefs.SetInt("manapotion", manapotion) ;
		
		PlayerPrefs.SetInt("gold", gold) ;
		PlayerPrefs.SetInt("crystal", crystal) ;
		
		
		
		
		
		PlayerPrefs.SetInt("now_stage", now_stage) ;
		PlayerPrefs.SetInt("max_stage", max_stage) ;
		PlayerPrefs.SetInt("protect_arms", protect_arms) ;

		for ( int i = 0 ; i < hero_equip.Length ; i++ )
		{
			PlayerPrefs.SetInt("hero_equip" + i, hero_equip[i]) ;
		}
		
		for ( int i = 0 ; i < hero_status.Length ; i++ )
		{
			PlayerPrefs.SetInt("hero_status" + i, hero_status[i]) ;
		}
		
		for ( int i = 0 ; i < unit_list.Length ; i++ )
		{
			// Keys embed the slot index, e.g. slot 2 writes unit_upgrade2_unit_grade. Changing the
			// key text or the array length leaves old saved values unread.
			PlayerPrefs.SetInt("unit_upgrade" + i + "_unit_grade", unit_list[i].unit_grade) ;
			PlayerPrefs.SetInt("unit_upgrade" + i + "_skill_level", unit_list[i].skill_level) ;
			PlayerPrefs.SetInt("unit_upgrade" + i + "_reduce_time", unit_list[i].reduce_time) ;
		}
		

		for ( int i = 0 ; i < unit_but_list.Length ; i++ )
		{
			// The same 0/1 encoding is used for the spell and mine flags below. load maps 1 to
			// true and 0 to false, and any other stored value leaves the entry unchanged.
			if ( unit_but_list[i] == false )
			{	
				PlayerPrefs.SetInt("unit" + i + "buy", 0) ;
			}
			else if ( unit_but_list[i] == true )
			{
				PlayerPrefs.SetInt("unit" + i + "buy", 1) ;
			}
		}
		
		for ( int i = 0 ; i < spell_list.Length ; i++ )
		{

			PlayerPrefs.SetInt("spell" + i + "_option1", spell_list[i].option1) ;
			PlayerPrefs.SetInt("spell" + i + "_option2", spell_list[i].option2) ;
			PlayerPrefs.SetInt("spell" + i + "_option3", spell_list[i].option3) ;
		}   

		for ( int i = 0 ; i < spell_but_list.Length ; i++ )
		{	
			if ( spell_but_list[i] == false )
			{	
				PlayerPrefs.SetInt("spell" + i + "buy", 0) ;
			}
			else if ( spell_but_list[i] == true )
			{
				PlayerPrefs.SetInt("spell" + i + "buy", 1) ;
			}

		}

		PlayerPrefs.SetInt("mine_max_upgrade", mine_max_upgrade) ;
		
		for ( int i = 0 ; i < mine_floor_woker.Length ; i++ )
		{
			PlayerPrefs.SetInt("mine_floor_woker" + i + "ea", mine_floor_woker[i]) ;
		}
		
		

		for ( int i = 0 ; i < mine_floor.Length ; i++ )
		{	
			if ( mine_floor[i] == false )
			{	
				PlayerPrefs.SetInt("mine_floor" + i + "get", 0) ;
			}
			else if ( mine_floor[i] == true )
			{
				PlayerPrefs.SetInt("mine_floor" + i + "get", 1) ;
			}
			
		}		


		
		for ( int i = 0 ; i < unit_summon_number.Length ; i++ )
		{
			PlayerPrefs.SetInt("unit_summon_number" + i, unit_summon_number[i]) ;
		}


		// These keys are only created and never overwritten, so a 1 set elsewhere survives every
		// save. The buy_2x fields below are not read or written by save or load.
		if ( PlayerPrefs.HasKey("buy_2x_crystal") == false )
			PlayerPrefs.SetInt("buy_2x_crystal", 0) ;
		if ( PlayerPrefs.HasKey("buy_2x_gold") == false )
			PlayerPrefs.SetInt("buy_2x_gold", 0) ;		
	}
	
	public	int 	buy_2x_crystal ;
	public	int 	buy_2x_gold ;
	
	/// <summary>
	/// Defaults on a new install: 5000 gold, 500 crystal, 100 mana potions, stage 1 and 99 summons
	/// per unit. Keys read without a default come back as 0.
	/// </summary>
	public void load()
	{

		star_point = PlayerPrefs.GetInt("star_point", 0) ;
		manapotion = PlayerPrefs.GetInt("manapotion", 100) ;

		gold = PlayerPrefs.GetInt("gold", 5000) ;
		crystal = PlayerPrefs.GetInt("crystal", 500) ;

		now_stage = PlayerPrefs.GetInt("now_stage", 1) ;
		max_stage = PlayerPrefs.GetInt("max_stage") ;
		protect_arms = PlayerPrefs.GetInt("protect_arms") ;

		for ( int i = 0 ; i < hero_equip.Length ; i++ )
		{
			hero_equip[i] = PlayerPrefs.GetInt("hero_equip" + i, 0) ;
		}
		
		for ( int i = 0 ; i < hero_status.Length ; i++ )
		{
			hero_status[i] = PlayerPrefs.GetInt("hero_status" + i, 0) ;
		}

		
		
		for ( int i = 0 ; i < unit_list.Length ; i++ )
		{
			// Keys absent on a new install read as 0, giving grade, skill level and reduce_time of
			// 0.
			unit_list[i].unit_grade = PlayerPrefs.GetInt("unit_upgrade" + i + "_unit_grade");
			unit_list[i].skill_level = PlayerPrefs.GetInt("unit_upgrade" + i + "_skill_level");
			unit_list[i].reduce_time = PlayerPrefs.GetInt("unit_upgrade" + i + "_reduce_time");
		}
			


		for ( int i = 0 ; i < unit_but_list.Length ; i++ )
		{	
			// A missing key reads 0 and so clears the flag. Values other than 0 or 1 match no case
			// and leave the current entry as it is.
			switch ( PlayerPrefs.GetInt("unit" + i + "buy"))
			{
			case 1 :
				unit_but_list[i] = true ;
				break;
			case 0 :
				unit_but_list[i] = false ;
				break;
			}
		}

		for ( int i = 0 ; i < spell_list.Length ; i++ )
		{
			spell_list[i].option1 			= PlayerPrefs.GetInt("spell" + i + "_option1") ;
			spell_list[i].option2 			= PlayerPrefs.GetInt("spell" + i + "_option2") ;
			spell_list[i].option3 			= PlayerPrefs.GetInt("spell" + i + "_option3") ;
		}

		for ( int i = 0 ; i < spell_but_list.Length ; i++ )
		{
			switch ( PlayerPrefs.GetInt("spell" + i + "buy"))
			{
			case 1 :
				spell_but_list[i] = true ;
				break;
			case 0 :
				spell_but_list[i] = false ;
				break;
			}
		}
		
		

		
		mine_max_upgrade				= PlayerPrefs.GetInt("mine_max_upgrade") ;
		
		for ( int i = 0 ; i < mine_floor_woker.Length ; i++ )
		{
			mine_floor_woker[i] = PlayerPrefs.GetInt("mine_floor_woker" + i + "ea") ;
		}

		for ( int i = 0 ; i < mine_floor.Length ; i++ )
		{	
			
			switch ( PlayerPrefs.GetInt("mine_floor" + i + "get"))
			{
			case 1 :
				mine_floor[i] = true ;
				break;
			case 0 :
				mine_floor[i] = false ;
				break;
			}
			
		}
		

		for ( int i = 0 ; i < unit_summon_number.Length ; i++ )
		{
			unit_summon_number[i] = PlayerPrefs.GetInt("unit_summon_number" + i, 99) ;
		}
		

			
	}

	
		

	/// <summary>
	/// Start this with StartCoroutine. The offsets add up to zero (+0.31 − 0.31 on y), so the
	/// camera ends where it started, about 1.3 seconds later. Moving the camera during the shake
	/// makes it end somewhere else.
	/// </summary>
	public IEnumerator camera_wave()//카메라 흔들기
	{
		// Looked up by object name on every run. If no object is named Main Camera, Find returns
		// null and the next line throws.
		GameObject tempcamera = GameObject.Find("Main Camera") ;
		tempcamera.transform.position = tempcamera.transform.position + new Vector3(0, 0.06f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position - new Vector3(0, 0.02f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position + new Vector3(0, 0.05f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position - new Vector3(0, 0.09f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position + new Vector3(0, 0.04f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position - new Vector3(0, 0.08f, 0) ;
		yield return new WaitForSeconds(0.1f) ;	
		tempcamera.transform.position = tempcamera.transform.position + new Vector3(0, 0.07f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position - new Vector3(0, 0.06f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position + new Vector3(0, 0.05f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position - new Vector3(0, 0.04f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position + new Vector3(0, 0.03f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position - new Vector3(0, 0.02f, 0) ;
		yield return new WaitForSeconds(0.1f) ;
		tempcamera.transform.position = tempcamera.transform.position + new Vector3(0, 0.01f, 0) ;
		yield return new WaitForSeconds(0.1f);
	}

	[SerializeField]
	private static gamest s_Instance = null;
	/// <summary>
	/// Created on first access with only the field initializers applied. Its values stay at those
	/// defaults until load runs.
	/// </summary>
	public static gamest Instance
	{
		get { if ( s_Instance == null) {
				s_Instance = new gamest();
			}
			return s_Instance;
		}
	}

	public void time_judgment()
	{
		
		// On first run the date is stored and the three free counts are set. The check below then
		// sees zero elapsed days and does not refill a second time.
		if ( PlayerPrefs.HasKey("before_time") == false )
		{
			Instance.strb = new StringBuilder();
		
			Instance.strb.Append(System.DateTime.Now.Year);
			Instance.strb.Append(",");
			Instance.strb.Append(System.DateTime.Now.Month);
			Instance.strb.Append(",");
			Instance.strb.Append(System.DateTime.Now.Day);
			
			PlayerPrefs.SetString("before_time", Instance.strb.ToString()) ;
			PlayerPrefs.SetInt("free_upgrade", 3) ;
			PlayerPrefs.SetInt("free_protected_get", 3) ;
			PlayerPrefs.SetInt("free_magic_get", 19) ;
		}
		
		string	temptime	= PlayerPrefs.GetString("before_time") ;
		// Splits on the comma character. A stored value not in year,month,day form makes the
		// indexing or int.Parse throw.
		string[]	tempstring	= temptime.Split(","[0]) ;
		
		// The stored date becomes its midnight, so elapsed reaches one day as soon as the calendar
		// date changes. Example: stored day 10 and now day 11 at 00:01 gives 1 day 1 minute, which
		// triggers a refill. A clock set back gives a negative span and no refill.
		System.DateTime	before_day = new System.DateTime(int.Parse(tempstring[0]),int.Parse(tempstring[1]),int.Parse(tempstring[2]));//이전 날짜
		
		System.DateTime now = System.DateTime.Now;//현재 날짜
		
		System.TimeSpan elapsed = now - before_day;  //현재와 이전 시간 차이
		
		if( elapsed.Days >= 1 ) //1일 경과
		{
			Instance.strb = new StringBuilder();
			
			Instance.strb.Append(System.DateTime.Now.Year);
			Instance.strb.Append(",");
			Instance.strb.Append(System.DateTime.Now.Month);
			Instance.strb.Append(",");
			Instance.strb.Append(System.DateTime.Now.Day);
			
			PlayerPrefs.SetString("before_time", Instance.strb.ToString()) ;
			PlayerPrefs.SetInt("free_upgrade", 3) ;
			PlayerPrefs.SetInt("free_protected_get", 3) ;
			PlayerPrefs.SetInt("free_magic_get", 19) ;
		}
	}

	/// <summary>
	/// save_gold is seeded with the current gold on first use and then moves by each amount.
	/// Example: gold 100 and _gold 50 give save_gold 150 and gold 150. Changes made to gold
	/// elsewhere do not reach save_gold, and both sums use unchecked int arithmetic.
	/// </summary>
	public void gold_plus(int _gold)
	{
		if ( PlayerPrefs.HasKey("save_gold") == false )
		{
			PlayerPrefs.SetInt("save_gold", gold) ;
		}
		
		PlayerPrefs.SetInt("save_gold", PlayerPrefs.GetInt("save_gold", 0) + _gold) ;
		gold = gold + _gold ;
	}
	
	/// <summary>
	/// Same bookkeeping as gold_plus, using the save_crystal key.
	/// </summary>
	public void crystal_plus(int _crystal)
	{
		if ( PlayerPrefs.HasKey("save_crystal") == false )
		{
			PlayerPrefs.SetInt("save_crystal", crystal) ;
		}
		
		PlayerPrefs.SetInt("save_crystal", PlayerPrefs.GetInt("save_crystal", 0) + _crystal) ;
		crystal = crystal + _crystal ;
	}
	

	/// <summary>
	/// Each of the three Find calls returns the first entry with that id. If none matches, the
	/// label is already cleared when the null entry throws. Alignment changes only for the three
	/// listed text_sort strings, which map to Left, Right and Center; any other value keeps the
	/// label's current alignment.
	/// </summary>
	public void autotextsetup(UILabel templabel, int _id)
	{
		templabel.text = string.Empty ;
		

		templabel.text = lanlist.Find(bk=>bk.text_number == _id).text_word ;
		templabel.fontSize = lanlist.Find(bk=>bk.text_number == _id).text_size ;


		switch ( lanlist.Find(bk=>bk.text_number == _id).text_sort )
		{
		case "좌 정렬" :
			templabel.alignment = NGUIText.Alignment.Left ;
			break ;
		case "우 정렬" :
			templabel.alignment = NGUIText.Alignment.Right ;
			break ;
		case "중앙 정렬" :
			templabel.alignment = NGUIText.Alignment.Center ;
			break ;			
		}

	}

	/// <summary>
	/// Same first-match lookup as autotextsetup; it throws when no entry has the id.
	/// </summary>
	public string lan_list_text_word(int _id)
	{
		return lanlist.Find(bk=>bk.text_number == _id).text_word ;

	}

	public string lan_list_text_sort(int _id)
	{
		return lanlist.Find(bk=>bk.text_number == _id).text_sort ;
	}

	public int lan_list_text_size(int _id)
	{
		return lanlist.Find(bk=>bk.text_number == _id).text_size ;
	}

	/// <summary>
	/// Compares the enum value's name, so only the carrier-data and local-area values return true.
	/// </summary>
	public bool internet()
	{
		switch ( Application.internetReachability.ToString() )
		{
		case "ReachableViaCarrierDataNetwork":
			return true ;
		case "ReachableViaLocalAreaNetwork":
			return true ;				
		case "NotReachable":
			return false ;
		default :
			return false ;
		}	
	}
	
	/// <summary>
	/// Returns false only for exactly ENGLISH or KOREAN. A missing key reads as an empty string and
	/// so gives true.
	/// </summary>
	public bool language_Discrimination()
	{
		if ( (PlayerPrefs.GetString("language_type") == "ENGLISH") || ( PlayerPrefs.GetString("language_type") == "KOREAN") )
		{
			return false ;
		}
		return true ;
	}
	
	/// <summary>
	/// Shared builder that save, time_judgment and the gold label each replace before use, so its
	/// contents never carry over from one caller to the next.
	/// </summary>
	public StringBuilder strb;
	
	public void debug(object to)
	{
		Debug.Log(to) ;
	}

}
