/*
 * Draws one DNA shop entry from a ZBShopInfo: a gem amount label and, when BonusNum is positive, a
 * bonus label.
 */
using UnityEngine;

public class ZBUIShopDNAList : MonoBehaviour
{
	private UILabel _GemLabel;
	private GameObject _BonusObj;
	private UILabel _BonusLabel;
	
	void OnEnable()
	{
	}

	void OnDisable()
	{

	}

	public void SetDNAInfo(ZBShopInfo info)
	{
		// The child labels under Button_buy are found on the first call and cached. Later calls
		// only rewrite text and visibility.
		Transform trParent = transform.FindChild("Button_buy");
		if (_GemLabel == null)
		{
			_GemLabel = trParent.FindChild("txt_name").GetComponent<UILabel>();
		}
		
		if (_BonusObj == null)
		{
			_BonusObj = trParent.FindChild("lab_bonus").gameObject;
		}

		if (_BonusLabel == null)
		{
			_BonusLabel = trParent.FindChild("txt_bonus").GetComponent<UILabel>();
		}

		_GemLabel.text = ZBStringTable.Get("GEM") + string.Format(" {0:#,##0}", info.DefaultNum) + ZBStringTable.Get("UNIT");

		// A bonus of zero or less hides both the bonus marker and its label.
		if (info.BonusNum > 0)
		{
			_BonusObj.SetActive(true);
			_BonusLabel.gameObject.SetActive(true);
			_BonusLabel.text = string.Format("{0:#,##0}", info.BonusNum) + ZBStringTable.Get("UNIT");
		}
		else
		{
			_BonusObj.SetActive(false);
			_BonusLabel.gameObject.SetActive(false);
		}
	}
}
