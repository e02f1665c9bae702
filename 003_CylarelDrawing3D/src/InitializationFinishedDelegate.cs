/*
 * Callback signature that receives the OpenGL object once initialization finishes.
 */
namespace Cylarel.Drawing3D
{
	public delegate void InitializationFinishedDelegate(OpenGL aoOpenGL);
}
