/*
 * Light source kinds: directional, positional and spotlight, numbered zero to two.
 */
namespace Cylarel.Drawing3D
{
	public enum LightType
	{
		Spotlight = 2,
		Positional = 1,
		Directional = 0
	}
}
