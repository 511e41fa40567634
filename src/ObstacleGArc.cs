/*
 * Places a turret-carrying pillar obstacle at a random height and spreads its turrets over
 * distinct pillar slots. The activation in SetObstacle triggers OnEnable, which aims every turret
 * at the shared attack target and turns on auto-fire.
 */
using UnityEngine;

public class ObstacleGArc : Obstacle
{
	public Turret[] _turrents;
	
	public Transform _installPillar;
	
	private void OnEnable()
	{
		for(int i=0; i<_turrents.Length; ++i)
		{
			_turrents[i].SetTarget(GArcBackground._attackTarget);
			_turrents[i]._autoFire = true;
		}
	}
	
	public override Transform SetObstacle(float zPosition)
	{
		gameObject.SetActive(true);
		
		if(resetGameObject != null)
		{
			// Handlers registered by broken parts run once and are cleared, so they do not pile up
			// across reuses.
			resetGameObject();
			resetGameObject = null;
		}
				
		Transform tObstacle = transform;
		tObstacle.position = new Vector3(0, Random.Range(0, -30), zPosition);
		
		var list = new System.Collections.Generic.List<int>();
		
		for(int i=0; i<_turrents.Length; ++i)
		{
			// Indexes are redrawn until unused, so each turret gets its own child; this needs at
			// least as many children as turrets, or the loop never ends.
			var index = Random.Range(0, _installPillar.childCount);
			while(list.Contains(index))
			{
				index = Random.Range(0, _installPillar.childCount);
			}
			list.Add(index);
			
			if(!_turrents[i].gameObject.activeSelf) 
				Exploder.ExploderUtils.SetActiveRecursively(_turrents[i].gameObject, true);
			
			_turrents[i].thisTrans.parent = _installPillar.GetChild(index);
			_turrents[i].thisTrans.localPosition = Vector3.right*1.5F;
		}
		
		return tObstacle;
	}
}
