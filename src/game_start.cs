using UnityEngine;
using System;

public class game_start : MonoBehaviour {

	/// <summary>
	/// Fills every unit and spell slot and the language list before load, then loads, checks the
	/// day and signs in.
	/// </summary>
	void	Awake()
	{
		for ( int i = 0 ; i < gamest.Instance.unit_list.Length ; i++ )
		{
			gamest.Instance.unit_list[i] = new unit(0, 0, 0) ;
		}
		for ( int i = 0 ; i < gamest.Instance.spell_list.Length ; i++ )
		{
			gamest.Instance.spell_list[i] = new spell_option_level(0, 0, 0) ;
		}

		// 언어 표: text_number, text_size, text_sort, text_word 탭 구분
		gamest.Instance.lanlist.Clear() ;
		foreach ( string line in Resources.Load<TextAsset>("language").text.Split(new char[]{'\r', '\n'}, StringSplitOptions.RemoveEmptyEntries) )
		{
			string[]	temp = line.Split('\t') ;
			gamest.Instance.lanlist.Add(new text_group(int.Parse(temp[0]), int.Parse(temp[1]), temp[2], temp[3])) ;
		}

		gamest.Instance.load() ;
		gamest.Instance.time_judgment() ;
		gamest.Instance.InitializeGPGS() ;
		gamest.Instance.LoginGPGS() ;
	}

	void	OnApplicationQuit()
	{
		gamest.Instance.save() ;
	}
}
