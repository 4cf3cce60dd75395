// Stand-in for the Facebook SDK for Unity: ResultContainer, the raw answer the native SDK passes
// to its result handlers. Named by the client's IMobileFacebookResultHandler; none is ever made.
namespace Facebook.Unity
{
	internal class ResultContainer
	{
	}
}
