// Stand-in for the Unity engine's MonoBehaviour: a plain base class; the host calls the callbacks.
namespace UnityEngine
{
	public class MonoBehaviour
	{
	}
}
