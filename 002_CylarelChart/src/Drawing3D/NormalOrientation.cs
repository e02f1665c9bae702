#if (!SILVERLIGHT)
using System.Windows.Media.Media3D;

namespace Cylarel.Chart.Drawing3D
{
	/// <summary>
	/// Defines the normal orientation for extrusion off a Path.
	/// </summary>
	enum NormalOrientation
	{
		Outside,
		Inside
	}
}
#endif
