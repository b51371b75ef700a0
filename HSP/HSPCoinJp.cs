using System;
using System.Collections.Generic;

/// <summary>
/// 홈런볼 충전 API 인스턴스 클래스
/// </summary>
public class HSPCoinJp :IDisposable
{
	/// <summary>
	/// Native object number. Dispose releases it, and ToString reads through it.
	/// </summary>
	private int mCoinNum = 0;

	/// <summary>
	/// 생성자
	/// </summary>
	/// <param name="coinNum">홈런볼 충전 번호</param>
	public HSPCoinJp( int coinNum )
	{
		HSPUnityPlugin.Log( "[HSPCoinJp] HSPCoin : " + coinNum );
		mCoinNum = coinNum;
	}

	/// <summary>
	/// Object close()
	/// </summary>
	public void Dispose()
	{
		HSPUnityPluginController.hsp_global_releaseObject(mCoinNum);
	}

	public override string ToString()
	{
		string buffer = string.Empty;
		buffer = HSPUnityPluginController.hsp_coin_jp_toString( mCoinNum );
		HSPUnityPlugin.Log( "[HSPCoinJp] ToString : " + buffer );
		return buffer;
	}

	/// <summary>
	/// 문프 서버에서 홈런볼 충전 잔액을 조회한다.
	/// </summary>
	/// <param name="channel">조회하는 서비스 채널</param>
	/// <param name="memberNo">회원번호</param>
	/// <param name="coinType">홈런볼 종류 (예: HR24[Power Home Run 24], HRPW[파워홈런])</param>
	/// <param name="reserved">예약 필드</param>
	/// <param name="callback">HSPQueryCoinBalanceCB를 구현한 객체</param>
	public static void QueryCoinBalance( string channel, long memberNo, string coinType, string reserved, HSPQueryCoinBalanceCB callback )
	{
		// HSPQueryCoinBalanceCB here means this class's own nested interface, not
		// HSPCoin.HSPQueryCoinBalanceCB. The two share a name but are separate types, and this one
		// reports four charge balances plus a reserved string.
		HSPUnityPlugin.Log( "[HSPCoinJp] QueryCoinBalance" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			// The callback is registered before the native call, so the entry exists when the
			// result arrives under this number. With a null callback, the request still goes out
			// with nothing registered.
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		HSPUnityPluginController.hsp_coin_jp_queryCoinBalance( channel, memberNo, coinType, reserved, callbackHandler );
	}
	
	/// <summary>
	/// 문프 서버에 홈런볼을 충전한다.
	/// </summary>
	/// <param name="hspChargeCoinData">홈런볼 충전에 필요한 데이터클래스. HSPChargeCoinData 참조</param>
	/// <param name="callback">HSPCoinCB를 구현한 객체</param>
	public static void RequestChargeCoin( HSPChargeCoinData hspChargeCoinData, HSPCoinJp.HSPCoinCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoinJp] RequestChargeCoin" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		// The charge data travels as the string from GetFormatedString, and a null data object
		// throws NullReferenceException here.
		HSPUnityPluginController.hsp_coin_jp_requestChargeCoin( hspChargeCoinData.GetFormatedString(), callbackHandler );
	}

	/// <summary>
	/// 문프 서버에서 홈런볼을 사용한다.
	/// </summary>
	/// <param name="hspUseCoinData">홈런볼 사용에 필요한 데이터클래스. HSPUseCoinData 참조</param>
	/// <param name="callback">HSPCoinCB를 구현한 객체</param>
	public static void RequestUseCoin( HSPUseCoinData hspUseCoinData, HSPCoinJp.HSPCoinCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoinJp] RequestUseCoin" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		// As with charging, the use request is sent as the formatted string of the data object, so
		// the data must not be null.
		HSPUnityPluginController.hsp_coin_jp_requestUseCoin( hspUseCoinData.GetFormatedString(), callbackHandler );
	}

	/// <summary>
	/// 문프 서버에서 홈런볼 충전 내역을 조회한다.
	/// </summary>
	/// <param name="shortTerm">단기 조회 여부</param>
	/// <param name="hspChargeCoinHistoryData">홈런볼 충전 내역조회에 필요한 데이터클래스. HSPChargeCoinHistoryData 참조</param>
	/// <param name="callback">HSPQueryChargeCoinHistoryCB를 구현한 객체</param>
	public static void QueryChargeCoinHistory( bool shortTerm, HSPChargeCoinHistoryData hspChargeCoinHistoryData, HSPCoinJp.HSPQueryChargeCoinHistoryCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoinJp] QueryChargeCoinHistory" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		// shortTerm is sent as its own argument, beside the formatted history data rather than
		// inside it.
		HSPUnityPluginController.hsp_coin_jp_queryChargeCoinHistory( shortTerm, hspChargeCoinHistoryData.GetFormatedString(), callbackHandler );
	}

	/// <summary>
	/// 문프 서버에서 홈런볼 사용 내역을 조회한다.
	/// </summary>
	/// <param name="hspUseCoinHistoryData">홈런볼 사용 내역조회에 필요한 데이터클래스. HSPUseCoinHistoryData 참조</param>
	/// <param name="callback">HSPQueryUseCoinHistoryCB를 구현한 객체</param>
	public static void QueryUseCoinHistory( HSPUseCoinHistoryData hspUseCoinHistoryData, HSPCoinJp.HSPQueryUseCoinHistoryCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoinJp] QueryUseCoinHistory" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		// The use-history query has no short-term flag; only the formatted data and the handler
		// number are sent.
		HSPUnityPluginController.hsp_coin_jp_queryUseCoinHistory( hspUseCoinHistoryData.GetFormatedString(), callbackHandler );
	}


	/// <summary>
	/// HSPCoin 관련 API 호출 결과를 알려주기 위한 코드
	/// </summary>
	public interface HSPCoinCB
	{
		/// <summary>
		/// HSPCoin 관련 API 호출 결과를 전달 받는다.
		/// </summary>
		/// <param name="returnData">리턴데이터. HSPCoinData 참조</param>
		/// <param name="result">성공실패 여부</param>
		void onCoin( HSPCoinData returnData, HSPResult result );
	}

	/// <summary>
	/// 충전 내역 조회에 사용하는 콜백 인터페이스이다.
	/// </summary>
	public interface HSPQueryChargeCoinHistoryCB
	{
		/// <summary>
		/// 충전 내역 조회 결과를 전달한다.
		/// </summary>
		/// <param name="chargeCoinHistoryList">HSPChargeCoinHistory 를 요소로 가지고 있는 List. 서버로부터 응답을 받지 못했다면 List.size()가 0이다.</param>
		/// <param name="reserved">조회 결과가 없을 경우 index 등이 전달됨</param>
		/// <param name="result">성공실패 여부</param>
		void onQueryChargeCoinHistory( List<HSPChargeCoinHistory> chargeCoinHistoryList, string reserved, HSPResult result );
	}

	/// <summary>
	/// 잔액 조회에 사용하는 콜백 인터페이스이다.
	/// </summary>
	public interface HSPQueryCoinBalanceCB
	{
		/// <summary>
		/// 잔액 조회 결과를 전달한다.
		/// </summary>
		/// <param name="chrg1Bal">충전코인1잔액</param>
		/// <param name="chrg2Bal">충전코인2잔액</param>
		/// <param name="chrg3Bal">충전코인3잔액</param>
		/// <param name="chrg4Bal">충전코인4잔액</param>
		/// <param name="totalBal">총잔액</param>
		/// <param name="reserved">잔액 조회 실패시 맥시멈 카운트 등이 있다.</param>
		/// <param name="result">성공실패 여부</param>
		void onQueryCoinBalance( long chrg1Bal, long chrg2Bal, long chrg3Bal, long chrg4Bal, long totalBal, string reserved, HSPResult result );
	}

	/// <summary>
	/// 사용 내역 조회에 사용하는 콜백 인터페이스이다.
	/// </summary>
	public interface HSPQueryUseCoinHistoryCB
	{
		/// <summary>
		/// 사용 내역 조회 결과를 전달한다.
		/// </summary>
		/// <param name="useCoinHistoryList">HSPUseCoinHistory 를 요소로 가지고 있는 List. 서버로부터 응답을 받지 못했다면 List.size()가 0이다.</param>
		/// <param name="reserved">조회 결과가 없을 경우 index 등이 전달됨</param>
		/// <param name="result">성공실패 여부</param>
		void onQueryUseCoinHistory( List<HSPUseCoinHistory> useCoinHistoryList, string reserved, HSPResult result );
	}
}
