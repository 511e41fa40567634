/*
 * A callback that receives one GameObject as its only argument.
 */
using UnityEngine;

public delegate void EventGameObjectResult(GameObject obj);
