// Stand-in for NGUI's UIInput: keeps the text typed into it.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public string value = "";
}
