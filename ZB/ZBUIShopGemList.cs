/*
 * Draws one gem shop entry: the amount, the price text from the table, an optional bonus and an
 * optional event amount. Each amount is followed by the STORE_GEM string.
 */
using UnityEngine;

public class ZBUIShopGemList : MonoBehaviour
{
	private UILabel _GemLabel;
	private GameObject _BonusObj;
	private UILabel _BonusLabel;
	private UILabel _EventLabel;
	private UILabel _PriceLabel;
	private UILabel _CurrencyLabel;
    void OnEnable()
	{}

	void OnDisable()
	{}

	public void SetGemInfo(ZBShopInfo info)
	{
		// Each child lookup runs once and is cached, so these child names under Button_buy must
		// exist. The event label sits one level deeper, under grp_event.
		Transform trParent = transform.FindChild("Button_buy");
		if(_GemLabel == null)
		{
			_GemLabel = trParent.FindChild("txt_name").GetComponent<UILabel>();
		}
		
		if(_BonusObj == null)
		{
			_BonusObj = trParent.FindChild("lab_bonus").gameObject;
		}

		if(_BonusLabel == null)
		{
			_BonusLabel = trParent.FindChild("txt_bonus").GetComponent<UILabel>();
		}

		if(_EventLabel == null)
		{
			_EventLabel = trParent.FindChild("grp_event/txt_event").GetComponent<UILabel>();
		}

		if(_PriceLabel == null)
		{
			_PriceLabel = trParent.FindChild("txt_price").GetComponent<UILabel>();
		}

        if (_CurrencyLabel == null)
        {
            _CurrencyLabel = trParent.FindChild("lab_price").GetComponent<UILabel>();
        }

        _GemLabel.text = string.Format(" {0:#,##0}",info.DefaultNum)+ ZBStringTable.Get("STORE_GEM");
		_PriceLabel.text =info.Price;
        // The currency label is always cleared, so only the price string shows.
        _CurrencyLabel.text = string.Empty;

		if(info.BonusNum > 0)
		{
			_BonusObj.SetActive(true);
			_BonusLabel.gameObject.SetActive(true);
			_BonusLabel.text = string.Format("{0:#,##0}", info.BonusNum) +ZBStringTable.Get("STORE_GEM");
		}
		else 
		{
			_BonusObj.SetActive(false);
			_BonusLabel.gameObject.SetActive(false);	
		}

		if (info.EventNum > 0)
		{
			
			// Toggling the event label's parent shows or hides the whole grp_event group, not just
			// the text.
			_EventLabel.transform.parent.gameObject.SetActive(true);
			_EventLabel.text = string.Format("{0:#,##0}", info.EventNum) + ZBStringTable.Get("STORE_GEM");
		}
		else
		{
			_EventLabel.transform.parent.gameObject.SetActive(false);
		}
	}	
}
