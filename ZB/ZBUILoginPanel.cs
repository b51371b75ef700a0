/*
 * Sends a login request with the typed ID and stores it as the nickname; it also hides the
 * platform buttons once the on-screen keyboard closes.
 */
using UnityEngine;

public class ZBUILoginPanel : MonoBehaviour 
{
    [SerializeField]
    private UIInput _ID;

    private bool _IsKey = false;

	public void Activate(bool bActive)
	{
		gameObject.SetActive(bActive);
	}

    public void OnLoginButtonClick()
    {
       // Empty input is ignored and nothing is sent.
       if(0 >= _ID.value.Length)
       {
            return;
       }

       ZBSingletonObj<ZBApp>.Instance.UserData.UserInfo.UserNickName = _ID.value;

       ZBSingletonObj<ZBServerManager>.Instance.SendLogin(_ID.value);
    }

    private void LateUpdate()
    {
        // _IsKey latches that the keyboard was seen, so HideButton runs once when it closes rather
        // than on every frame it stays hidden.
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
