using System;

/// <summary>
/// 코인 내역을 담은 객체
/// </summary>
public class HSPCoinHistory : IDisposable
{
	/// <summary>
	/// Entries of the list handed to OnQueryCoinHistory are of this type. This number is the native
	/// object behind one entry.
	/// </summary>
	private int mCoinHistoryNum = 0;
	/// <summary>
	/// 생성자
	/// </summary>
	/// <param name="coinHistoryNum">코인 히스토리 번호</param>
	public HSPCoinHistory( int coinHistoryNum )
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] HSPCoinHistory : " + coinHistoryNum );
		mCoinHistoryNum = coinHistoryNum;
	}

	/// <summary>
	/// 메모리 해제
	/// </summary>
	public void Dispose()
	{
		// Releases the native entry. Later getter calls would pass the released number, so read
		// everything first.
		HSPUnityPluginController.hsp_global_releaseObject(mCoinHistoryNum);
	}

	public override string ToString()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] ToString" );
		return HSPUnityPluginController.hsp_coinHistory_toString(mCoinHistoryNum);
	}

	/// <summary>
	/// 순번을 얻는다.
	/// </summary>
	/// <returns>코인 순번</returns>
	public long GetSequence()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetSequence" );
		// Every getter is a fresh native call, and nothing is stored in this object besides the
		// number.
		return HSPUnityPluginController.hsp_coinHistory_getSequence(mCoinHistoryNum);
	}

	/// <summary>
	/// 서버에서 발급한 내역에 대한 검증 코드를 얻는다.
	/// </summary>
	/// <returns>검증 코드</returns>
	public string GetCheckSum()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetCheckSum" );
		// The checksum is returned as text exactly as the native side gives it. Nothing here
		// compares it with the entry's other fields.
		return HSPUnityPluginController.hsp_coinHistory_getCheckSum(mCoinHistoryNum);
	}

	/// <summary>
	/// 게임 번호를 얻는다.
	/// </summary>
	/// <returns>게임 번호</returns>
	public int GetGameNo()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetGameNo" );
		return HSPUnityPluginController.hsp_coinHistory_getGameNo(mCoinHistoryNum);
	}

	/// <summary>
	/// 멤버 번호를 얻는다.
	/// </summary>
	/// <returns>멤버 번호</returns>
	public long GetMemberNo()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetMemberNo" );
		return HSPUnityPluginController.hsp_coinHistory_getMemberNo(mCoinHistoryNum);
	}

	/// <summary>
	/// 코인 유형 코드를 얻는다.
	/// </summary>
	/// <returns>코인 유형 코드</returns>
	public string GetCoinTypeCode()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetCoinTypeCode" );
		return HSPUnityPluginController.hsp_coinHistory_getCoinTypeCode(mCoinHistoryNum);
	}

	/// <summary>
	/// 지급 코인에 대한 아이템 유형 코드를 얻는다.
	/// <br/>무상 코인 지급 또는 코인 차감시에 사용되는 구분값이다.
	/// </summary>
	/// <returns>아이템 유형 코드</returns>
	public string GetItemTypeCode()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetItemTypeCode" );
		return HSPUnityPluginController.hsp_coinHistory_getItemTypeCode(mCoinHistoryNum);
	}

	/// <summary>
	/// 거래 금액을 얻는다.
	/// </summary>
	/// <returns>거래 금액</returns>
	public long GetAmount()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetAmount" );
		return HSPUnityPluginController.hsp_coinHistory_getAmount(mCoinHistoryNum);
	}

	/// <summary>
	/// 총 코인 잔액을 얻는다.
	/// </summary>
	/// <returns>총 코인 잔액</returns>
	public long GetTotalCoinBalance()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetTotalCoinBalance" );
		return HSPUnityPluginController.hsp_coinHistory_getTotalCoinBalance(mCoinHistoryNum);
	}

	/// <summary>
	/// 코인 전송자 회원 번호를 얻는다.
	/// </summary>
	/// <returns>코인 전송자 회원 번호</returns>
	public long GetSenderMemberNo()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetSenderMemberNo" );
		return HSPUnityPluginController.hsp_coinHistory_getSenderMemberNo(mCoinHistoryNum);
	}

	/// <summary>
	/// 2자리 국가코드를 얻는다.
	/// </summary>
	/// <returns>2자리 국가코드</returns>
	public string GetCountryCode()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetCountryCode" );
		return HSPUnityPluginController.hsp_coinHistory_getCountryCode(mCoinHistoryNum);
	}

	/// <summary>
	/// 사유를 나타내는 코드를 얻는다.
	/// <br/>0 : 충전 
	/// <br/>1 : 무상 코인 보상
	/// <br/>2 : 이벤트 보상
	/// <br/>3 : 기타 보상
	/// <br/>4 : 차감
	/// <br/>5 : 코인 전송
	/// <br/>6 : 코인 수신
	/// </summary>
	/// <returns>사유 코드</returns>
	public int GetReasonTypeCode()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetReasonTypeCode" );
		// Returned as a raw int. A value outside the listed codes is passed through unchanged,
		// with no mapping or check here.
		return HSPUnityPluginController.hsp_coinHistory_getReasonTypeCode(mCoinHistoryNum);
	}

	/// <summary>
	/// 코인 지급 또는 차감의 사유 코드를 얻는다.
	/// </summary>
	/// <returns>사유 코드</returns>
	public string GetMemo()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetMemo" );
		return HSPUnityPluginController.hsp_coinHistory_getMemo(mCoinHistoryNum);
	}

	/// <summary>
	/// 코인 내역 상쇄에 사용되는 코인 순번을 얻는다.
	/// </summary>
	/// <returns>코인 순번</returns>
	public long GetRefundSequence()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetRefundSequence" );
		return HSPUnityPluginController.hsp_coinHistory_getRefundSequence(mCoinHistoryNum);
	}

	/// <summary>
	/// 코인 내역 거래 시간을 얻는다.
	/// </summary>
	/// <returns>등록 시간</returns>
	public long GetRegisterTime()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetRegisterTime" );
		return HSPUnityPluginController.hsp_coinHistory_getRegisterTime(mCoinHistoryNum);
	}

	/// <summary>
	/// 예약된 필드값을 얻는다.
	/// </summary>
	/// <returns>예약된 필드값</returns>
	public string GetReserved()
	{
		HSPUnityPlugin.Log( "[HSPCoinHistory] GetReserved" );
		return HSPUnityPluginController.hsp_coinHistory_getReserved(mCoinHistoryNum);
	}
}
