/*
 * Places an obstacle on the z axis at the given depth with a random roll of 0 to 180 degrees,
 * after running and clearing any reset handlers.
 */
using UnityEngine;

public class ObstacleRotaionRandom : Obstacle
{
	/// <summary>
	/// Sets the obstacle.
	/// </summary>
	/// <returns>The obstacle.</returns>
	public override Transform SetObstacle(float zPosition)
	{
		gameObject.SetActive(true);
		if(resetGameObject != null)
		{
			resetGameObject();
			resetGameObject = null;
		}

		Transform tObstacle = transform;
		tObstacle.position = new Vector3(0, 0, zPosition);
		tObstacle.eulerAngles = Vector3.forward * Random.Range(0, 181);
		return tObstacle;
	}
}
