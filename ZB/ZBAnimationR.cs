using UnityEngine;

// AnimationState객체를 이용하여 애니메이션을 재생하는 것이 특징
// AnimationState객체는 최초 Play함수 호출시 반환된 인스턴스로 항상 유효하다. animation.Stop()과 Rewind()를 호출해도 무효화되지 않음
[RequireComponent(typeof(Animation))]
public class ZBAnimationR : MonoBehaviour {
	private AnimationState	_AnimState;
	private bool			_bPlaying;
	private float			_SampleTime;
	
	// properties
	public AnimationState this[string animName] { get { return animation[animName]; } }
	
	// private methods
	private void Update()
	{
		if(_bPlaying)
			UpdateAnim();
	}
	
	// public methods
	public void Play(string animName)
	{
		AnimationState animState = animation[animName];
		if(animState == null)
			return;
		
		// Calling Play again on the clip that is already playing keeps its progress. A different
		// clip starts from 0.
		if(animState == _AnimState)
		{
			if(_bPlaying) return;
		}
		else
		{
			_AnimState = animState;
			_SampleTime = 0f;
		}
		
		animation.Play(animName);
		_bPlaying = true;
	}
	
	public void Stop()
	{
		animation.Stop();
		_SampleTime = 0f;
		_AnimState = null;			// 보낼때 마다 다른 애니메이션을 보낼수 있도록, AnimationState는 무효처리한다.
		_bPlaying = false;
	}
	
	// private methods
	private void UpdateAnim()
	{
		if(_AnimState == null) return;
		
		// Looping clips wrap to 0 at the end. Other clips hold their last frame.
		if(_AnimState.wrapMode == WrapMode.Loop)
		{
			if(_SampleTime >= _AnimState.length)
				_SampleTime = 0f;
		}
		else
		{
			_SampleTime = Mathf.Clamp(_SampleTime, 0f, _AnimState.length);
		}

		Sample(_SampleTime);
		_SampleTime += ZBRealTime.deltaTime;
	}
	
	// AnimationState.enabled 값을 true로 설정하고 하나의 애니메이션을 sampleTime에 의해 재생하는 루틴
	// AnimationState.layer에 의한 레이어 처리는 지원하지 않는다.
	private void Sample(float sampleTime)
	{
		_AnimState.time = sampleTime;
		_AnimState.enabled = true;
		
		animation.Sample();
		
		_AnimState.enabled = false;
	}
}
