/*
 * A pooled game character that wires together a state machine, an action manager, buffs, one
 * equipped skill, an avatar and path-following movement. Awake builds these parts and registers
 * states and actions. Each frame updates buffs, then the state machine, then actions, and
 * LateUpdate calls the current state's Think at a fixed interval. A pool spawn resets per-life
 * data, and a despawn tears down avatar extras and the skill. SetCharInfo loads stats, model and
 * skill for a concrete character. Movement walks a queued path point by point and reports arrival
 * to the current state, which also receives drag, buff and pull events.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZBCharacter : ZBGameObject
{
	public enum ESpawnType
	{
		Normal,
		Infection,
		Summon,
		Tutorial,
	}
	
	public enum EDeadType
	{
		Normal,
		BeInfected,
		BeThrown,
	}
	
	public const int CS_INVINCIBLE				= 1;
	
	[SerializeField]
	private Transform _Model;
	[SerializeField]
	private bool _bShowHpBar = false;
	
	protected ZBPooledObject _PooledObject;
	protected ZBCharacterInfo _CharInfo;
	protected ZBCharacterAvatar _Avatar;
	protected ZBFSM<ZBCharState> _FSM;
	protected ZBActionManager<ZBCharAction> _ActionManager;
	protected ZBCharSkill _Skill;
	protected ZBCharacterAbility _CharAbility;
	protected ZBCharBuffManager _BuffManager;
	protected ZBCharMoveInfo _MoveInfo;
	
	protected int _CharRot;			// 0 1 2 3
	protected float _BirthTime;
	protected float _LastThinkTime;
	
	protected ESpawnType _SpawnType;
	protected EDeadType _DeadType;
	
	protected ZBBitFlags _CharStatus;
	
	public ZBCharacterInfo CharInfo { get { return _CharInfo; } }
	public ZBCharacterAvatar Avatar { get { return _Avatar; } }
	public ZBCharSkill Skill { get { return _Skill; } }
	public ZBCharacterAbility CharAbility { get { return _CharAbility; } }
	public ZBCharBuffManager BuffManager { get { return _BuffManager; } }
	public ZBCharMoveInfo MoveInfo { get { return _MoveInfo; } }
	
	public int CharRot
	{
		get { return _CharRot; }
		// Out-of-range values are clamped rather than wrapped: 5 becomes 3 and -1 becomes 0.
		set { _CharRot = Mathf.Clamp(value, 0, 3); }
	}
	
	public bool bLookRight
	{
		// Rotations 0 and 3 face right; the avatar flips the sprite for rotations 1 and 2.
		get { return _CharRot == 0 || _CharRot == 3; }
	}
	
	public ESpawnType SpawnType { get { return _SpawnType; } }
	public EDeadType DeadType { get { return _DeadType; } }
	
	public ZBBitFlags CharStatus { get { return _CharStatus; } }
	
	public bool bShowHpBar { get { return _bShowHpBar; } }
	
	protected override void Awake()
	{
		base.Awake();
		
		// Pool callbacks are hooked first so later spawns and despawns reach ResetObject and
		// ClearObject.
		InitPooledObject();
		_Avatar = _Model.GetComponent<ZBCharacterAvatar>();
		_FSM = new ZBFSM<ZBCharState>();
		_ActionManager = new ZBActionManager<ZBCharAction>();
		_BuffManager = new ZBCharBuffManager(this);
		// Buff changes reach the current state through BuffStatusChanged below.
		_BuffManager.BuffStatusChanged = BuffStatusChanged;
		_MoveInfo = new ZBCharMoveInfo();
		
		_CharStatus = new ZBBitFlags();
		
		_CharAbility = new ZBCharacterAbility();
		
		RegisterAllStates();
		InitActions();
		
		// States must be registered before the start state can be named.
		SetStartState();
	}
	
	protected override void Start()
	{
		base.Start();
		
		_FSM.Start();
		_ActionManager.Start();
	}
	
	protected override void Update()
	{
		base.Update();
		
		_BuffManager.Update();
		_FSM.Update();
		_ActionManager.Update();
	}
	
	protected override void LateUpdate()
	{
		base.LateUpdate();
				
		_FSM.LateUpdate();
		_ActionManager.LateUpdate();
		
		float thinkingTime = Time.time - _LastThinkTime;
		if (thinkingTime > ZBGameDef.CHAR_THINK_INT)
		{
			// The remainder keeps a steady cadence: with an interval of 0.5, last think at 0 and
			// time 1.2, the last think time becomes 1.0, so the next Think comes after 1.5. Missed
			// intervals are not replayed; only one Think runs per frame.
			_LastThinkTime = Time.time - (thinkingTime % ZBGameDef.CHAR_THINK_INT);
			_FSM.CurrentState.Think();
		}
	}
	
	public override void BeginDrag(Vector2 touchPos)
	{
		_FSM.CurrentState.BeginDrag(touchPos);
	}
	
	public override void Drag(Vector2 touchPos)
	{
		_FSM.CurrentState.Drag(touchPos);
	}
	
	public override void EndDrag()
	{
		_FSM.CurrentState.EndDrag();
	}
	
	private void InitPooledObject()
	{
		_PooledObject = base.GetComponent<ZBPooledObject>();
		_PooledObject.OnSpawn = ResetObject;
		_PooledObject.OnDespawn = ClearObject;
	}
	
	//! FSMs
	protected void RegisterState(string stateName, ZBCharState state, int priority = 0)
	{
		_FSM.RegisterState(stateName, state, priority);
	}
	
	/// <summary>
	/// Subclasses override this to add or replace states; the base class registers three states,
	/// all at priority 0.
	/// </summary>
	protected virtual void RegisterAllStates()
	{
		RegisterState("Init", new ZBCharStateInit(this), 0);
		RegisterState("Idle", new ZBCharStateIdle(this), 0);
		RegisterState("Roam", new ZBCharStateRoam(this), 0);
	}
	
	protected virtual void SetStartState()
	{
		_FSM.SetStartState("Init");
	}
	
	public void GotoStateEx(string stateName, object param1, object param2, bool bForcedly)
	{
		// When IsAlive is false, state change requests are dropped.
		if (!IsAlive)
			return;
		
		_FSM.ChangeState(stateName, param1, param2, bForcedly);
	}
	
	public void GotoState(string stateName, object param1, object param2 = null)
	{
		GotoStateEx(stateName, param1, param2, false);
	}
	
	public void GotoState(string stateName)
	{
		GotoStateEx(stateName, null, null, false);
	}
	
	//! Actions
	protected void AddAction(string name, ZBCharAction action, bool bActive)
	{
		// A null action is ignored; otherwise it is added and then given its initial active flag.
		if (action == null)
			return;
		
		_ActionManager.AddAction(name, action);
		action.SetActive(bActive);
	}
	
	protected virtual void InitActions()
	{
	}
	
	public void ActivateAction(string name, bool bActive)
	{
		_ActionManager.ActivateAction(name, bActive);
	}
	
	//! ZBGameObject overrides
	protected override void ResetObject()
	{
		base.ResetObject();
		
		// Character info and skill stay null until SetCharInfo is called again for the new life.
		_CharInfo = null;
		_Skill = null;
		_BirthTime = Time.time;
		// Zero makes the first Think fire as soon as Time.time exceeds the think interval.
		_LastThinkTime = 0.0f;
		_SpawnType = ESpawnType.Normal;
		_DeadType = EDeadType.Normal;
		
		_MoveInfo.Init();
		
		_BuffManager.Clear();
		
		Avatar.ResetAvatar();
		// Re-enters the start state so a reused character does not resume its previous state.
		SetStartState();
	}
	
	protected override void ClearObject()
	{
		_BuffManager.Clear();
		
		Avatar.ClearAvatar();
		
		_CharInfo = null;
		UnequipSkill();
		base.ClearObject();
	}
	
	public override void DestroySelf()
	{
		ZBObjectPool.DespawnObject(_PooledObject);
	}
	
	public void RemoveAllBuffs()
	{
		_BuffManager.RemoveAllBuffs();
	}
	
	public void SetColliderInfo(Vector2 center, float radius)
	{
		_ColliderZB.Center = center;
		_ColliderZB.Radius = radius;
	}
	
	public void SetSortingOrder(int order)
	{
		_Avatar.SetSortingOrder(order);
	}
	
	//! Char
	protected void SetCharInfo(ZBCharacterInfo ci, int modelID, ESpawnType st,
		int infectionCount = 0)
	{
		// Order matters: the ability must be rebuilt from ci before it is copied to the world
		// object and before ResetMoveSpeed reads MoveSpeed. The skill is picked for the current
		// SkillLevel.
		_CharInfo = ci;
		_SpawnType = st;
		ResetCharAbility();
		
		_WorldObj.Ability.ResetFromCharAbility(_CharAbility);
		_WorldObj.InfectionCount = infectionCount;
		
		_Avatar.AttachModel(modelID);
		
		int skillID = _CharInfo.GetSkillID(_CharInfo.SkillLevel);
		EquipSkill(skillID);
		
		SetSortingOrder(ZBGameDef.SORT_ORDER_GAME_OBJ);
		ResetMoveSpeed();
	}
	
	protected virtual void ResetCharAbility()
	{
		_CharAbility.InitFromCharInfo(_CharInfo);
	}
	
	public void EquipSkill(int skillID)
	{
		// The old skill is always dropped first, so a skillID of zero or less, a missing table
		// entry or an unknown skill kind leaves the character with no skill.
		UnequipSkill();
		
		if (skillID <= 0)
			return;
		
		ZBCharSkillInfo csi = ZBCharSkillInfoTable.GetCharSkillInfo(skillID);
		if (csi == null)
			return;
		
		_Skill = ZBCharSkillFactory.NewCharSkill(csi.SkillKind);
		if (_Skill == null)
			return;
		
		// The skill info is set before OnEquip so the skill is configured when it attaches to this
		// character.
		_Skill.SetSkillInfo(csi);
		_Skill.OnEquip(this);
	}
	
	public void UnequipSkill()
	{
		if (_Skill != null)
		{
			_Skill.OnUnequip();
			_Skill = null;
		}
	}
	
	//! Move
	public void SetMoveSpeed(float speed)
	{
		_MoveInfo.CurSpeed = speed;
	}
	
	public void ResetMoveSpeed()
	{
		SetMoveSpeed(_CharAbility.MoveSpeed);
	}
	
	public void MoveTo(Vector2 pos)
	{
		Position = pos;
	}
	
	public void Move()
	{
		MoveEx(Time.deltaTime, ZBGameDef.REACH_THRESHOLD_SQ);
	}
	
	public void MoveEx(float deltaTime, float reachThresholdSq)
	{
		if (!_MoveInfo.bReachedDestPos)
		{
			// Example: direction (1,0), speed 2 and a delta of 0.5 move the character 1 unit along
			// x.
			Position = Position + _MoveInfo.MoveDir * _MoveInfo.CurSpeed * deltaTime;
			
			if (ReachThresholdTest(Position, _MoveInfo.CurTargetPos,
				_MoveInfo.MoveDir, reachThresholdSq))
			{
				ReachedCurTargetPos();
			}
		}
	}
	
	/// <summary>
	/// Reached means either within the squared threshold, or past the target, where the target lies
	/// behind moveDir. Example: moving along (1,0) toward x=5 and standing at x=5.2 gives a
	/// negative dot product, so the overshoot counts as arrival.
	/// </summary>
	public bool ReachThresholdTest(Vector2 curPos, Vector2 targetPos, Vector2 moveDir, float thresholdSq)
	{
		Vector2 targetDir = targetPos - curPos;
		if (targetDir.sqrMagnitude < thresholdSq)
			return true;
		
		targetDir.Normalize();
		if (Vector2.Dot(targetDir, moveDir) < 0.0f)
			return true;
		
		return false;
	}
	
	public void SetMovePath(List<Vector2> path)
	{
		// The points are copied, so the caller's list is not kept. A null or empty path ends at
		// once through ReachedDestPos.
		_MoveInfo.CurPath.Clear();
		if (path != null)
		{
			_MoveInfo.CurPath.AddRange(path);
		}
		_MoveInfo.bReachedDestPos = false;
		SetNextTargetPosFromPath();
	}
	
	private void SetNextTargetPosFromPath()
	{
		// The next point is popped from the front. A point within 0.1 units (squared 0.01) is
		// treated as reached immediately, which moves on to the following point.
		if (_MoveInfo.CurPath.Count > 0)
		{
			_MoveInfo.CurTargetPos = _MoveInfo.CurPath[0];
			_MoveInfo.CurPath.RemoveAt(0);
			
			Vector2 targetDir = _MoveInfo.CurTargetPos - Position;
			if (targetDir.sqrMagnitude < 0.01f)
			{
				ReachedCurTargetPos();
				return;
			}
			// The MoveDir setter normalizes, so movement speed depends only on the current speed
			// setting.
			_MoveInfo.MoveDir = targetDir;
				
			// Facing and the state's notification are updated per path segment, not per frame.
			CharRot = ZBConvert.GetRotFromDir4(_MoveInfo.MoveDir);
			_FSM.CurrentState.MoveDirChanged(_MoveInfo.MoveDir);
		}
		else // No more path. We're done
		{
			ReachedDestPos();
		}
	}
	
	private void ReachedCurTargetPos()
	{
		if (_MoveInfo.CurPath.Count > 0)
		{
			SetNextTargetPosFromPath();
		}
		else
		{
			ReachedDestPos();
		}
	}
	
	private void ReachedDestPos()
	{
		// The flag is set before notifying the state, so MoveEx stops stepping even if the state
		// starts a new path from the callback.
		_MoveInfo.bReachedDestPos = true;
		_FSM.CurrentState.ReachedDestPos();
	}
	
	public void LookAt(ZBGameObject target)
	{
		if (target == null)
			return;
		
		Vector2 dir = target.Position - Position;
		// The character's four-way facing is set from the direction vector to the target.
		CharRot = ZBConvert.GetRotFromDir4(dir);
	}
	
	//! etc
	public Vector2 GetDirFromRot4()
	{
		return ZBConvert.GetDirFromRot4(CharRot);
	}
	
	public bool IsRunawayChar()
	{
		// The comparison is strict: a runaway speed exactly equal to the threshold does not count.
		return (CharAbility.RunawaySpeed > ZBGameDef.RUNAWAY_SPEED_TH);
	}
	
	public virtual void StartGame()
	{
		_Avatar.UpdateHpBar();
	}
	
	public void SetHP(float val)
	{
		// The ability setter clamps HP to [0, MaxHP] before the bar is refreshed.
		_CharAbility.HP = val;
		_Avatar.UpdateHpBar();
	}
	
	protected virtual void BuffStatusChanged(ZBCharBuff buff, ZBBuffStatus newStatus)
	{
		_FSM.CurrentState.BuffStatusChanged(buff, newStatus);
	}
	
	public override void BePulled(ZBWorldObj puller, Vector2 pullPos, float pullForce)
	{
		_FSM.CurrentState.BePulled(pullPos, pullForce);
	}
	
	public virtual void ShoutForJoy()
	{
	}
}
