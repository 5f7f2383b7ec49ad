// Stand-in for the bririlin framework's 3D vector; the code only creates one.
namespace bririlin.unity.m3d4.util3d
{
	public class Vector3D
	{
	}
}
