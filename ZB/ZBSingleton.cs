/*
 * Creates one T through its parameterless constructor on the first access of Instance and returns
 * that same object afterwards.
 */
using UnityEngine;

public abstract class ZBSingleton<T> where T : class, new()
{
    static T _Instance;

    static public T Instance {

        get {

            if (_Instance == null) {

                _Instance = new T();
            }

            return _Instance;
        }
    }

    protected ZBSingleton() { }
}
