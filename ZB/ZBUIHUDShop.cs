/*
 * Switches the shop between five tabs: gem, gold, pill, DNA and zombie. Each tab has three
 * objects: its content panel, a highlighted button and a plain button. Every click handler turns
 * on the chosen tab's panel and highlighted button and hides its plain button. It does the reverse
 * for the other four tabs, then records the choice in ZBUIManager's CurrentShopState. OnEnable
 * reads that shared state and replays the matching handler, so the shop reopens on the last tab
 * shown.
 */
using UnityEngine;

public class ZBUIHUDShop : ZBUIHUD
{
    /// <summary>
    /// Tab, Select and Normal objects come as one triple per tab. In every handler below, each
    /// tab's Select and Normal objects are set to opposite states.
    /// </summary>
    [SerializeField]
	private GameObject _GemTabObj;
    [SerializeField]
	private GameObject _GemSelectObj;
    [SerializeField]
	private GameObject _GemNormalObj;

    [SerializeField]
	private GameObject _GoldTabObj;
    [SerializeField]
	private GameObject _GoldSelectObj;
    [SerializeField]
	private GameObject _GoldNormalObj;

    [SerializeField]
	private GameObject _PillTabObj;
    [SerializeField]
	private GameObject _PillSelectObj;
    [SerializeField]
	private GameObject _PillNormalObj;

    [SerializeField]
	private GameObject _DNATabObj;
    [SerializeField]
	private GameObject _DNASelectObj;
    [SerializeField]
	private GameObject _DNANormalObj;
		
    [SerializeField]
	private GameObject _ZombieTabObj;
    [SerializeField]
	private GameObject _ZombieSelectObj;
    [SerializeField]
	private GameObject _ZombieNormalObj;
	
	/// <summary>
	/// If CurrentShopState holds none of the five tab values, no handler runs and every tab object
	/// keeps whatever active state it already had in the scene.
	/// </summary>
	void OnEnable()
	{
		if (ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState == UISHOPSTATE.E_GEM)
		{
			OnGemClick();
		}
		else if (ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState == UISHOPSTATE.E_GOLD)
		{
			OnGoldClick();
		}
		else if (ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState == UISHOPSTATE.E_PILL)
		{
			OnPillClick();
		}
		else if (ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState == UISHOPSTATE.E_DNA)
		{
			OnDNAClick();
		}
		else if (ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState == UISHOPSTATE.E_ZOMBIE)
		{
			OnZombieClick();
		}
	}

	void OnDisable()
	{}

	/// <summary>
	/// The five handlers differ only in which triple is switched on. Adding a tab therefore means
	/// adding a triple to every handler and a matching branch to OnEnable.
	/// </summary>
	public void OnGemClick()
	{
		_GemTabObj.SetActive(true);
		_GemSelectObj.SetActive(true);
		_GemNormalObj.SetActive(false);

		_GoldTabObj.SetActive(false);
		_GoldSelectObj.SetActive(false);
		_GoldNormalObj.SetActive(true);

		_PillTabObj.SetActive(false);
		_PillSelectObj.SetActive(false);
		_PillNormalObj.SetActive(true);

		_DNATabObj.SetActive(false);
		_DNASelectObj.SetActive(false);
		_DNANormalObj.SetActive(true);

		_ZombieTabObj.SetActive(false);
		_ZombieSelectObj.SetActive(false);
		_ZombieNormalObj.SetActive(true);
		// The state is written after all objects are set, so the next OnEnable picks this same tab
		// again.
		ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GEM;
	}

	public void OnGoldClick()
	{
		_GemTabObj.SetActive(false);
		_GemSelectObj.SetActive(false);
		_GemNormalObj.SetActive(true);

		_GoldTabObj.SetActive(true);
		_GoldSelectObj.SetActive(true);
		_GoldNormalObj.SetActive(false);

		_PillTabObj.SetActive(false);
		_PillSelectObj.SetActive(false);
		_PillNormalObj.SetActive(true);

		_DNATabObj.SetActive(false);
		_DNASelectObj.SetActive(false);
		_DNANormalObj.SetActive(true);

		_ZombieTabObj.SetActive(false);
		_ZombieSelectObj.SetActive(false);
		_ZombieNormalObj.SetActive(true);
		ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_GOLD;
	}

	public void OnPillClick()
	{
		_GemTabObj.SetActive(false);
		_GemSelectObj.SetActive(false);
		_GemNormalObj.SetActive(true);

		_GoldTabObj.SetActive(false);
		_GoldSelectObj.SetActive(false);
		_GoldNormalObj.SetActive(true);

		_PillTabObj.SetActive(true);
		_PillSelectObj.SetActive(true);
		_PillNormalObj.SetActive(false);

		_DNATabObj.SetActive(false);
		_DNASelectObj.SetActive(false);
		_DNANormalObj.SetActive(true);

		_ZombieTabObj.SetActive(false);
		_ZombieSelectObj.SetActive(false);
		_ZombieNormalObj.SetActive(true);
		ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_PILL;
	}

	public void OnDNAClick()
	{
		_GemTabObj.SetActive(false);
		_GemSelectObj.SetActive(false);
		_GemNormalObj.SetActive(true);

		_GoldTabObj.SetActive(false);
		_GoldSelectObj.SetActive(false);
		_GoldNormalObj.SetActive(true);

		_PillTabObj.SetActive(false);
		_PillSelectObj.SetActive(false);
		_PillNormalObj.SetActive(true);

		_DNATabObj.SetActive(true);
		_DNASelectObj.SetActive(true);
		_DNANormalObj.SetActive(false);

		_ZombieTabObj.SetActive(false);
		_ZombieSelectObj.SetActive(false);
		_ZombieNormalObj.SetActive(true);
		ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_DNA;
	}

	public void OnZombieClick()
	{
		_GemTabObj.SetActive(false);
		_GemSelectObj.SetActive(false);
		_GemNormalObj.SetActive(true);

		_GoldTabObj.SetActive(false);
		_GoldSelectObj.SetActive(false);
		_GoldNormalObj.SetActive(true);

		_PillTabObj.SetActive(false);
		_PillSelectObj.SetActive(false);
		_PillNormalObj.SetActive(true);

		_DNATabObj.SetActive(false);
		_DNASelectObj.SetActive(false);
		_DNANormalObj.SetActive(true);

		_ZombieTabObj.SetActive(true);
		_ZombieSelectObj.SetActive(true);
		_ZombieNormalObj.SetActive(false);
		ZBSingletonObj<ZBUIManager>.Instance.CurrentShopState = UISHOPSTATE.E_ZOMBIE;
    }
}
