// Stand-in for UnityEngine.Texture: a blank placeholder for missing art.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}
}
