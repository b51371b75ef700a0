/*
 * Fleeing state for a zombie. Entry needs a valid enemy in param1; otherwise it goes to Roam and
 * the entry is refused. The zombie runs at RunawaySpeed toward a point 10 to 20 units away, in a
 * direction chosen from the enemy's side, with the runaway animation and a sweat effect. A hit
 * pauses movement through the timer that LateUpdate ticks. Think returns to Roam once the enemy is
 * invalid or beyond RunawayCheckDist, and reaching the destination does the same.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBZombieStateRunaway : ZBZombieState {
	enum EState {
		Move,
		Stop,
	}
	
	/// <summary>
	/// Index groups into TILE_DIRS: the first is used when the enemy lies at negative x relative to
	/// the zombie, the second otherwise.
	/// </summary>
	static int[][] RUNAWAY_DIR = {
		new int[] {0, 3}, new int[] {1, 2}
	};
	
	ZBGameObject	_Enemy;
	/// <summary>
	/// Zero means the next search picks a fresh direction; otherwise it holds the last pick for a
	/// reversed retry.
	/// </summary>
	Vector2			_PrevDir;
	ZBEffect		_SweatEffect;
	EState			_State;
	ZBTimer			_Timer = new ZBTimer();
	
	public ZBZombieStateRunaway(ZBZombie ownerZombie) : base(ownerZombie) {
	}
	
	public override bool OnPreEnter(ZBState prevState, object param1 = null, object param2 = null) {
		_Enemy = param1 as ZBGameObject;
		if (!ZBWorld.IsValidGameObj(_Enemy)) {
			_OwnerZombie.GotoState("Roam");
			return false;
		}
		
		return base.OnPreEnter(prevState, param1, param2);
	}
	
	public override void OnEnter(ZBState prevState, object param1 = null, object param2 = null) {
		base.OnEnter(prevState, param1, param2);
		
		_Timer.Clear();
		_State = EState.Move;
		_PrevDir = Vector2.zero;
		InitMoveInfo();
		FindRunawayPath();
		PlayRunawayAnim();
		PlaySweatEffect();
	}
	
	public override void OnExit(ZBState nextState) {
		_Timer.Stop();
		_State = EState.Stop;
		_Enemy = null;
		StopSweatEffect();

		base.OnExit(nextState);
	}
	
	public override void Update() {
		base.Update();

		if (_State == EState.Move) {
			_OwnerZombie.Move();
		}
	}

	public override void LateUpdate() {
		base.LateUpdate();

		_Timer.Update();
	}

	public override void GetDamaged() {
		base.GetDamaged();

		// Movement stops until OnTimeOver fires after STOP_TIME_ON_GET_DAMAGE.
		_State = EState.Stop;
		_Timer.Set(ZBGameDef.STOP_TIME_ON_GET_DAMAGE, OnTimeOver);
	}

	void OnTimeOver() {
		_State = EState.Move;
	}

	public override void Think() {
		base.Think();
		
		if (!ZBWorld.IsValidGameObj(_Enemy)) {
			_OwnerZombie.GotoState("Roam");
			return;
		}
		
		if (!_OwnerZombie.IsTargetInRange(_Enemy, _OwnerZombie.CharAbility.RunawayCheckDist)) {
			_OwnerZombie.GotoState("Roam");
			return;
		}
	}
	
	//--------------------------------------------------------
	void InitMoveInfo() {
		_OwnerZombie.MoveInfo.Init();
		_OwnerZombie.MoveInfo.CurSpeed = _OwnerZombie.CharAbility.RunawaySpeed;
	}	
	
	void FindRunawayPath() {
		Vector2 runawayDir;

		if (_PrevDir == Vector2.zero) {
			int dirIdx = 0;
			Vector2 dirToEnemy = _Enemy.Position - _OwnerZombie.Position;
			// A close enemy allows any TILE_DIRS index; the integer Random.Range excludes its
			// upper bound, so every index can be chosen.
			if (dirToEnemy.sqrMagnitude < ZBGameDef.CHAR_RA_RNDDIR_DIST_TH_SQ) {
				dirIdx = Random.Range(0, ZBGameDef.TILE_DIRS.Length);
			} else {
				int[] dirIndices = dirToEnemy.x < 0f ? RUNAWAY_DIR[0] : RUNAWAY_DIR[1];
				int randIdx = Random.Range(0, dirIndices.Length);
				dirIdx = dirIndices[randIdx];
			}
			
			runawayDir = ZBGameDef.TILE_DIRS[dirIdx];
			
			_PrevDir = runawayDir;
		} else {
			// Retries alternate: a fresh pick, then its reverse with the memory cleared, then a
			// fresh pick again.
			runawayDir = -1f * _PrevDir;
			_PrevDir = Vector2.zero;
		}
		
		Vector2 runawayPos = _OwnerZombie.Position + runawayDir * Random.Range(10f, 20f);
		runawayPos = _OwnerZombie.OwnerWorld.Map.ClampPos(_OwnerZombie.Position, runawayPos);

		ZBPathManager.Instance.FindPath(_OwnerZombie.Position, runawayPos, false, SetMovePath);
	}
	
	public void SetMovePath(List<Vector2> path) {
		if (!_bInState)
			return;

		// Rejects an empty path or one ending within 2 units (squared distance under 4).
		if (path.Count <= 0 || (_OwnerZombie.Position - path[path.Count - 1]).sqrMagnitude < 4f) {
			RetryPathFind();
			return;
		}
		
		_OwnerZombie.SetMovePath(path);
	}

	void RetryPathFind() {
		if (Time.time - _EnterTime > 0.2f) {
			_OwnerZombie.GotoState("Idle");
			return;
		}

		FindRunawayPath();
	}

	public override void MoveDirChanged(Vector2 dir) {
		PlayRunawayAnim();
		PlaySweatEffect();
	}
	
	public override void ReachedDestPos() {
		_OwnerZombie.GotoState("Roam");
	}
	
	void PlayRunawayAnim() {
		float ratio = 1.0f + (_OwnerZombie.CharAbility.RunawaySpeed - 1f) * ZBGameDef.RUNAWAY_SPEED_VS_ANIM_SPEED_RATE;
		_OwnerZombie.Avatar.PlayAnim("runaway", _OwnerZombie.CharRot, ratio, true);
	}
	
	//--------------------------------------------------------
	void PlaySweatEffect() {
		StopSweatEffect();

		// Looking right plays sweating_L and looking left plays sweating_R; the effect sits at the
		// avatar's bounding-box height on the zombie.
		string effName = _OwnerZombie.bLookRight ? "sweating_L" : "sweating_R";
		Vector3 effPos = Vector3.zero;
		effPos.y = _OwnerZombie.Avatar.BBox.size.y;
		_SweatEffect = ZBEffectManager.Instance.PlayEffect(effName, false, _OwnerZombie.gameObject, effPos);
	}
	
	void StopSweatEffect() {
		if (_SweatEffect != null) {
			_SweatEffect.Stop();
			_SweatEffect = null;
		}
	}
}
