// Stand-in for Unity's PlayerPrefs: the keys are kept in one plain text file, PlayerPrefs.txt in
// the working directory, a line each (key, int or string, value, tab-separated), read at first
// use and written at each set, so progress stays between runs.
using System.Collections.Generic ;
using System.IO ;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string	file = "PlayerPrefs.txt" ;
		static Dictionary<string, object>	prefs ;

		static Dictionary<string, object> read()
		{
			if ( prefs == null )
			{
				prefs = new Dictionary<string, object>() ;
				if ( File.Exists(file) )
				{
					foreach ( string line in File.ReadAllLines(file) )
					{
						string[]	temp = line.Split('\t', 3) ;
						prefs[temp[0]] = temp[1] == "int" ? int.Parse(temp[2]) : temp[2] ;
					}
				}
			}
			return prefs ;
		}

		static void write(string _key, object _value)
		{
			read()[_key] = _value ;
			List<string>	lines = new List<string>() ;
			foreach ( KeyValuePair<string, object> temp in prefs )
			{
				lines.Add(temp.Key + "\t" + (temp.Value is int ? "int" : "string") + "\t" + temp.Value) ;
			}
			File.WriteAllLines(file, lines) ;
		}

		public static void SetInt(string _key, int _value)
		{
			write(_key, _value) ;
		}

		public static void SetString(string _key, string _value)
		{
			write(_key, _value) ;
		}

		public static int GetInt(string _key)
		{
			return GetInt(_key, 0) ;
		}

		// 없는 키나 문자열 키는 기본값
		public static int GetInt(string _key, int _default)
		{
			object	temp ;
			return read().TryGetValue(_key, out temp) && temp is int ? (int)temp : _default ;
		}

		public static string GetString(string _key)
		{
			object	temp ;
			return read().TryGetValue(_key, out temp) && temp is string ? (string)temp : "" ;
		}

		public static bool HasKey(string _key)
		{
			return read().ContainsKey(_key) ;
		}

		public static void DeleteAll()
		{
			read().Clear() ;
			File.Delete(file) ;
		}
	}
}
