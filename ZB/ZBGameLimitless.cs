/*
 * Game variant for limitless mode: each coin adds the limitless coin value, no nation sound is
 * played, and battle music uses a fixed BGM clip.
 */
using UnityEngine;

public class ZBGameLimitless : ZBGame {
    public ZBGameLimitless() {
    }

    public override void OnGetCoin() {
        AddGold(ZBGameDef.COIN_VALUE_LIMITLESS);
    }
    
    protected override AudioClip PlayNationSound() {
        return null;
    }
    
    protected override void PlayBattleSound() {
        ZBSingletonObj<ZBSoundManager>.Instance.PlayBGM("BGM_ingame_raid01", "mp3");
    }
}
