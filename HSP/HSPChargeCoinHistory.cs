using System;

/// <summary>
/// Wraps one native coin-charge history record, known here only by an integer handle. Nothing is
/// cached on the managed side, so every getter is a fresh native call through
/// HSPUnityPluginController.
/// </summary>
public class HSPChargeCoinHistory : IDisposable{
	// 코인 충전 내역 객체 넘버
	private int mChargeCoinHistoryNum;

	/// <summary>
	/// HSPChargeCoinHistory 객체를 만든다.
	/// </summary>
	public HSPChargeCoinHistory(int chargeCoinHistoryNum){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] HSPChargeCoinHistory : " + chargeCoinHistoryNum);
		// This number is the only state the object keeps. Every call below passes it unchanged,
		// and Dispose releases the record it names.
		mChargeCoinHistoryNum = chargeCoinHistoryNum;
	}

	/// <summary>
	/// 사용 완료된 HSPChargeCoinHistory 객체를 제거한다.
	/// </summary>
	public void Dispose(){
		// This class has no finalizer, so nothing here frees the native record unless Dispose is
		// called, for example through a using block. The stored handle is not cleared, so later
		// calls still pass the same number.
		HSPUnityPluginController.hsp_global_releaseObject(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// Debugging을 위해 HSPChargeCoinHistory의 값을 출력한다.
	/// </summary>
	/// <returns>HSPChargeCoinHistory의값</returns>
	public override string ToString(){
		// This also logs and calls native code, so string concatenation or a debugger display of
		// this object adds log lines.
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] ToString");
		return HSPUnityPluginController.hsp_coinChargeHistory_toString(mChargeCoinHistoryNum);
	}

	//--------------------------
	// Getter
	//--------------------------
	/// <summary>
	/// 패키지 일련번호를 반환한다.
	/// </summary>
	/// <returns>패키지 일련번호</returns>
	public string GetPkgSeq(){
		// Every getter writes a log line before its native call. Reading all fields of many
		// records in a loop multiplies both the logging and the native calls.
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetPkgSeq");
		return HSPUnityPluginController.hsp_coinChargeHistory_getPkgSeq(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 결제 일련번호를 반환한다.
	/// </summary>
	/// <returns>결제 일련번호</returns>
	public string GetPaySeq(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetPaySeq");
		return HSPUnityPluginController.hsp_coinChargeHistory_getPaySeq(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 결제 거래 구분을 반환한다.
	/// </summary>
	/// <returns>결제 거래 구분</returns>
	public string GetTrType(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetTrType");
		return HSPUnityPluginController.hsp_coinChargeHistory_getTrType(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 결제 금액을 반환한다.
	/// </summary>
	/// <returns>결제 금액</returns>
	public long GetPayAmt(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetPayAmt");
		// Amounts and balances are returned as long and are not converted or checked here.
		return HSPUnityPluginController.hsp_coinChargeHistory_getPayAmt(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 보유금액을 반환한다.
	/// </summary>
	public long GetCoinBal(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetCoinBal");
		// This is its own native field. Nothing in this class adds GetChrg1Bal through GetChrg4Bal
		// to produce it.
		return HSPUnityPluginController.hsp_coinChargeHistory_getCoinBal(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 1번째 충전코인 보유금액을 반환한다.
	/// </summary>
	/// <returns>1번째 충전코인 보유금액</returns>
	public long GetChrg1Bal(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChrg1Bal");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChrg1Bal(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 2번째 충전코인 보유금액을 반환한다.
	/// </summary>
	/// <returns>2번째 충전코인 보유금액</returns>
	public long GetChrg2Bal(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChrg2Bal");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChrg2Bal(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 3번째 충전코인 보유금액을 반환한다.
	/// </summary>
	/// <returns>3번째 충전코인 보유금액</returns>
	public long GetChrg3Bal(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChrg3Bal");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChrg3Bal(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 4번째 충전코인 보유금액을 반환한다.
	/// </summary>
	/// <returns>4번째 충전코인 보유금액</returns>
	public long GetChrg4Bal(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChrg4Bal");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChrg4Bal(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 1번째 충전코인 충전금액을 반환한다.
	/// </summary>
	/// <returns>1번째 충전코인 충전금액</returns>
	public long GetChrg1Amt(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChrg1Amt");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChrg1Amt(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 2번째 충전코인 충전금액을 반환한다.
	/// </summary>
	/// <returns>2번째 충전코인 충전금액</returns>
	public long GetChrg2Amt(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChrg2Amt");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChrg2Amt(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 3번째 충전코인 충전금액을 반환한다.
	/// </summary>
	/// <returns>3번째 충전코인 충전금액</returns>
	public long GetChrg3Amt(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChrg3Amt");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChrg3Amt(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 4번째 충전코인 충전금액을 반환한다.
	/// </summary>
	/// <returns>4번째 충전코인 충전금액</returns>
	public long GetChrg4Amt(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChrg4Amt");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChrg4Amt(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// PG사 ID를 반환한다.
	/// </summary>
	/// <returns>PG사 ID</returns>
	public string GetPgId(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetPgId");
		return HSPUnityPluginController.hsp_coinChargeHistory_getPgId(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 컨텐츠 서비스 사업자 ID를 반환한다.
	/// </summary>
	/// <returns>컨텐츠 서비스 사업자 ID</returns>
	public string GetCpId(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetCpId");
		return HSPUnityPluginController.hsp_coinChargeHistory_getCpId(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// Memo를 반환한다.
	/// </summary>
	/// <returns>Memo</returns>
	public string GetMemo(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetMemo");
		return HSPUnityPluginController.hsp_coinChargeHistory_getMemo(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 충전 로그 등록자 ID를 반환한다.
	/// </summary>
	/// <returns>충전 로그 등록자 ID</returns>
	public string GetMgrId(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetMgrId");
		return HSPUnityPluginController.hsp_coinChargeHistory_getMgrId(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 아이템 ID를 반환한다.
	/// </summary>
	/// <returns>아이템 ID</returns>
	public string GetItemId(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetItemId");
		return HSPUnityPluginController.hsp_coinChargeHistory_getItemId(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 충전코인명칭을 반환한다.
	/// </summary>
	/// <returns>충전코인명칭</returns>
	public string GetTitle(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetTitle");
		return HSPUnityPluginController.hsp_coinChargeHistory_getTitle(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 결재일자를 반환한다.
	/// </summary>
	/// <returns>결재일자</returns>
	public string GetPayDate(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetPayDate");
		// The date comes back as the native string, with no parsing here, so callers must handle
		// its format themselves.
		return HSPUnityPluginController.hsp_coinChargeHistory_getPayDate(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 결제취소여부를 반환한다.
	/// </summary>
	public string GetCancelFg(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetCancelFg");
		// The cancel flag is a string, not a bool, so callers compare its text.
		return HSPUnityPluginController.hsp_coinChargeHistory_getCancelFg(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 충전코인 아이템 ID를 반환한다.
	/// </summary>
	/// <returns>충전코인 아이템ID</returns>
	public string GetChargeItemId(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetChargeItemId");
		return HSPUnityPluginController.hsp_coinChargeHistory_getChargeItemId(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 통화구분자를 반환한다.
	/// </summary>
	/// <returns>통화구분자</returns>
	public string GetCurrency(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetCurrency");
		return HSPUnityPluginController.hsp_coinChargeHistory_getCurrency(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 결제위치안내를 반환한다.
	/// </summary>
	/// <returns>결제위치안내</returns>
	public string GetLocation(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetLocation");
		return HSPUnityPluginController.hsp_coinChargeHistory_getLocation(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 결제 승인번호를 반환한다.
	/// </summary>
	/// <returns>결제 승인번호</returns>
	public string GetAuthNo(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetAuthNo");
		return HSPUnityPluginController.hsp_coinChargeHistory_getAuthNo(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 결제 승인일자를 반환한다.
	/// </summary>
	/// <returns>결제 승인일자</returns>
	public string GetAuthDate(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetAuthDate");
		return HSPUnityPluginController.hsp_coinChargeHistory_getAuthDate(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 조회된 내역 수를 반환한다.
	/// </summary>
	/// <returns>조회된 내역 수</returns>
	public int GetRowCnt(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetRowCnt");
		// GetRowCnt and GetTotalCnt are both read from this same record handle. Neither is
		// computed from the other here.
		return HSPUnityPluginController.hsp_coinChargeHistory_getRowCnt(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// 조회 가능한 총 내역 수를 반환한다.
	/// </summary>
	/// <returns>조회 가능한 총 내역 수</returns>
	public int GetTotalCnt(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetTotalCnt");
		return HSPUnityPluginController.hsp_coinChargeHistory_getTotalCnt(mChargeCoinHistoryNum);
	}

	/// <summary>
	/// Reserved를 반환한다.
	/// </summary>
	/// <returns>Reserved</returns>
	public string GetReserved(){
		HSPUnityPlugin.Log("[HSPChargeCoinHistory] GetReserved");
		return HSPUnityPluginController.hsp_coinChargeHistory_getReserved(mChargeCoinHistoryNum);
	}
}
