using UnityEngine;

// 좀비 매트릭스
public class ZBUIShopZombie : ZBUIHUD
{
    // 좀비 매트릭스 구매
    public void OnZombieBuyClick()
    {
        // Both buttons only hand navigation to the UI manager.
        ZBSingletonObj<ZBUIManager>.Instance.GotoZombieShop();
    }

    // 좀비 교환
    public void OnChooseClick()
    {
        ZBSingletonObj<ZBUIManager>.Instance.GotoChoose();
    }
}
