// Stand-in for Unity's Social API: each call goes on to the platform made active, here the
// Google Play Games stand-in.
using System ;
using UnityEngine.SocialPlatforms ;

namespace UnityEngine
{
	public static class Social
	{
		public static ISocialPlatform	Active { get ; set ; }

		public static ILocalUser	localUser
		{
			get { return Active.localUser ; }
		}

		public static void ShowLeaderboardUI()
		{
			Active.ShowLeaderboardUI() ;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser	localUser { get ; }
		void ShowLeaderboardUI() ;
	}

	public interface ILocalUser
	{
		bool	authenticated { get ; }
		string	userName { get ; }
		Texture2D	image { get ; }
		void Authenticate(Action<bool> callback) ;
	}
}
