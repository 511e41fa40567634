// Stand-in for NGUI's UIDraggableCamera: a camera that the list views drag.
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class UIDraggableCamera : MonoBehaviour
{
}
