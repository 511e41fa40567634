// Stand-in for NGUI's UIDragCamera: the camera that dragging this widget moves.
using UnityEngine;

public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;
}
