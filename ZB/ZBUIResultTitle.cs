/*
 * Sets the result title: the map name, a slide-in tween and a star row for difficulty. Raid mode
 * hides the star background and every star. Other modes show the first Difficult stars, so
 * Difficult 2 with three stars shows stars 0 and 1 and hides 2.
 */
using System;
using UnityEngine;

public class ZBUIResultTitle : MonoBehaviour
{
    [SerializeField]
    private GameObject _StarBackObj;

    [SerializeField]
    private GameObject[] _Stars;

    [SerializeField]
    private UILabel _MapName;

    [SerializeField]
    private TweenPosition _Tween;

    private void Start()
    {
    }

    private void Update()
    {
    }

    public void SetTitle(int Difficult, string mapname)
    {
        if (ZBSingletonObj<ZBApp>.Instance.GameData.CurGameInfo.GameMode.Equals(EZBGAMEMODE.E_RAID))
        {
            this._StarBackObj.SetActive(false);
            for (int i = 0; i < this._Stars.Length; i++)
            {
                this._Stars[i].SetActive(false);
            }
        }
        else
        {
            this._StarBackObj.SetActive(true);
            for (int j = 0; j < this._Stars.Length; j++)
            {
                if (j < Difficult)
                {
                    this._Stars[j].SetActive(true);
                }
                else
                {
                    this._Stars[j].SetActive(false);
                }
            }
        }
        this._MapName.text = mapname;
        // The tween is reset before playing so it replays from the start each time SetTitle is
        // called.
        this._Tween.ResetToBeginning();
        this._Tween.PlayForward();
    }
}
