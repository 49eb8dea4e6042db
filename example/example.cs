// Plays Unity's part: builds the scene as a scene load does, runs frames, clicks and quits.
using System ;
using UnityEngine ;

public static class example
{
	// 비활성으로 만들고, 필드를 잇고, 나중에 켠다
	static GameObject make(string _name)
	{
		// AddComponent on an active object would run Awake and OnEnable at once, before the fields
		// below are wired.
		GameObject	temp = new GameObject(_name) ;
		temp.SetActive(false) ;
		return temp ;
	}

	public static void Main()
	{
		GameObject	camera = make("Main Camera") ;
		GameObject	start = make("game_start") ;
		start.AddComponent<game_start>() ;

		GameObject	label = make("gold_label") ;
		UILabel	gold_text = label.AddComponent<UILabel>() ;
		label.AddComponent<gold>().ex = make("ex") ;

		GameObject	popup = make("popup") ;
		GameObject	first = make("first") ;
		popup.AddComponent<popup_script>().first = first ;

		GameObject	panel = make("panel") ;
		panel.AddComponent<set_disable>() ;

		GameObject	upbt = make("upbt") ;
		smithy_upbt	upbt_number = upbt.AddComponent<smithy_upbt>() ;
		GameObject	forge = make("forge") ;
		smithy_forge	forge_img = forge.AddComponent<smithy_forge>() ;
		forge_img.img = new GameObject[]{ make("img0"), make("img1"), make("img2") } ;
		GameObject	button = make("smithy_button") ;
		button.AddComponent<Animation>() ;
		smithy_system	smithy = button.AddComponent<smithy_system>() ;
		smithy._number = 1 ;
		smithy.temp_upbt = upbt ;
		smithy.forge = forge ;

		// Objects are enabled in array order, each object's components getting Awake then OnEnable
		// before the next object; start precedes the label, so game_start's Awake has loaded
		// before later components enable. ex and the images stay for the components to switch.
		foreach ( GameObject temp in new GameObject[]{ camera, start, label, first, popup, panel, upbt, forge, button } )
		{
			temp.SetActive(true) ;
		}
		// 1 s is Math.Round(1 / 0.02) = 50 frames: Start on the first frame, then Update on each.
		frame_loop.run(1f) ;
		Console.WriteLine("gold label: " + gold_text.text) ;
		Console.WriteLine("signed in as: " + gamest.Instance.GetNameGPGS()) ;

		// Called directly, as a click would call it.
		smithy.butto_move() ;
		frame_loop.run(1f) ;
		Console.WriteLine("upgrade button number: " + upbt_number._number) ;
		// FindIndex gives -1 if no image is active.
		Console.WriteLine("forge image shown: " + Array.FindIndex(forge_img.img, bk => bk.activeSelf)) ;

		// Awake has already run, so only OnEnable acts here, and no frame runs before the read.
		popup.SetActive(true) ;
		Vector3	scale = first.transform.localScale ;
		Console.WriteLine("popup first scale: " + scale.x + ", " + scale.y + ", " + scale.z) ;

		// Quit sends OnApplicationQuit to components on active objects, and game_start's handler
		// saves.
		Application.Quit() ;
		Console.WriteLine("saved to PlayerPrefs.txt") ;
	}
}
