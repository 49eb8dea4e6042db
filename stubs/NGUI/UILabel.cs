// Stand-in for NGUI's label, a Unity asset that can't be had here: it keeps its text, size and
// alignment; nothing is drawn.
using UnityEngine ;

public class UILabel : MonoBehaviour
{
	public string	text ;
	public int	fontSize ;
	public NGUIText.Alignment	alignment ;
}

public static class NGUIText
{
	public enum Alignment
	{
		Left,
		Center,
		Right
	}
}
