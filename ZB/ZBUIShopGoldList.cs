/*
 * Draws one gold shop entry: the localized GOLD label with the amount, plus the bonus amount when
 * BonusNum is positive.
 */
using UnityEngine;

public class ZBUIShopGoldList : MonoBehaviour
{
	private UILabel _GoldLabel;
	private GameObject _BonusObj;
	private UILabel _BonusLabel;
	
	void OnEnable()
	{
	}

	void OnDisable()
	{

	}

	public void SetGoldInfo(ZBShopInfo info)
	{
		// The three child labels are looked up under Button_buy on first use and cached.
		Transform trParent = transform.FindChild("Button_buy");
		if (_GoldLabel == null)
		{
			_GoldLabel = trParent.FindChild("txt_name").GetComponent<UILabel>();
		}
		
		if (_BonusObj == null)
		{
			_BonusObj = trParent.FindChild("lab_bonus").gameObject;
		}

		if (_BonusLabel == null)
		{
			_BonusLabel = trParent.FindChild("txt_bonus").GetComponent<UILabel>();
		}

		_GoldLabel.text = ZBStringTable.Get("GOLD") + string.Format(" {0:#,##0}", info.DefaultNum);

		// A bonus of zero or less hides both the bonus marker and its label.
		if (info.BonusNum > 0)
		{
			_BonusObj.SetActive(true);
			_BonusLabel.gameObject.SetActive(true);
			_BonusLabel.text = string.Format("{0:#,##0}", info.BonusNum);
		}
		else
		{
			_BonusObj.SetActive(false);
			_BonusLabel.gameObject.SetActive(false);
		}
	}
}
