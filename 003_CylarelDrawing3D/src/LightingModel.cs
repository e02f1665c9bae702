/*
 * Combinable lighting-model flags: a local-viewer bit and a two-sided lighting bit.
 */
using System;

namespace Cylarel.Drawing3D
{
	[Flags]
	public enum LightingModel
	{
		TwoSide = 2,
		LocalViewer = 1
	}
}
