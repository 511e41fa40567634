/*
 * Base for placeable obstacles: SetObstacle puts one at a given depth, and resetGameObject gathers
 * handlers that restore its parts.
 */
using UnityEngine;

public abstract class Obstacle : MonoBehaviour
{
	public EventCall resetGameObject;

	public abstract Transform SetObstacle(float zPosition);
}
