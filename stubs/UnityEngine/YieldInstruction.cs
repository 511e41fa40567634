// Stand-in for UnityEngine.YieldInstruction.
namespace UnityEngine
{
	public class YieldInstruction
	{
	}
}
