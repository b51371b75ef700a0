/*
 * Drives multi-step tutorials. A ZBTutorial owns a list of ZBSubTutorial steps and passes each
 * reported task to the steps that are not yet complete. Its Update first drops completed steps and
 * then ticks only the active ones. Both classes share the ZBTutorialBase state machine, whose
 * Ready, Active, Start and Complete states only move forward unless Reset is called. When a step
 * becomes active it activates its parent, and when a step completes or is deprecated the parent
 * checks whether every remaining step is complete before completing itself. The parent holds the
 * UI manager's LockABB lock from activation until completion or deprecation.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ZBTT
{
	public static string DOCTOR_IMG_NAME = "img_doctor";
	public static string LALA_IMG_NAME = "img_lala";
	public static string COMMANDER_IMG_NAME = "img_commander";
	public static string SOLDIER_IMG_NAME = "img_soldier";
	
	public enum ECursorType { Up = 0, Down, Drag };
	/// <summary>
	/// Touch point ids of the lobby tutorial panel that the soul-power steps point at; the other
	/// steps give theirs as numbers, and none of those uses these.
	/// </summary>
	public enum EID { SOUL_POW_ITEM = 36, SoulPowSlot = 37, POW_SOUL_BTN = 46, POW_RESULT_OK = 47 };
}

public abstract class ZBSubTutorial : ZBTutorialBase {
	/// <summary>
	/// Null until Init runs, and OnActive, OnComplete and OnDeprecate all call into it.
	/// </summary>
	protected ZBTutorial _ParentTutorial;
	
	public virtual void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) { }

	virtual public void Init( ZBTutorial parent ) {
		_ParentTutorial = parent;
	}

	override protected void OnActive() {
		base.OnActive();
		_ParentTutorial.OnSubTutorialActive();
	}
	
	/// <summary>
	/// base.OnComplete runs first so that this step already counts as complete when the parent
	/// checks its steps.
	/// </summary>
	override protected void OnComplete() {
		base.OnComplete();
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialCompleted( this );
		_ParentTutorial.OnSubTutorialComplete();
	}
	
	/// <summary>
	/// Reached only from Deprecate, which has already set the state to Complete, so the parent's
	/// check counts this step as complete.
	/// </summary>
	override protected void OnDeprecate() {
		base.OnDeprecate();
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialCompleted( this );
		_ParentTutorial.OnSubTutorialComplete();
	}
}

public abstract class ZBTutorial : ZBTutorialBase {
	protected int _TutorialIndex;
	protected List<ZBSubTutorial> _SubTutorials = new List<ZBSubTutorial>();
	/// <summary>
	/// When true, the manager marks the tutorial done as soon as it becomes active, not only when
	/// it completes.
	/// </summary>
	protected bool _bDoneIfActive = true;

	public int TutorialIndex {
		get { return _TutorialIndex; }
	}

	protected virtual void OnTutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) { }
	
	virtual public void Init( int tindex ) {
		_TutorialIndex = tindex;
	}
	
	/// <summary>
	/// Only steps still in the list are reset. Steps that Update has already removed are not
	/// reached here, nor by ResetSubTutorial or DeprecateSubToturial.
	/// </summary>
	override protected void OnReset() {
		for( int i = 0; i < _SubTutorials.Count; ++i ) {
			_SubTutorials[i].Reset();
		}
		base.OnReset();
	}

	public void ResetSubTutorial( int tid ) {
		ZBSubTutorial st = FindSubTutorialByID( tid );
		if( st != null ) { st.Reset(); }
	}

	public void DeprecateSubToturial( int tid ) {
		ZBSubTutorial st = FindSubTutorialByID( tid );
		if( st != null ) { st.Deprecate(); }
	}
	
	protected void AddSubTutorial( int tid ) {
		// s/t의 메모리를 할당
		ZBSubTutorial st = ZBSingletonObj<ZBTutorialManager>.Instance.NewSubTutorial( tid, this );
		if( st == null ) { return; }
		
		// 리스트에 등록
		_SubTutorials.Add( st );
	}

	private ZBSubTutorial FindSubTutorialByID( int tid ) {
		return _SubTutorials.Find( (ZBSubTutorial st) => { return (st.TutorialID == tid); } );
	}
	
	override public void Update() {
		// Removal comes first so that completed steps are not ticked in the same frame.
		RemoveCompletedSubTutorials();
		UpdateSubTutorials();
	}
	
	private void UpdateSubTutorials() {
		for( int i = 0; i < _SubTutorials.Count; ++i ) {
			//  활성된 s/t만 갱신.
			if(_SubTutorials[i].IsActive()) {
				_SubTutorials[i].Update();
			}
		}
	}
	
	private void RemoveCompletedSubTutorials() {
		// Walks backwards so that RemoveAt does not shift entries not yet visited.
		for( int i = _SubTutorials.Count - 1; i >= 0; --i ) {
			if( _SubTutorials[i].IsCompleted() ) {
				_SubTutorials.RemoveAt( i );
			}
		}
	}
	
	public void TutorialTaskDone( int taskID, GameObject instigator, System.Object param1, System.Object param2 ) {
		// 각 서브튜토리얼을 갱신
		for(int i = 0; i < _SubTutorials.Count; ++i ) {
			if(_SubTutorials[i].IsCompleted()) { continue; }
			_SubTutorials[i].OnTutorialTaskDone( taskID, instigator, param1, param2 );
		}

		OnTutorialTaskDone( taskID, instigator, param1, param2);
	}

	public void OnSubTutorialActive() {
		if(IsNotActive()) { OnActive(); }
	}
	
	/// <summary>
	/// Returns true for an empty list, so a tutorial whose steps have all been removed counts as
	/// complete.
	/// </summary>
	private bool IsAllSubTutorialsCompleted() {
		// 전체 서브 튜토리얼이 완료되었는지 체크.
		for( int i = 0; i < _SubTutorials.Count; ++i ) {
			if(_SubTutorials[i].IsCompleted() == false) { return false; }
		}
		
		return true;
	}
	public void OnSubTutorialComplete() {
		if(IsAllSubTutorialsCompleted()) {
			OnComplete();
		} else {
			// A step that completes or is deprecated while the parent is still Ready activates the
			// parent instead.
			if(IsNotActive()) { OnActive(); }
		}
	}

	override protected void OnActive() {
		// Stops the manager mark and the lock from being repeated when several steps activate.
		if(IsActive()) { return; }
		base.OnActive();
		
		if(_bDoneIfActive) {
			// 튜토리얼을 진행만 해도 튜토리얼 사용권을 하나 사용한다.
			ZBSingletonObj<ZBTutorialManager>.Instance.MarkTutorialDone( _TutorialIndex );
		}
		
		ZBSingletonObj<ZBUIManager>.Instance.LockABB( true );
	}

	override protected void OnComplete() {
		if(IsCompleted()) { return; }
		base.OnComplete();
		
		// 완료된 튜토리얼을 관리자에게 인가
		ZBSingletonObj<ZBTutorialManager>.Instance.MarkTutorialDone( _TutorialIndex );
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialCompleted( this );
		ZBSingletonObj<ZBUIManager>.Instance.LockABB( false );
	}

	override protected void OnDeprecate() {
		base.OnDeprecate();
		ZBSingletonObj<ZBTutorialManager>.Instance.MarkTutorialDone( _TutorialIndex );
		ZBSingletonObj<ZBTutorialManager>.Instance.TutorialCompleted( this );
		ZBSingletonObj<ZBUIManager>.Instance.LockABB( false );
	}
}

public abstract class ZBTutorialBase {
	/// <summary>
	/// The Is* checks compare by position in this order, so a Started or Completed object also
	/// reports IsActive.
	/// </summary>
	protected enum EState { Ready, Active, Start, Complete };
	protected EState _State = EState.Ready;

	virtual public int TutorialID { get { return 0; } }
	
	public bool IsActive() { return (_State >= EState.Active); }
	public bool IsStarted() { return (_State >= EState.Start); }
	public bool IsCompleted() { return (_State >= EState.Complete); }
	public bool IsNotActive() { return !IsActive(); }
	
	public bool IsActiveButNotStarted() { return ((_State >= EState.Active) && (_State < EState.Start)); }
	public bool IsActiveButNotCompleted() { return ((_State >= EState.Active) && (_State < EState.Complete)); }

	/// <summary>
	/// The state never moves backwards: ChangeState(Active) while in Start leaves the state at
	/// Start.
	/// </summary>
	protected void ChangeState( EState newState ) { if( newState > _State ) { _State = newState; } }

	virtual public void Update() { }
	
	virtual protected void OnReset() { }
	virtual protected void OnDeprecate() { }

	public void Reset() {
		if(_State > EState.Ready) {
			_State = EState.Ready;
			OnReset();
		}
	}

	public void Deprecate() {
		// Sets Complete directly and skips OnComplete, so only the OnDeprecate hooks run.
		if(_State < EState.Complete) {
			_State = EState.Complete;
			OnDeprecate();
		}
	}
	
	virtual protected void OnActive() {
		ChangeState( EState.Active );
	}
	
	virtual protected void OnStart() { ChangeState( EState.Start ); }
	virtual protected void OnComplete() { ChangeState( EState.Complete ); }
}
