/*
 * Callback signature that receives the OpenGL object after rendering finishes.
 */
namespace Cylarel.Drawing3D
{
	public delegate void RenderingFinishedDelegate(OpenGL aoOpenGL);
}
