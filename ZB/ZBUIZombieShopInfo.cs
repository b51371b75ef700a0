/*
 * Fills one shop icon from a zombie record: on first use it finds the image, lock, disable and six
 * star children by name, then shows only the star for the grade and shows lock and disable unless
 * the zombie is a default one or its map is unlocked with enough difficulty cleared. Tapping a
 * locked icon opens the zombie's info; an unlocked one asks the server for its price.
 */
using UnityEngine;

public class ZBUIZombieShopInfo : MonoBehaviour {
	private UISprite	_ZombieImg;
	private GameObject 	_ZombieLock;
	private GameObject 	_ZombieDisable;
	private GameObject[]	_ZombieStars = new GameObject[6];

	private ZBBaseZombieInfo	_ZombieInfo;

	public void SetZombieInfo(ZBBaseZombieInfo zInfo, ZBMapInfo mInfo)
	{
		if(zInfo == null)
		{
			return;
		}

		if(_ZombieImg == null)
		{
			_ZombieImg = transform.FindChild("ico_zombie").GetComponent<UISprite>();
		}

		
		if(_ZombieLock == null)
		{
			_ZombieLock = transform.FindChild("img_lock").gameObject;
		}
		
		if(_ZombieDisable == null)
		{
			_ZombieDisable = transform.FindChild("img_disable").gameObject;
		}

		// Only the first star is tested, so all six are looked up together and children img_star1
		// to img_star6 must all exist.
		if(_ZombieStars[0] == null)
		{
			for(int i = 0; i < _ZombieStars.Length; ++i)
			{
				_ZombieStars[i] = transform.FindChild(string.Format("img_star{0}",(i+1))).gameObject;
			}
		}

		_ZombieInfo = zInfo;
		_ZombieImg.atlas = ZBSingletonObj<ZBUIManager>.Instance.GetZombieIconAtlas(_ZombieInfo.AtlasIconType);
		_ZombieImg.spriteName = _ZombieInfo.SpriteName;

		// Only the star at index Grade - 1 stays active; a grade outside 1 to 6 hides every star.
		for(int ix = 0; ix < _ZombieStars.Length; ++ix)
		{
			if(_ZombieInfo.Grade == ix+1)
			{
				_ZombieStars[ix].SetActive(true);
			}
			else
			{
				_ZombieStars[ix].SetActive(false);
			}
		}

		if(_ZombieInfo.ShopInfo == SHOPINFO.E_DEFAULT)
		{
			_ZombieLock.SetActive(false);
			_ZombieDisable.SetActive(false);
	
		}
		else
		{
			if(_ZombieInfo.ShopInfo == SHOPINFO.E_HIDDEN)
			{
				_ZombieLock.SetActive(true);
				_ZombieDisable.SetActive(true);
			}
			else if(_ZombieInfo.ShopInfo == SHOPINFO.E_MAP)
			{
				if(mInfo == null)
				{
					_ZombieLock.SetActive(true);
					_ZombieDisable.SetActive(true);
				}
				else if(mInfo.IsCityLock == false 
				   && mInfo.DiffiultClear >= _ZombieInfo.ShopMapDefault)
				{
					_ZombieLock.SetActive(false);
					_ZombieDisable.SetActive(false);
				}
				else
				{
					_ZombieLock.SetActive(true);
					_ZombieDisable.SetActive(true);
				}
			}
			else
			{
				_ZombieLock.SetActive(true);
				_ZombieDisable.SetActive(true);
			}
		}
	}

	public void OnZombieInfo()
	{
		// The lock's visibility, set in SetZombieInfo, decides the action, so SetZombieInfo must
		// run before this is called.
		if(NGUITools.GetActive(_ZombieLock))
		{
			ZBSingletonObj<ZBUIManager>	.Instance.OnShopZombieInfo(_ZombieInfo,_ZombieInfo.ShopInfo);
		}
		else
		{
			ZBSingletonObj<ZBServerManager>.Instance.SendGetShopZombiePrice(_ZombieInfo.CharID);
		}
			
	}
}
