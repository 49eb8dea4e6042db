using System ;
using System.IO ;
using UnityEngine ;
using Xunit ;

// PlayerPrefs, the scene and gamest are shared static state
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class game_tests
{
	public game_tests()
	{
		// DeleteAll empties the in-memory dictionary and deletes PlayerPrefs.txt, so every test
		// starts as a fresh install with no keys.
		PlayerPrefs.DeleteAll() ;
		// This empties the scene and the coroutine list, so active() and GameObject.Find don't
		// reach objects left by an earlier test; frame count and time keep running.
		frame_loop.clear() ;
	}

	// 씬 로드처럼: 비활성으로 만들고, 필드를 잇고, 켠다
	static GameObject make(string _name)
	{
		// AddComponent on an active object runs Awake and OnEnable at once, so the object is
		// switched off until its fields are wired.
		GameObject	temp = new GameObject(_name) ;
		temp.SetActive(false) ;
		return temp ;
	}

	[Fact]
	public void gold_label_shows_clamped_gold_and_2x_marker()
	{
		GameObject	label = make("gold") ;
		UILabel	text = label.AddComponent<UILabel>() ;
		GameObject	ex = new GameObject("ex") ;
		label.AddComponent<gold>().ex = ex ;
		// A ten-digit amount is expected to show capped at nine nines.
		gamest.Instance.gold = 1234567890 ;
		label.SetActive(true) ;
		// 0.1 s is 5 frames of 0.02 s: Start on the first frame, then Update each frame.
		frame_loop.run(0.1f) ;
		Assert.Equal("999999999", text.text) ;
		Assert.False(ex.activeSelf) ;

		gamest.Instance.gold = 42 ;
		PlayerPrefs.SetInt("buy_2x_gold", 1) ;
		// Switching off and on runs OnEnable again, but not Awake, so the buy_2x_gold key set
		// after the first enable is seen.
		label.SetActive(false) ;
		label.SetActive(true) ;
		frame_loop.run(0.1f) ;
		Assert.Equal("42", text.text) ;
		Assert.True(ex.activeSelf) ;
	}

	[Fact]
	public void popup_hides_then_zeroes_first_when_shown()
	{
		GameObject	popup = make("popup") ;
		GameObject	first = new GameObject("first") ;
		popup.AddComponent<popup_script>().first = first ;
		popup.SetActive(true) ;
		// One frame: the popup is expected to hide itself during its first Start or Update.
		frame_loop.run(0.02f) ;
		Assert.False(popup.activeSelf) ;

		first.transform.localScale = new Vector3(1, 1, 1) ;
		// No frame runs after this, so the zeroed scale has to come from OnEnable alone.
		popup.SetActive(true) ;
		Assert.Equal(0f, first.transform.localScale.x) ;
		Assert.Equal(0f, first.transform.localScale.z) ;
	}

	[Fact]
	public void set_disable_hides_once_and_on_self_off()
	{
		GameObject	panel = make("panel") ;
		set_disable	temp = panel.AddComponent<set_disable>() ;
		panel.SetActive(true) ;
		frame_loop.run(0.02f) ;
		Assert.False(panel.activeSelf) ;

		// The second activation must survive 5 frames, so the hiding happens only once; self_off
		// must hide it at once, with no frame.
		panel.SetActive(true) ;
		frame_loop.run(0.1f) ;
		Assert.True(panel.activeSelf) ;
		temp.self_off() ;
		Assert.False(panel.activeSelf) ;
	}

	[Fact]
	public void camera_wave_ends_where_it_started()
	{
		GameObject	camera = new GameObject("Main Camera") ;
		camera.transform.position = new Vector3(0, 1, -10) ;
		// A bare MonoBehaviour on an active object hosts the coroutine, which runs to its first
		// yield inside StartCoroutine.
		new GameObject("shaker").AddComponent<MonoBehaviour>().StartCoroutine(gamest.Instance.camera_wave()) ;
		frame_loop.run(0.5f) ;
		// After 25 frames y must differ from 1 at three decimals; after 1.3 s in all, y must be
		// back to 1 within four decimals, and z must be unchanged.
		Assert.NotEqual(1f, camera.transform.position.y, 3) ;
		frame_loop.run(0.8f) ;
		Assert.Equal(1f, camera.transform.position.y, 4) ;
		Assert.Equal(-10f, camera.transform.position.z) ;
	}

	[Fact]
	public void gold_and_crystal_plus_keep_running_totals()
	{
		gamest.Instance.gold = 100 ;
		gamest.Instance.gold_plus(50) ;
		gamest.Instance.gold = 0 ;
		gamest.Instance.gold_plus(25) ;
		Assert.Equal(25, gamest.Instance.gold) ;
		// 100 + 50 + 25 = 175, while the field holds 25, so the saved key keeps a running total
		// rather than a copy of the field.
		Assert.Equal(175, PlayerPrefs.GetInt("save_gold")) ;

		gamest.Instance.crystal = 10 ;
		gamest.Instance.crystal_plus(5) ;
		gamest.Instance.crystal = 0 ;
		gamest.Instance.crystal_plus(1) ;
		Assert.Equal(1, gamest.Instance.crystal) ;
		// Likewise 10 + 5 + 1 = 16 against a field of 1.
		Assert.Equal(16, PlayerPrefs.GetInt("save_crystal")) ;
	}

	[Fact]
	public void time_judgment_resets_free_counters_on_a_new_day()
	{
		// The day is written as year,month,day without zero padding, the same form as "2020,2,29"
		// below.
		string	today = DateTime.Now.Year + "," + DateTime.Now.Month + "," + DateTime.Now.Day ;
		gamest.Instance.time_judgment() ;
		Assert.Equal(today, PlayerPrefs.GetString("before_time")) ;
		// On a fresh install, the first check stores today and sets the counters to 3, 3 and 19.
		Assert.Equal(new[]{ 3, 3, 19 }, counters()) ;

		PlayerPrefs.SetInt("free_upgrade", 1) ;
		gamest.Instance.time_judgment() ;
		// Same day: a spent counter is left as it is.
		Assert.Equal(new[]{ 1, 3, 19 }, counters()) ;

		PlayerPrefs.SetString("before_time", "2020,2,29") ;
		PlayerPrefs.SetInt("free_magic_get", 0) ;
		// A stored day that differs from today resets every counter, including the zeroed
		// free_magic_get, and stores today.
		gamest.Instance.time_judgment() ;
		Assert.Equal(today, PlayerPrefs.GetString("before_time")) ;
		Assert.Equal(new[]{ 3, 3, 19 }, counters()) ;
	}

	static int[] counters()
	{
		// GetInt gives 0 for a missing key or a string key.
		return new[]{ PlayerPrefs.GetInt("free_upgrade"), PlayerPrefs.GetInt("free_protected_get"), PlayerPrefs.GetInt("free_magic_get") } ;
	}

	[Fact]
	public void language_Discrimination_is_false_for_english_and_korean_only()
	{
		// With no language_type key, GetString returns "".
		Assert.True(gamest.Instance.language_Discrimination()) ;
		PlayerPrefs.SetString("language_type", "ENGLISH") ;
		Assert.False(gamest.Instance.language_Discrimination()) ;
		PlayerPrefs.SetString("language_type", "KOREAN") ;
		Assert.False(gamest.Instance.language_Discrimination()) ;
		PlayerPrefs.SetString("language_type", "JAPANESE") ;
		Assert.True(gamest.Instance.language_Discrimination()) ;
	}

	[Fact]
	public void sign_in_and_out()
	{
		gamest.Instance.InitializeGPGS() ;
		gamest.Instance.LoginGPGS() ;
		Assert.True(gamest.Instance.bLogin) ;
		Assert.False(string.IsNullOrEmpty(gamest.Instance.GetNameGPGS())) ;
		Assert.NotNull(gamest.Instance.GetImageGPGS()) ;

		gamest.Instance.LogoutGPGS() ;
		Assert.False(gamest.Instance.bLogin) ;
		Assert.Null(gamest.Instance.GetNameGPGS()) ;
		Assert.Null(gamest.Instance.GetImageGPGS()) ;
	}

	[Fact]
	public void internet_follows_reachability()
	{
		// Both sides use the machine's network state, so this holds online or offline.
		Assert.Equal(Application.internetReachability != NetworkReachability.NotReachable, gamest.Instance.internet()) ;
	}

	[Fact]
	public void vector_lengths()
	{
		// sqrt(4 + 9 + 36) = 7 and sqrt(9 + 16) = 5.
		Assert.Equal(7, new MyVector3(2, 3, 6).Length()) ;
		Assert.Equal(5, new MyVector2(3, 4).Length()) ;
	}

	[Fact]
	public void debug_writes_to_the_log()
	{
		StringWriter	log = new StringWriter() ;
		TextWriter	before = Console.Out ;
		// Debug.Log writes to Console.Out, so redirecting it captures the line; Trim drops the
		// newline.
		Console.SetOut(log) ;
		gamest.Instance.debug("hello") ;
		Console.SetOut(before) ;
		Assert.Equal("hello", log.ToString().Trim()) ;
	}

	// game_start 를 씬에 켜고 첫 프레임을 돌린다
	static void start_game()
	{
		// Fresh arrays of 9 and 10 null slots let the tests check that game_start's Awake fills
		// each one.
		gamest.Instance.unit_list = new unit[9] ;
		gamest.Instance.spell_list = new spell_option_level[10] ;
		GameObject	start = make("game_start") ;
		start.AddComponent<game_start>() ;
		start.SetActive(true) ;
		// One frame: activating ran Awake, and this runs Start.
		frame_loop.run(0.02f) ;
	}

	[Fact]
	public void start_fills_slots_loads_new_install_and_signs_in()
	{
		start_game() ;
		gamest	g = gamest.Instance ;
		Assert.DoesNotContain(null, g.unit_list) ;
		Assert.DoesNotContain(null, g.spell_list) ;
		// The count is compared with every line of the file, but RemoveEmptyEntries drops blank
		// lines, so the file must contain none.
		Assert.Equal(File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "language.txt")).Length, g.lanlist.Count) ;
		Assert.True(g.bLogin) ;
		Assert.Equal(new[]{ 5000, 500, 100, 1 }, new[]{ g.gold, g.crystal, g.manapotion, g.now_stage }) ;
		Assert.All(g.unit_summon_number, bk => Assert.Equal(99, bk)) ;
	}

	[Fact]
	public void quit_saves_what_load_brings_back()
	{
		start_game() ;
		gamest	g = gamest.Instance ;
		g.gold = 777 ;
		g.unit_list[2].unit_grade = 5 ;
		g.spell_list[3].option2 = 4 ;
		g.unit_but_list[1] = true ;
		g.mine_floor[4] = true ;
		g.unit_summon_number[0] = 12 ;
		// Quit sends OnApplicationQuit to game_start, whose save writes the keys that load reads
		// back after the fields are zeroed.
		Application.Quit() ;

		g.gold = 0 ;
		g.unit_list[2].unit_grade = 0 ;
		g.spell_list[3].option2 = 0 ;
		g.unit_but_list[1] = false ;
		g.mine_floor[4] = false ;
		g.unit_summon_number[0] = 0 ;
		g.load() ;
		Assert.Equal(new[]{ 777, 5, 4, 12 }, new[]{ g.gold, g.unit_list[2].unit_grade, g.spell_list[3].option2, g.unit_summon_number[0] }) ;
		Assert.True(g.unit_but_list[1]) ;
		Assert.True(g.mine_floor[4]) ;
	}

	[Fact]
	public void autotextsetup_gives_the_label_a_table_row()
	{
		start_game() ;
		UILabel	label = new GameObject("label").AddComponent<UILabel>() ;
		// Row 1 is expected centred, row 2 left-aligned and row 3 right-aligned.
		gamest.Instance.autotextsetup(label, 1) ;
		Assert.Equal("대장간", label.text) ;
		Assert.Equal(40, label.fontSize) ;
		Assert.Equal(NGUIText.Alignment.Center, label.alignment) ;
		gamest.Instance.autotextsetup(label, 2) ;
		Assert.Equal(NGUIText.Alignment.Left, label.alignment) ;
		gamest.Instance.autotextsetup(label, 3) ;
		Assert.Equal(NGUIText.Alignment.Right, label.alignment) ;

		Assert.Equal("크리스탈", gamest.Instance.lan_list_text_word(3)) ;
		Assert.Equal("우 정렬", gamest.Instance.lan_list_text_sort(3)) ;
		Assert.Equal(24, gamest.Instance.lan_list_text_size(3)) ;
	}

	[Fact]
	public void smithy_button_reaches_both_receivers()
	{
		GameObject	upbt = make("upbt") ;
		smithy_upbt	number = upbt.AddComponent<smithy_upbt>() ;
		GameObject	forge = make("forge") ;
		smithy_forge	forge_img = forge.AddComponent<smithy_forge>() ;
		// Images are created active, so the later false, true, false pattern shows
		// forge_img_change switching off images 0 and 2.
		forge_img.img = new[]{ new GameObject("img0"), new GameObject("img1"), new GameObject("img2") } ;
		GameObject	button = make("button") ;
		button.AddComponent<Animation>() ;
		smithy_system	smithy = button.AddComponent<smithy_system>() ;
		smithy._number = 1 ;
		smithy.temp_upbt = upbt ;
		smithy.forge = forge ;
		foreach ( GameObject temp in new[]{ upbt, forge, button } )
		{
			temp.SetActive(true) ;
		}
		frame_loop.run(0.02f) ;

		// A click with _number 1 must reach both smithy_upbt.change_up and
		// smithy_forge.forge_img_change.
		smithy.butto_move() ;
		Assert.Equal(1, number._number) ;
		Assert.Equal(new[]{ false, true, false }, Array.ConvertAll(forge_img.img, bk => bk.activeSelf)) ;
		button.transform.localScale = new Vector3(2, 2, 2) ;
		frame_loop.run(0.2f) ;
		Assert.Equal(new Vector3(2, 2, 2), button.transform.localScale) ;
		frame_loop.run(0.5f) ;
		Assert.Equal(new Vector3(1, 1, 0), button.transform.localScale) ;
	}
}
