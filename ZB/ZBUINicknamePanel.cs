/*
 * Sends the typed nickname as a sign-in request when OK is pressed; like the login panel, it hides
 * the platform buttons once the on-screen keyboard closes.
 */
using UnityEngine;

public class ZBUINicknamePanel : MonoBehaviour 
{
    [SerializeField]
    private UIInput _NickNameInput;

    private bool _IsKey = false;

	public void Activate(bool bActive)
	{
		gameObject.SetActive(bActive);
	}

    public void OnOKButtonClick()
    {
        ZBSingletonObj<ZBServerManager>.Instance.SendSignIn(_NickNameInput.value);
    }

    // LateUpdate is called once per frame
    void LateUpdate () 
    {
        // _IsKey latches that the keyboard was visible, so HideButton fires once on close;
        // OnEnable clears the latch.
        if (TouchScreenKeyboard.visible)
        {
            _IsKey = true;
        }

        // 키보드가 사라지면 컨트롤러 버튼 숨김
        if (!TouchScreenKeyboard.visible && _IsKey)
        {
            _IsKey = false;
            ZBSingletonObj<ZBPlatformManager>.Instance.HideButton();
        }
    }
	
    public void OnEnable()
    {
        _IsKey = false;
    }
}
