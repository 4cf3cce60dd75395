// Stand-in for the Facebook SDK for Unity: the result that login and share hand back here, a
// cancelled one (no access token, no post, no error).
using System.Collections.Generic;

namespace Facebook.Unity
{
	internal class CancelledResult : ILoginResult, IShareResult
	{
		public string Error { get { return null; } }
		public IDictionary<string, object> ResultDictionary { get { return new Dictionary<string, object> { { "cancelled", true } }; } }
		public string RawResult { get { return "{\"cancelled\":true}"; } }
		public bool Cancelled { get { return true; } }
		public AccessToken AccessToken { get { return null; } }
		public string PostId { get { return null; } }
	}
}
