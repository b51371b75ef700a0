/// <summary>
/// Result of an asynchronous request, handed to every callback. Wraps the native result object by
/// its number: each getter asks the native side, and Dispose releases the object.
/// </summary>
public class HSPResult : System.IDisposable {
	private int mResultNum;

	public HSPResult(int resultNum) {
		mResultNum = resultNum;
	}

	public void Dispose() {
		HSPUnityPluginController.hsp_global_releaseObject(mResultNum);
	}

	public override string ToString() {
		return HSPUnityPluginController.hsp_result_toString(mResultNum);
	}

	public bool IsSuccess() {
		return HSPUnityPluginController.hsp_result_isSuccess(mResultNum);
	}

	public string GetCode() {
		return HSPUnityPluginController.hsp_result_getCode(mResultNum);
	}

	public string GetDomain() {
		return HSPUnityPluginController.hsp_result_getDomain(mResultNum);
	}

	public string GetDetail() {
		return HSPUnityPluginController.hsp_result_getDetail(mResultNum);
	}
}
