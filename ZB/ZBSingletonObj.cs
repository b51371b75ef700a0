using UnityEngine;

/// <summary>
/// MonoBehaviour singleton: uses an existing T in the scene or creates a "_TypeName" object, and
/// keeps it across scene loads.
/// </summary>
public abstract class ZBSingletonObj<T> : MonoBehaviour where T : ZBSingletonObj<T>
{
    static T _Instance;

    public static T Instance {
        get {
            
            if (_Instance == null) {

                _Instance = FindObjectOfType(typeof(T)) as T;
				
				if( _Instance == null )
	            {
	                // create the singleton object and add the component T
	                GameObject singleton = new GameObject( "_" + typeof(T).ToString() );
	                _Instance = singleton.AddComponent<T>();
				}

                DontDestroyOnLoad( _Instance.gameObject );
            }
            
            return _Instance;
        }
    }

    void Foo(){}

    /// <summary>
    /// Calls Instance only to force creation early, for example before the first scene use.
    /// </summary>
    public static void ExplicitInit(){
        Instance.Foo();
    }

    /// <summary>
    /// Checks the instance without creating it, so it is safe to use during shutdown.
    /// </summary>
    public static bool IsValid(){
        return _Instance != null;
    }
	
	//다시 Unity Application을 실행하면 _Instance가 지워지지 않는 문제가 있었다.
	//그래서 OnDestroy가 호출될 때 _Instance를 null로 초기화하여 Unity Application 시작시 모든 state를 초기화하도록 함.
	public virtual void OnDestroy()
	{
		_Instance = null;
	}
}
