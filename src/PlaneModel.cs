using UnityEngine;

/// <summary>
/// A gear's model; its booster effects are hidden where the model is only on display.
/// </summary>
public class PlaneModel : MonoBehaviour
{
	public Transform _boosterEffects;
}
