/*
 * Makes a breakable block cell that, when hit by a player, enemy or bullet, applies the hit and
 * then shatters itself with the shared Exploder instance. When that explosion finishes, the cell
 * subscribes Reset to its parent Obstacle's resetGameObject, so the next SetObstacle call
 * reactivates it.
 */
using UnityEngine;
using DuelX;

public class ObstacleBlockCell : MonoBehaviour {

	// Use this for initialization
	void Start () {
		tag = "Exploder";
	}
	
	public void OnTriggerEnter(Collider other)
	{
		switch(other.tag)
		{
		case "Player":
			PoolingSystem.Instance.InstantiateAPS("MissileExplosion", other.transform.position, Quaternion.identity);
			other.GetComponent<Fighter>().Damage(null, 1);
			break;
		case "Enemy":
			PoolingSystem.Instance.InstantiateAPS("MissileExplosion", other.transform.position, Quaternion.identity);
			break;
		case "Bullet":
			other.GetComponent<Bullet>().state = MissileState.Explosion;
			break;
		default:
			// Other tags leave the cell intact; only the three handled tags reach the explosion
			// below.
			return;
		}
		
		Exploder.ExploderObject explosion = Exploder.Utils.ExploderSingleton.ExploderInstance;
		explosion.transform.position = Exploder.ExploderUtils.GetCentroid(gameObject);
		explosion.SFXOptions.ExplosionSoundClip = SoundManager.instance._obstacleWallExplosion;
		explosion.Explode(OnExplosion);
	}

	private void OnExplosion(float time, Exploder.ExploderObject.ExplosionState state)
	{
		if(state == Exploder.ExploderObject.ExplosionState.ExplosionFinished)
		{
			// The shared instance's sound was switched to the wall clip for this explosion, so it
			// is set back to the gear clip here.
			Exploder.Utils.ExploderSingleton.ExploderInstance.SFXOptions.ExplosionSoundClip = SoundManager.instance._gearExplosion;
			GetComponentInParent<Obstacle>().resetGameObject += new EventCall(Reset);
		}
	}

	private void Reset()
	{
		gameObject.SetActive(true);
	}
}
