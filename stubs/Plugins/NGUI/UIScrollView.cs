// Stand-in for NGUI's UIScrollView: a panel of widgets that the player drags; nothing is drawn.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
}
