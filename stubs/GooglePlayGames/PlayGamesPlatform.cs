// Stand-in for Google Play Games, a sign-in service that is not rebuilt here: signing in succeeds
// at once as this machine's user, with a blank picture, and there is no leaderboard UI.
using System ;
using UnityEngine ;
using UnityEngine.SocialPlatforms ;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		play_games_user	user = new play_games_user() ;

		public ILocalUser	localUser
		{
			get { return user ; }
		}

		public static void Activate()
		{
			Social.Active = new PlayGamesPlatform() ;
		}

		public void SignOut()
		{
			user.authenticated = false ;
		}

		public void ShowLeaderboardUI()
		{
			Debug.Log("leaderboard: no UI here") ;
		}
	}

	class play_games_user : ILocalUser
	{
		public bool	authenticated { get ; set ; }
		public Texture2D	image { get ; } = new Texture2D(64, 64) ;

		public string	userName
		{
			get { return Environment.UserName ; }
		}

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true ;
			callback(true) ;
		}
	}
}

// gamest.cs 가 using 으로만 부르는 이름공간
namespace GooglePlayGames.BasicApi
{
}

namespace GooglePlayGames.OurUtils
{
}
