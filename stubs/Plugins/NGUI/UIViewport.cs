// Stand-in for NGUI's UIViewport: the camera whose view this one follows.
using UnityEngine;

public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
}
