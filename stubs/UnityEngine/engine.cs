// Stand-in for the Unity engine, which is not rebuilt here: game objects and their components,
// the lifecycle messages Unity sends them, coroutines, and the host's frame loop, so that the
// game's scripts run. Nothing is drawn.
using System ;
using System.Collections ;
using System.Collections.Generic ;
using System.Net.NetworkInformation ;
using System.Reflection ;

namespace UnityEngine
{
	public class Transform
	{
		public Vector3	position ;
		public Vector3	localScale = new Vector3(1, 1, 1) ;
	}

	public class GameObject
	{
		internal static List<GameObject>	scene = new List<GameObject>() ;
		internal List<MonoBehaviour>	components = new List<MonoBehaviour>() ;
		public string	name ;
		public Transform	transform = new Transform() ;
		public bool	activeSelf { get ; private set ; }

		public GameObject(string _name)
		{
			name = _name ;
			activeSelf = true ;
			scene.Add(this) ;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T	temp = new T() ;
			temp.gameObject = this ;
			components.Add(temp) ;
			if ( activeSelf )
				temp.enable() ;
			return temp ;
		}

		public T GetComponent<T>() where T : class
		{
			return components.Find(bk => bk is T) as T ;
		}

		public void SetActive(bool _value)
		{
			if ( activeSelf == _value )
				return ;
			activeSelf = _value ;
			foreach ( MonoBehaviour temp in components.ToArray() )
			{
				if ( _value )
					temp.enable() ;
				else
					temp.send("OnDisable") ;
			}
			if ( _value == false )
				frame_loop.stop(bk => bk.gameObject == this) ;
		}

		// 이름이 같은 메서드를 가진 모든 컴포넌트에 값을 넘긴다
		public void SendMessage(string _method, object _value)
		{
			bool	received = false ;
			foreach ( MonoBehaviour temp in components.ToArray() )
			{
				MethodInfo	method = temp.GetType().GetMethod(_method, MonoBehaviour.any) ;
				if ( method == null )
					continue ;
				method.Invoke(temp, BindingFlags.DoNotWrapExceptions, null, new object[]{ _value }, null) ;
				received = true ;
			}
			if ( received == false )
				Console.Error.WriteLine("SendMessage " + _method + " has no receiver!") ;
		}

		public static GameObject Find(string _name)
		{
			return scene.Find(bk => bk.activeSelf && bk.name == _name) ;
		}
	}

	public class MonoBehaviour
	{
		internal const BindingFlags	any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic ;
		bool	awoken ;
		internal bool	started ;

		public GameObject	gameObject { get ; internal set ; }
		public Transform	transform { get { return gameObject.transform ; } }

		public T GetComponent<T>() where T : class
		{
			return gameObject.GetComponent<T>() ;
		}

		internal void enable()
		{
			if ( awoken == false )
			{
				awoken = true ;
				send("Awake") ;
			}
			send("OnEnable") ;
		}

		// Unity 처럼 private 메서드도 이름으로 부른다
		internal object send(string _method)
		{
			MethodInfo	method = GetType().GetMethod(_method, any, Type.EmptyTypes) ;
			return method == null ? null : method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null) ;
		}

		public void StartCoroutine(string _method)
		{
			frame_loop.start(this, _method, (IEnumerator)send(_method)) ;
		}

		public void StartCoroutine(IEnumerator _routine)
		{
			frame_loop.start(this, null, _routine) ;
		}

		public void StopCoroutine(string _method)
		{
			frame_loop.stop(bk => bk == this, _method) ;
		}
	}

	public class WaitForSeconds
	{
		internal float	seconds ;

		public WaitForSeconds(float _seconds)
		{
			seconds = _seconds ;
		}
	}

	/// <summary>
	/// The host's frame loop: runs frames at a fixed step of game time, without real waiting.
	/// </summary>
	public static class frame_loop
	{
		class coroutine
		{
			public MonoBehaviour	owner ;
			public string	name ;
			public IEnumerator	routine ;
			public float	resume ;
			public int	frame ;
		}

		static List<coroutine>	running = new List<coroutine>() ;
		static int	frame ;
		const float	step = 0.02f ;
		public static float	time ;

		internal static void start(MonoBehaviour _owner, string _name, IEnumerator _routine)
		{
			coroutine	temp = new coroutine{ owner = _owner, name = _name, routine = _routine } ;
			running.Add(temp) ;
			next(temp) ;
		}

		internal static void stop(Predicate<MonoBehaviour> _owner, string _name = null)
		{
			running.RemoveAll(bk => _owner(bk.owner) && (_name == null || bk.name == _name)) ;
		}

		// 다음 yield 까지 진행한다 ; null 이면 다음 프레임, WaitForSeconds 면 그 시간 뒤
		static void next(coroutine _co)
		{
			if ( _co.routine.MoveNext() == false )
			{
				running.Remove(_co) ;
				return ;
			}
			WaitForSeconds	wait = _co.routine.Current as WaitForSeconds ;
			_co.resume = time + (wait == null ? 0 : wait.seconds) ;
			_co.frame = frame ;
		}

		/// <summary>
		/// Runs frames over _seconds of game time: Start once for each new component, Update while
		/// its object is active, then the coroutines that are due, at the frame nearest their time.
		/// </summary>
		public static void run(float _seconds)
		{
			for ( int n = (int)Math.Round(_seconds / step) ; n > 0 ; n-- )
			{
				frame++ ;
				time += step ;
				foreach ( MonoBehaviour temp in active() )
				{
					if ( temp.started == false && temp.gameObject.activeSelf )
					{
						temp.started = true ;
						temp.send("Start") ;
					}
				}
				foreach ( MonoBehaviour temp in active() )
				{
					if ( temp.started && temp.gameObject.activeSelf )
						temp.send("Update") ;
				}
				foreach ( coroutine temp in running.ToArray() )
				{
					if ( running.Contains(temp) && temp.frame < frame && time >= temp.resume - step / 2 )
						next(temp) ;
				}
			}
		}

		// 활성 오브젝트의 컴포넌트들
		internal static List<MonoBehaviour> active()
		{
			List<MonoBehaviour>	list = new List<MonoBehaviour>() ;
			foreach ( GameObject obj in GameObject.scene.ToArray() )
			{
				if ( obj.activeSelf )
					list.AddRange(obj.components) ;
			}
			return list ;
		}

		/// <summary>
		/// Empties the scene, as loading another one does.
		/// </summary>
		public static void clear()
		{
			GameObject.scene.Clear() ;
			running.Clear() ;
		}
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		// 이 기계의 네트워크 상태 ; 이동통신망은 여기서 알 수 없다
		public static NetworkReachability	internetReachability
		{
			get { return NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable ; }
		}

		public static void Quit()
		{
			foreach ( MonoBehaviour temp in frame_loop.active() )
				temp.send("OnApplicationQuit") ;
		}
	}
}
