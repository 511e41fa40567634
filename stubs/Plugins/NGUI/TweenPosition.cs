// Stand-in for NGUI's TweenPosition.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
}
