/*
 * Shows one city node on the nation map. Awake reads the map id from the object's name, finds the
 * child parts, adds a ping-pong colour tween to the base sprite and sets the locked look. The
 * owning map then calls AreaLock, DifficultClearSetup and AreaSelect; the _bLock and _bClear flags
 * they set decide which base colour is shown when the node is deselected.
 */
using UnityEngine;

public class ZBUIMapNationAera : ZBUIHUD
{
    [SerializeField]
    private UISprite _BaseSprite;

    [SerializeField]
    private GameObject _LevelObj;
    [SerializeField]
    private GameObject _EasyObj;
    [SerializeField]
    private GameObject _NormalObj;
    [SerializeField]
    private GameObject _HardObj;
    [SerializeField]
    private GameObject _LockObj;
    [SerializeField]
    private GameObject _ClearObj;

    [SerializeField]
    private GameObject _ZombieWalk;

    [SerializeField]
    private UIButton _Button;

    [SerializeField]
    private int _MapID;
    public int MapID
    {
        get { return _MapID; }
    }

    private TweenColor _TweenColor;

    /// <summary>
    /// Colours are given as 0–255 channel values divided by 255.
    /// </summary>
    private Color _BaseLockColor = new Color(255 / 255f, 246 / 255f, 212 / 255f);
    private Color _BaseOpenColor = new Color(123 / 255f, 255 / 255f, 219 / 255f);
    private Color _BaseClearColor = new Color(255 / 255f, 105 / 255f, 92 / 255f);

    private Color _BaseOpenSelectColor = new Color(123 / 255f, 181 / 255f, 219 / 255f);
    private Color _BaseClearSelectColor = new Color(211 / 255f, 77 / 255f, 98 / 255f);

    private bool _bLock = true;
    private bool _bClear = false;

    protected override void Awake()
    {
        base.Awake();

        // The id is the text after the first underscore, e.g. "area_12" gives 12; a name with no
        // underscore or a non-numeric part throws.
        string[] splitString = name.Split('_');
        _MapID = int.Parse(splitString[1]);

        _BaseSprite = transform.FindChild("img_base").GetComponent<UISprite>();
        _Button = transform.FindChild("img_base").GetComponent<UIButton>();
        _ZombieWalk = transform.FindChild("img_cha").gameObject;

        // The tween blinks between two colours every 0.5 s and stays off until AreaSelect(true)
        // enables it.
        _TweenColor = transform.FindChild("img_base").gameObject.AddComponent<TweenColor>();
        _TweenColor.style = UITweener.Style.PingPong;
        _TweenColor.duration = 0.5f;
		
		_LevelObj = transform.FindChild("grp_level").gameObject;

        _EasyObj = _LevelObj.transform.FindChild("ico_01").gameObject;
        _NormalObj = _LevelObj.transform.FindChild("ico_02").gameObject;
        _HardObj = _LevelObj.transform.FindChild("ico_03").gameObject;

        _ClearObj = transform.FindChild("img_clearM").gameObject;

        _LockObj = transform.FindChild("img_lock").gameObject;

        _BaseSprite.color = _BaseLockColor;

        _Button.isEnabled = false;
        _LevelObj.SetActive(false);
        _EasyObj.SetActive(false);
        _NormalObj.SetActive(false);
        _HardObj.SetActive(false);
        _LockObj.SetActive(true);
        _ClearObj.SetActive(false);
    }

    protected override void Start()
    {
        base.Start();
    }

    void OnEnable()
    {
        DifficultClearSetup(0, false);
        AreaSelect(false);
        // AreaLock(true) only records the flag, so the locked look set in Awake stays until a
        // later AreaLock(false) changes it.
        AreaLock(true);
    }

    public void AreaLock(bool bLock)
    {
        _bLock = bLock;

        // Visuals change only when unlocking; passing true updates _bLock without restoring the
        // locked colour or icons.
        if (false == bLock)
        {
            _BaseSprite.color = _BaseOpenColor;

            _LevelObj.SetActive(true);
            _LockObj.SetActive(false);

            _Button.isEnabled = true;
        }
    }
	
	public void AreaSelect(bool bSelect)
    {
		if (bSelect)
        {
            if (null != _ZombieWalk)
            {
                _ZombieWalk.SetActive(true);
            }

            // The selected colour depends only on _bClear, so the tween runs toward red for
            // cleared nodes and toward cyan for the rest.
            if (_bClear)
            {
                _BaseSprite.color = _BaseClearSelectColor;
                _TweenColor.from = _BaseClearSelectColor;
                _TweenColor.to = Color.red;
            }
            else
            {
                _BaseSprite.color = _BaseOpenSelectColor;
                _TweenColor.from = _BaseOpenSelectColor;
                _TweenColor.to = Color.cyan;
            }
            
            _TweenColor.enabled = true;
		}
		else
        {
            if (null != _ZombieWalk)
            {
                _ZombieWalk.SetActive(false);
            }
			
			_TweenColor.enabled = false;

            // On deselect, clear takes precedence over lock, and lock over open, when the base
            // colour is restored.
            if (_bClear)
            {
                _BaseSprite.color = _BaseClearColor;
            }
            else if (_bLock)
            {
                _BaseSprite.color = _BaseLockColor;
            }
            else
            {
                _BaseSprite.color = _BaseOpenColor;
            }
		}
	}

    public void DifficultClearSetup(int nClear, bool bAllClear)
    {
        _EasyObj.SetActive(false);
        _NormalObj.SetActive(false);
        _HardObj.SetActive(false);

        // nClear counts cleared difficulties, e.g. 2 shows the easy and normal icons and 3 or more
        // shows all three; 0 or less only hides the icons and leaves _bClear unchanged.
        if (nClear > 0)
        {
            _bClear = true;
            _BaseSprite.color = _BaseClearColor;

            // When everything is cleared, the clear mark replaces the whole level-icon group.
            if (bAllClear)
            {
                _LevelObj.SetActive(false);
                _ClearObj.SetActive(true);
            }
            else
            {
                _EasyObj.SetActive(true);

                if (nClear > 1)
                {
                    _NormalObj.SetActive(true);

                    if (nClear > 2)
                    {
                        _HardObj.SetActive(true);
                    }
                }
            }
        }
    }
}
