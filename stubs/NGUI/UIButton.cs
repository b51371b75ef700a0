// Stands in for NGUI's UIInput, UIButton, UIButtonScale and UIButtonMessage: the input's text, a
// button's enabled state (its collider), a scale on press and hover, and a message sent on a click.
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public UILabel label;
	[SerializeField] string mValue = "";

	// The typed text; the label shows it.
	public string value {
		get { return mValue; }
		set {
			mValue = value ?? "";
			if (label != null) label.text = mValue;
		}
	}
}

public class UIButton : MonoBehaviour
{
	// A disabled button's collider is off, so it takes no touches.
	public bool isEnabled {
		get {
			if (!enabled) return false;
			Collider c = GetComponent<Collider>();
			return c == null || c.enabled;
		}
		set {
			Collider c = GetComponent<Collider>();
			if (c != null) c.enabled = value;
			else enabled = value;
		}
	}
}

public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);

	Vector3 mScale;
	bool mStarted;

	void Start()
	{
		if (tweenTarget == null) tweenTarget = transform;
		mScale = tweenTarget.localScale;
		mStarted = true;
	}

	void OnDisable()
	{
		if (mStarted && tweenTarget != null) tweenTarget.localScale = mScale;
	}

	void OnPress(bool isPressed)
	{
		if (enabled && mStarted) tweenTarget.localScale = isPressed ? Vector3.Scale(mScale, pressed) : mScale;
	}

	void OnHover(bool isOver)
	{
		if (enabled && mStarted) tweenTarget.localScale = isOver ? Vector3.Scale(mScale, hover) : mScale;
	}
}

public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease, OnDoubleClick }

	public GameObject target;
	public string functionName;
	public Trigger trigger = Trigger.OnClick;

	void OnClick() { if (trigger == Trigger.OnClick) Send(); }

	void OnDoubleClick() { if (trigger == Trigger.OnDoubleClick) Send(); }

	void OnHover(bool isOver)
	{
		if (isOver ? trigger == Trigger.OnMouseOver : trigger == Trigger.OnMouseOut) Send();
	}

	void OnPress(bool isPressed)
	{
		if (isPressed ? trigger == Trigger.OnPress : trigger == Trigger.OnRelease) Send();
	}

	// Calls functionName on the target (this object when none), passing this object.
	void Send()
	{
		if (!enabled || string.IsNullOrEmpty(functionName)) return;
		(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}
