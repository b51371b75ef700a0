/*
 * Event panel for a cumulative mission: up to five reward slots are laid out along a progress bar
 * in proportion to their thresholds, each showing its reward's image and count. The reward of the
 * last completed slot in slot order is also shown in a separate icon and text, and the bar fills
 * with the mission sum relative to the last active threshold.
 */
using UnityEngine;

public class ZBUIEventType4 : ZBUIEventTypeBase
{
	[SerializeField] private GameObject[] _RewardObjs;
	[SerializeField] private UISprite[] _RewardImages;
	[SerializeField] private UILabel[] _RewardCounts;
	[SerializeField] private UISprite _RewardIcon;
	[SerializeField] private UILabel _RewardText;
	[SerializeField] private UISprite _RateSprite;
	[SerializeField] private UILabel _RateLabel;
	[SerializeField] private UIAtlas _ChooseAtlas;
	[SerializeField] private UIAtlas _GoldGemAtlas;

	/// <summary>
	/// Ends up as the threshold of the last slot with a positive threshold, and is the scale for
	/// both slot positions and the fill rate.
	/// </summary>
	private int _MaxSum = 0;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public override void SetupInfo(ZBEventInfo info)
	{
		base.SetupInfo(info);

		_RewardIcon.gameObject.SetActive(false);
		_RewardText.gameObject.SetActive(false);

		// Exactly five slots are read, so every list in the event info and each reward array must
		// hold at least five entries; a threshold of zero or less hides that slot.
		for(int i=0; i<5; i++)
		{
			bool bComplete = false;
			string rewardText = string.Empty;
			if(_Info.CheckMissionList[i] > 0)
			{
				if(_Info.MissionSum >= _Info.CheckMissionList[i])
				{
					bComplete = true;
				}

                _MaxSum = _Info.CheckMissionList[i];
				_RewardObjs[i].SetActive(true);

                // The category is the item code divided by 100000 in integer arithmetic, for
                // example 100123 gives 1 and 602000 gives 6; other categories leave the slot's
                // sprite unchanged and its reward text empty.
                switch (_Info.MissionItemList[i]/100000)
                {
                    case 1:
                        //좀비
                        {
                            ZBBaseZombieInfo zbi = ZBBaseZombieInfoTable.GetBaseZombieInfo(_Info.MissionItemList[i]);
                            _RewardImages[i].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(zbi.AtlasImgType);
                            _RewardImages[i].spriteName = zbi.SpriteName;
                            rewardText = zbi.Name;
                        }
                        break;

                    case 6:
                        {
                            // Within category 6 the first three digits of the decimal code pick
                            // the reward kind, and codes with any other prefix leave the sprite
                            // unchanged and the text empty.
                            if (_Info.MissionItemList[i].ToString().Substring(0, 3).Equals("601"))
                            {
                                //골드
                                _RewardImages[i].atlas = _GoldGemAtlas;
                                _RewardImages[i].spriteName = _Info.MissionItemList[i].ToString();
                                rewardText = info.MissionItemCountList[i] + ZBStringTable.Get("GOLD");
                            }
                            else if (_Info.MissionItemList[i].ToString().Substring(0, 3).Equals("602"))
                            {
                                //젬
                                _RewardImages[i].atlas = _GoldGemAtlas;
                                _RewardImages[i].spriteName = _Info.MissionItemList[i].ToString();
                                rewardText = info.MissionItemCountList[i] + ZBStringTable.Get("GEM");
                            }
                            else if (_Info.MissionItemList[i].ToString().Substring(0, 3).Equals("606"))
                            {
                                //소울
                                ZBPowSoulInfo powSoulInfo;
                                // Soul rewards look up grade, sprite and value from the item code
                                // together with MissionItemValueList; the sprite name gets a B
                                // suffix.
                                ZBBaseSoulInfoTable.GetPowSoulInfo(_Info.MissionItemList[i], _Info.MissionItemValueList[i], out powSoulInfo);

                                _RewardImages[i].atlas = _GoldGemAtlas;
                                _RewardImages[i].spriteName = powSoulInfo.SoulSprite + "B";
                                rewardText = string.Format(ZBStringTable.Get("CHALLENGE_REWARD_SOUL"), powSoulInfo.Grade, ZBStringTable.Get(_Info.MissionItemList[i].ToString()), powSoulInfo.SoulValue, info.MissionItemCountList[i]);
                            }
                            else if (_Info.MissionItemList[i].ToString().Substring(0, 3).Equals("607"))
                            {
                                //스킬 포인트
                                _RewardImages[i].atlas = _ChooseAtlas;
                                _RewardImages[i].spriteName = _Info.MissionItemList[i].ToString();
                                rewardText = ZBStringTable.Get(_Info.MissionItemList[i].ToString()) + info.MissionItemCountList[i] + ZBStringTable.Get("UNIT");
                            }
                            else if (_Info.MissionItemList[i].ToString().Substring(0, 3).Equals("609"))
                            {
                                //아이템
                                _RewardImages[i].atlas = _GoldGemAtlas;
                                _RewardImages[i].spriteName = ZBItemInfoTable.GetItemInfo(_Info.MissionItemList[i]).SpriteName;
                                rewardText = ZBStringTable.Get(_Info.MissionItemList[i].ToString()) + " " + info.MissionItemCountList[i] + ZBStringTable.Get("UNIT");
                            }
                        }
                        break;
                }

				_RewardCounts[i].text 	 = "x" + info.MissionItemCountList[i];

				// A later completed slot overwrites the icon and text set by an earlier one.
				if(bComplete)
				{
					_RewardIcon.gameObject.SetActive(true);
					_RewardText.gameObject.SetActive(true);

					_RewardIcon.atlas = _RewardImages[i].atlas;
					_RewardIcon.spriteName = _RewardImages[i].spriteName;
					_RewardText.text = rewardText;
				}
			}
			else
			{
				_RewardObjs[i].SetActive(false);
			}
		}

		for(int i=0; i<5; i++)
		{
			if(_Info.CheckMissionList[i] > 0)
			{
				// Slot x is 652 times threshold over _MaxSum, shifted by 322: thresholds 25 and 50
				// with _MaxSum 50 land at 4 and 330.
				float x = (652.0f * ((float)_Info.CheckMissionList[i]/(float)_MaxSum));
				Vector3 pos = _RewardObjs[i].transform.localPosition;
				pos.x = x - 322.0f;
				_RewardObjs[i].transform.localPosition = pos;
			}
		}

		// For example a mission sum of 30 against _MaxSum 50 fills 0.6 of the bar; sums beyond the
		// last threshold are clamped to a full bar, while the label shows the raw sum.
		float rate = ((float)info.MissionSum) / ((float)_MaxSum);
		if(rate > 1.0f)
			rate = 1.0f;

		_RateSprite.fillAmount = rate;
		_RateLabel.text = info.MissionSum.ToString();
	}
}
