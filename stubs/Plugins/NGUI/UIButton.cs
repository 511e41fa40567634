// Stand-in for NGUI's UIButton: keeps its state sprites. The host delivers its taps with SendMessage.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
}
