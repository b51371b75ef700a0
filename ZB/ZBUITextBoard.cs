/*
 * Types a string into a sibling UILabel one character every 0.05 seconds, using a coroutine
 * started and stopped by name. StartTextAni restarts the reveal, StopTextAni jumps straight to the
 * full text, and IsAniText tells callers whether a reveal is still running.
 */
using UnityEngine;
using System.Collections;
using System;

public class ZBUITextBoard : MonoBehaviour 
{
	//==========================================================
	//
	//	Instance variables
	//
	//==========================================================
	private UILabel _TextLabel;
	private String _Text;
	private int _TextCnt;
	private bool _bTextAni;
	
	
	//==========================================================
	//
	//	MonoBehaviour member functions
	//
	//==========================================================
	private void Awake()
	{
		_TextLabel = this.GetComponent<UILabel>();
		ResetText(String.Empty);
	}
		
	
	private void OnDisable()
	{
		StopCoroutine("AnimateText");
	}
	
	
	//==========================================================
	//
	//	Private member functions
	//
	//==========================================================
	private void ResetText(String text)
	{
		// Shows the whole stored _Text and clears the flag, which also ends the AnimateText loop.
		_TextLabel.text = _Text;
		_bTextAni = false;
	}
	
	
	private IEnumerator AnimateText()
	{
		while (_bTextAni)
		{
			// For "Hello" the label shows H, He and so on up to Hello over five ticks; the sixth
			// tick exceeds the length and shows the full text.
			if (++_TextCnt > _Text.Length)
			{
				ResetText(_Text);
				yield break;
			}
			
			_TextLabel.text = _Text.Substring(0, _TextCnt);
			yield return new WaitForSeconds(0.05f);
		}
	}
	
	
	//==========================================================
	//
	//	Public member functions
	//
	//==========================================================
	public bool IsAniText()
	{
		return _bTextAni;
	}
	
	
	public void StartTextAni(String text)
	{
		_Text = text;
		_TextCnt = 0;
		_TextLabel.text = String.Empty;
		_bTextAni = true;
		// A coroutine started by name can only be stopped by name, so any running reveal is
		// stopped before the new one starts.
		StopCoroutine("AnimateText");
		StartCoroutine("AnimateText");
	}
	
	
	public void StopTextAni()
	{
		if (true == _bTextAni)
		{
			ResetText(_Text);
			StopCoroutine("AnimateText");
		}
	}
}
