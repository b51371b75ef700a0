/*
 * Keeps actions in a dictionary keyed by name and passes the frame hooks on to them. Start reaches
 * every registered action, while Update and LateUpdate skip inactive ones, so ActivateAction
 * pauses an action without unregistering it. Enumeration order is not guaranteed, and actions must
 * not add or remove entries during these loops, because changing a Dictionary while enumerating it
 * throws.
 */
using System.Collections.Generic;
using UnityEngine;

public class ZBActionManager<T> where T : ZBAction {
	Dictionary<string, T>	_ActionDic = new Dictionary<string, T>();

	public ZBActionManager() {
		Clear();
	}

	public void Clear() {
		_ActionDic.Clear();
	}
	
	public T FindAction(string name) {
		T action;
		if (_ActionDic.TryGetValue(name, out action))
			return action;

		return null;
	}
	
	public void AddAction(string name, T action) {
		if (action == null)
			return;

		// A second action under an existing name is ignored; the first one stays.
		if (FindAction(name) != null) {
			return;
		}

		_ActionDic.Add(name, action);
	}
	
	public void RemoveAction(string name) {
		_ActionDic.Remove(name);
	}

	public void ActivateAction(string name, bool bActive) {
		T action = FindAction(name);
		if (action != null)
			action.SetActive(bActive);
	}

	public void Start() {
		foreach (KeyValuePair<string, T> pair in _ActionDic) {
			pair.Value.Start();
		}
	}
	
	public void Update() {
		foreach (KeyValuePair<string, T> pair in _ActionDic) {
			if (pair.Value.IsActive())
				pair.Value.Update();
		}
	}
	
	public void LateUpdate() {
		foreach (KeyValuePair<string, T> pair in _ActionDic) {
			if (pair.Value.IsActive())
				pair.Value.LateUpdate();
		}
	}
}
