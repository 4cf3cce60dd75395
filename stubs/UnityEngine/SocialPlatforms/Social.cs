// Part of the headless stand-in for the Unity engine: a SIGN-IN STAND-IN that never signs in.
// UnityEngine.Social: there is no game service here, so Authenticate reports failure at once and the
// local user stays unauthenticated, with an empty id and name.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		static readonly ILocalUser user = new SignedOutUser();

		public static ILocalUser localUser { get { return user; } }

		sealed class SignedOutUser : ILocalUser
		{
			public string id { get { return ""; } }
			public string userName { get { return ""; } }
			public bool authenticated { get { return false; } }
			public void Authenticate(Action<bool> callback) { callback(false); }
			public void Authenticate(Action<bool, string> callback) { callback(false, "no game service here"); }
		}
	}
}
