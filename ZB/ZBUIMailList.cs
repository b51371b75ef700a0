/*
 * Base class for mail rows that are reused as a list scrolls. It watches its world height each
 * frame, asks a subclass to rebind itself, and wires the expiry countdown.
 */
using UnityEngine;

public class ZBUIMailList : MonoBehaviour
{
	protected UISprite _UserImage;
	protected UILabel _MailDescLabel;
	protected UILabel _TimeLabel;

	protected ZBMailInfo _MailInfo;

	protected ZBUIMailDlg _HUD;
	
	protected ZBUITimeCheck _TimeCheck;

	public int ListIndex = 0;
	public ZBUIMailList Prev = null;
	public ZBUIMailList Next = null;
	protected float _PrevPosY = 0f;

	protected virtual void Start()
	{
		_PrevPosY = transform.position.y;
	}

	/// <summary>
	/// Ignores moves of 0.05 or less. A row moving up above y 0.9 calls ResetInfo(true), and one
	/// moving down below -0.9 calls ResetInfo(false). The reference height is only updated after a
	/// counted move.
	/// </summary>
	protected virtual void Update()
	{
        float yMoveDelta = transform.position.y - _PrevPosY;
        if (Mathf.Abs(yMoveDelta) > 0.05f)
        {
            if (yMoveDelta > 0f)
            {
                if (transform.position.y > 0.9f)
                {
                    ResetInfo(true);
                }
            }

            if (yMoveDelta < 0f)
            {
                if (transform.position.y < -0.9f)
                {
                    ResetInfo(false);
                }
            }

            _PrevPosY = transform.position.y;
        }
	}

	protected virtual void ResetInfo(bool bUp)
	{
	}
	
	/// <summary>
	/// Does nothing until a subclass has added _TimeCheck, and the expiry callback is set only
	/// once, on first use.
	/// </summary>
	protected void SetTimeCheck(long remainTime)
	{
		if (_TimeCheck != null)
		{
			_TimeCheck.SetTimeCheck(_TimeLabel, remainTime);

			if (_TimeCheck.OnTimeEnd == null)
			{
				_TimeCheck.OnTimeEnd = OnTimeEnd;
			}
		}
	}

	/// <summary>
	/// Gift and help rows override this to remove from their own lists.
	/// </summary>
	protected virtual void OnTimeEnd()
	{
		// 우편함 메일 삭제
		ZBSingletonObj<ZBApp>.Instance.UserData.MailInven.MailPill.RemoveAt(ListIndex);
	}
}
