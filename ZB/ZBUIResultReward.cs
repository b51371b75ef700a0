/*
 * Runs the reward box pick. The player opens one of three boxes, and the first queued present box
 * is revealed in that slot. The queued rewards are then drained, and the HUD moves to the next
 * state three seconds later. Only the first box opened counts, and SetReward must supply the HUD
 * before a box is opened or OnNextClick is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ZBUIResultReward : MonoBehaviour
{
    private ZBUIHUDGameResult _Hud;

    [SerializeField]
    private UISprite[] _ItemSprites;

    [SerializeField]
    private UILabel[] _ItemNames;

    [SerializeField]
    private UIButtonScale[] _ButtonScales;

    [SerializeField]
    private UIAtlas _RewardGold;

    [SerializeField]
    private UIAtlas _RewardZombie;

    [SerializeField]
    private UIAtlas _RewardSoul;

    [SerializeField]
    private GameObject _RewardSelectTextObj;

    [SerializeField]
    private Animation[] _ItemBoxAni;

    /// <summary>
    /// Set by the first box opened and reset only in Awake, so later box touches on this instance
    /// are ignored.
    /// </summary>
    private bool _bBoxOpen;

    private void Awake()
    {
        this._bBoxOpen = false;
        // All box animations are stopped at start so that none plays before a box is picked.
        for (int i = 0; i < this._ItemBoxAni.Length; i++)
        {
            this._ItemBoxAni[i].Stop();
        }
    }

    private void Start()
    {
    }

    private void OnEnable()
    {
        this._RewardSelectTextObj.SetActive(true);
    }

    private void OnDisable()
    {
    }

    private void Update()
    {
    }

    public void SetReward(ZBUIHUDGameResult hud)
    {
        this._Hud = hud;
    }

    /// <summary>
    /// OpenBox_1 takes a GameObject argument and the other two take none. They map to slot indexes
    /// 0, 1 and 2.
    /// </summary>
    public void OpenBox_1(GameObject obj)
    {
        if (this._bBoxOpen)
        {
            return;
        }
        this._bBoxOpen = true;
        this.RewardBox(0);
    }

    public void OpenBox_2()
    {
        if (this._bBoxOpen)
        {
            return;
        }
        this._bBoxOpen = true;
        this.RewardBox(1);
    }

    public void OpenBox_3()
    {
        if (this._bBoxOpen)
        {
            return;
        }
        this._bBoxOpen = true;
        this.RewardBox(2);
    }

    private void RewardBox(int idx)
    {
        // Once a box is picked, the prompt is hidden and the button scale effects are disabled, so
        // the boxes stop giving press feedback.
        this._RewardSelectTextObj.SetActive(false);
        for (int i = 0; i < this._ButtonScales.Length; i++)
        {
            this._ButtonScales[i].enabled = false;
        }
        ZBGameResult gameResult = ZBSingletonObj<ZBApp>.Instance.GameData.GameResult;
        ZBRewardInfo rewardInfo;
        // Only the first present box in the queue is revealed. With none queued, the slot keeps
        // its default sprite and name, but its animation still plays.
        if (0 < gameResult.PresentBoxs.Count)
        {
            rewardInfo = gameResult.PresentBoxs.Dequeue();
            // The category is Type divided by 100000 in integer math. For example, 612345 gives 6
            // and 112345 gives 1. Other categories leave the slot unchanged.
            switch (rewardInfo.Type / 100000)
            {
                // Category 1 is a zombie. Its Index is a zombie id, and the slot shows that
                // zombie's sprite and name with the count.
                case 1:
                    {
                        ZBBaseZombieInfo baseZombieInfo = ZBBaseZombieInfoTable.GetBaseZombieInfo(rewardInfo.Index);
                        this._ItemSprites[idx].atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieImgAtlas(baseZombieInfo.AtlasImgType);
                        this._ItemSprites[idx].spriteName = baseZombieInfo.SpriteName;
                        this._ItemNames[idx].text = string.Concat(new object[]
					{
						baseZombieInfo.Name,
						"\n",
						rewardInfo.Count,
						ZBStringTable.Get("UNIT")
					});
                        break;
                    }
                case 6:
                    // In category 6, the first three digits of Index select gold (601), gem (602)
                    // or soul (606), so Index needs at least three digits.
                    if (rewardInfo.Index.ToString().Substring(0, 3).Equals("601"))
                    {
                        this._ItemSprites[idx].atlas = this._RewardGold;
                        // Gold always uses the fixed sprite 601001, while a gem uses its own Index
                        // as the sprite name.
                        this._ItemSprites[idx].spriteName = "601001";
                        this._ItemNames[idx].text = string.Concat(new object[]
					{
						" ",
						rewardInfo.Count,
						ZBStringTable.Get("GOLD")
					});
                    }
                    else if (rewardInfo.Index.ToString().Substring(0, 3).Equals("602"))
                    {
                        this._ItemSprites[idx].atlas = this._RewardGold;
                        this._ItemSprites[idx].spriteName = rewardInfo.Index.ToString();
                        this._ItemNames[idx].text = string.Concat(new object[]
					{
						" ",
						rewardInfo.Count,
						ZBStringTable.Get("GEM")
					});
                    }
                    else if (rewardInfo.Index.ToString().Substring(0, 3).Equals("606"))
                    {
                        ZBPowSoulInfo powSoulInfo;
                        // A soul reward is resolved from Index and Value. The B-suffixed sprite
                        // and the grade text come from the resulting info.
                        ZBBaseSoulInfoTable.GetPowSoulInfo(rewardInfo.Index, rewardInfo.Value, out powSoulInfo);
                        this._ItemSprites[idx].atlas = this._RewardSoul;
                        this._ItemSprites[idx].spriteName = powSoulInfo.SoulSprite + "B";
                        this._ItemNames[idx].text = ZBSoulInfo.GetGradeStr(powSoulInfo) + "\n " + ZBStringTable.Get(rewardInfo.Index.ToString()) + " DNA";
                    }
                    break;
            }
        }
        // Any remaining rewards are dequeued and dropped, and both queues are then cleared so that
        // nothing queued carries past this pick.
        while (0 < gameResult.Rewards.Count)
        {
            rewardInfo = gameResult.Rewards.Dequeue();
        }
        gameResult.PresentBoxs.Clear();
        gameResult.Rewards.Clear();
        this._ItemBoxAni[idx].Play();
        // The HUD advances three seconds after the box opens. OnNextClick advances without
        // waiting.
        base.StartCoroutine(this.NextState());
    }

    private IEnumerator NextState()
    {
        yield return new WaitForSeconds(3f);
        this._Hud.NextState();
        yield break;
    }

    public void OnNextClick()
    {
        this._Hud.NextState();
    }
}
