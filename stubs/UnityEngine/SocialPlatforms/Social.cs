// Part of the headless stand-in for the Unity engine: a SIGN-IN STAND-IN that always signs in.
// UnityEngine.Social: the local user is one player, id "100200300400500600700" and name "Robin";
// Authenticate signs that player in at once and reports success.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		static readonly ILocalUser user = new StandInUser();

		public static ILocalUser localUser { get { return user; } }

		sealed class StandInUser : ILocalUser
		{
			public string id { get { return "100200300400500600700"; } }
			public string userName { get { return "Robin"; } }
			public bool authenticated { get; private set; }
			public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
			public void Authenticate(Action<bool, string> callback) { authenticated = true; callback(true, null); }
		}
	}
}
