// Part of the headless stand-in for the Unity engine: a SIGN-IN STAND-IN that always signs in.
// UnityEngine.SocialPlatforms.ILocalUser, the local player as Social.localUser reports it.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		string id { get; }
		string userName { get; }
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
		void Authenticate(Action<bool, string> callback);
	}
}
