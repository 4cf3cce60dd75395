// Stand-in for the uTools tween library: uTools.Direction, the way a tween player plays its tweens.
namespace uTools
{
	public enum Direction
	{
		Forward = 1,
	}
}
