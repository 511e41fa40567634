// Stand-in for UnityEngine.AudioClip: a blank placeholder for missing sound art.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
