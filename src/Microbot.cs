/*
 * Runs a swarm of particle bots around this object that, for a set time, blow up missiles homing
 * on the player. StartBots fills the particle array and turns on FixedUpdate. FixedUpdate moves
 * each Bot, tests a sphere around it on the Missile layer and hands all positions to the
 * ParticleSystem. EndBots is started from StartBots and ends the run after playTime. Bot objects
 * are made once in Awake and reused, so their positions carry over between runs.
 */
using UnityEngine;
using System.Collections;
using DuelX;

public class Microbot : MonoBehaviour
{
	#region public
	
	public void StartBots(Fighter player, float playTime)
	{
		_player = player;
		// Activation has to come first, because a coroutine cannot start on an inactive object,
		// and the first activation runs Awake, which creates _bots.
		gameObject.SetActive(true);
		
		_points = new ParticleSystem.Particle[_botCount];
		
		for(int i=0; i<_botCount; ++i)
		{
			_points[i].position = Vector3.zero;
			_points[i].color = Color.white;
			_points[i].size = _botSize;
		}
		
		_isEnableBot = true;
		
		StartCoroutine(EndBots(playTime));
	}
	
	#endregion
	
	#region private
	
	private void Awake()
	{
		_thisTrans = transform;
		_particleSystem = GetComponent<ParticleSystem>();
		
		_bots = new Bot[_botCount];
		for(int i=0; i<_botCount; ++i)
		{
			_bots[i] = new Bot();
		}
		
		_layer = 1 << LayerMask.NameToLayer("Missile");
	}
	
	private void FixedUpdate()
	{
		if(!_isEnableBot)
			return;
		
		for(int i=0; i<_botCount; ++i)
		{
			_points[i].position = _bots[i].MoveVector(Time.fixedDeltaTime, _isEnableBot);
			
			// Bot positions are offsets from this object, so the sphere is centred at its world
			// position plus the offset, with the particle size as radius.
			Collider[] colliders = Physics.OverlapSphere(_thisTrans.position + _points[i].position, _botSize, _layer);
			
			if(colliders.Length > 0){
				for(var j = 0; j < colliders.Length; ++j){
					if(colliders[j] != null){
						Bullet bullet = colliders[j].GetComponent<Bullet>();
						
						// Only missiles that target this player are cleared and exploded, and
						// Energy skills are left alone.
						if(bullet._target == _player.thisTrans && bullet.skillType != SkillType.Energy){
							bullet._target = null;
							StartCoroutine(bullet.Boom());
						}
					}
				}
			}
		}
		
		_particleSystem.SetParticles(_points, _botCount);
	}
	
	private IEnumerator EndBots(float playTime)
	{
		yield return new WaitForSeconds(playTime);
		
		for(int i=0; i<_botCount; ++i)
		{
			// Pointing targets at the centre means the next run first pulls each bot back from
			// where it stopped, and new random targets come only once it is within 0.3 units.
			_bots[i]._targetPoint = Vector3.zero;
			_bots[i]._accel = 10;
		}
		
		_isEnableBot = false;
		gameObject.SetActive(false);
	}
	
	#endregion
	
	#region variable
	private Fighter _player;
	private ParticleSystem _particleSystem;
	private int _botCount = 50;
	private float _botSize = 0.5f;
	private Transform _thisTrans;
	private ParticleSystem.Particle[] _points;
	private Bot[] _bots;
	private bool _isEnableBot;
	private LayerMask _layer;
	#endregion
}

public class Bot
{
	public Vector3 _targetPoint;
	public Vector3 _currentPoint;
	public float _range = 5;
	public float _accel = 10;
	
	public Bot()
	{
		// insideUnitSphere scaled by a value in -5..5 gives a point within 5 units of the centre;
		// a negative scale only mirrors it.
		_targetPoint = Random.insideUnitSphere * Random.Range(-_range, _range);
		_currentPoint = Vector3.zero;
	}
	
	public Vector3 MoveVector(float deltaTime, bool isContinue)
	{
		// Each step covers deltaTime*_accel of the remaining gap, e.g. 0.02 s * 10 = 20%, so the
		// motion eases toward the target.
		_currentPoint = Vector3.Lerp(_currentPoint, _targetPoint, deltaTime * _accel);
		
		// Within 0.3 units (0.09 squared) the target counts as reached, and a new one is drawn
		// only while isContinue is true.
		if((_targetPoint - _currentPoint).sqrMagnitude <= 0.09f)
		{
			if(isContinue)
				_targetPoint = Random.insideUnitSphere * Random.Range(-_range, _range);
		}
			
		return _currentPoint;
	}
}
