// Stand-ins for Unity's small types that the scripts use: attributes, vectors, maths, a texture
// that holds only its size, the log, an animation that plays for a set length of game time, and
// text resources read from Resources/NAME.txt beside the built assembly.
using System ;
using System.IO ;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public struct Vector3
	{
		public float	x ;
		public float	y ;
		public float	z ;

		public Vector3(float _x, float _y, float _z)
		{
			x = _x ;
			y = _y ;
			z = _z ;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z) ;
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z) ;
		}
	}

	public static class Mathf
	{
		public static int Min(int a, int b)
		{
			return Math.Min(a, b) ;
		}

		public static int Max(int a, int b)
		{
			return Math.Max(a, b) ;
		}
	}

	public class Texture2D
	{
		public int	width ;
		public int	height ;

		public Texture2D(int _width, int _height)
		{
			width = _width ;
			height = _height ;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message) ;
		}
	}

	public class Animation : MonoBehaviour
	{
		public float	length = 0.5f ;
		float	end ;

		public bool	isPlaying
		{
			get { return frame_loop.time < end ; }
		}

		public void Play()
		{
			end = frame_loop.time + length ;
		}
	}

	public class TextAsset
	{
		public string	text ;
	}

	public static class Resources
	{
		public static T Load<T>(string path) where T : TextAsset, new()
		{
			string	file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt") ;
			return File.Exists(file) ? new T{ text = File.ReadAllText(file) } : null ;
		}
	}
}
