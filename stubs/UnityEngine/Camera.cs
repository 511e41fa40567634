// Stand-in for UnityEngine.Camera: no renderer; keeps its settings.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public int cullingMask { get; set; } = -1;
	}
}
