/// <summary>
/// Listener signatures for ZBMessenger and its generic forms, one per argument count (0 to 5).
/// </summary>
public delegate void ZBCallback();
public delegate void ZBCallback<T>(T arg1);
public delegate void ZBCallback<T, U>(T arg1, U arg2);
public delegate void ZBCallback<T, U, V>(T arg1, U arg2, V arg3);
public delegate void ZBCallback<T, U, V, W>(T arg1, U arg2, V arg3, W arg4);
public delegate void ZBCallback<T, U, V, W, X>(T arg1, U arg2, V arg3, W arg4, X arg5);
