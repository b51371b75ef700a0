using System;

/// <summary>
/// 코인 API에 대한 응답 결과를 담은 객체
/// </summary>
public class HSPCoinData : IDisposable
{
	/// <summary>
	/// Native object number for one result. Every getter reads through it, so the values are
	/// available only until Dispose.
	/// </summary>
	private int mCoinDataNum = 0;
	/// <summary>
	/// 생성자
	/// </summary>
	/// <param name="coinDataNum">코인 결과 코드</param>
	public HSPCoinData( int coinDataNum )
	{
		HSPUnityPlugin.Log( "[HSPCoinData] HSPCoinData : " + coinDataNum );
		mCoinDataNum = coinDataNum;
	}

	/// <summary>
	/// 메모리 해제
	/// </summary>
	public void Dispose()
	{
		// Releases the native result object. Read every getter you need before calling this.
		HSPUnityPluginController.hsp_global_releaseObject(mCoinDataNum);
	}

	public override string ToString()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] ToString" );
		return HSPUnityPluginController.hsp_coinData_toString(mCoinDataNum);
	}

	/// <summary>
	/// 리턴코드를 얻어낸다.
	/// </summary>
	/// <returns>리턴 코드</returns>
	public string GetRtnCd()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetRtnCd" );
		// Each getter makes a fresh native call and nothing is cached, so repeated reads cost one
		// native call each.
		return HSPUnityPluginController.hsp_coinData_getRtnCd(mCoinDataNum);
	}

	/// <summary>
	/// 결제일련번호를 얻어낸다.
	/// </summary>
	/// <returns>결제일련번호</returns>
	public string GetRtnPaySeq()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetRtnPaySeq" );
		return HSPUnityPluginController.hsp_coinData_getRtnPaySeq(mCoinDataNum);
	}

	/// <summary>
	/// 충전코인1금액을 얻어낸다.
	/// </summary>
	/// <returns>충전코인1금액</returns>
	public long GetChrg1Amt()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetChrg1Amt" );
		return HSPUnityPluginController.hsp_coinData_getChrg1Amt(mCoinDataNum);
	}


	/// <summary>
	/// 충전코인2금액을 얻어낸다.
	/// </summary>
	/// <returns>충전코인2금액</returns>
	public long GetChrg2Amt()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetChrg2Amt" );
		return HSPUnityPluginController.hsp_coinData_getChrg2Amt(mCoinDataNum);
	}

	/// <summary>
	/// 충전코인3금액을 얻어낸다.
	/// </summary>
	/// <returns>충전코인3금액</returns>
	public long GetChrg3Amt()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetChrg3Amt" );
		return HSPUnityPluginController.hsp_coinData_getChrg3Amt(mCoinDataNum);
	}

	/// <summary>
	/// 충전코인4금액을 얻어낸다.
	/// </summary>
	/// <returns>충전코인4금액</returns>
	public long GetChrg4Amt()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetChrg4Amt" );
		return HSPUnityPluginController.hsp_coinData_getChrg4Amt(mCoinDataNum);
	}

	/// <summary>
	/// 정산코인금액을 얻어낸다.
	/// </summary>
	/// <returns>정산코인금액</returns>
	public long GetMinusAmt()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetMinusAmt" );
		return HSPUnityPluginController.hsp_coinData_getMinusAmt(mCoinDataNum);
	}

	/// <summary>
	/// 충전코인1잔액을 얻어낸다.
	/// </summary>
	/// <returns>충전코인1잔액</returns>
	public long GetChrg1Bal()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetChrg1Bal" );
		return HSPUnityPluginController.hsp_coinData_getChrg1Bal(mCoinDataNum);
	}

	/// <summary>
	/// 충전코인2잔액을 얻어낸다.
	/// </summary>
	/// <returns>충전코인2잔액</returns>
	public long GetChrg2Bal()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetChrg2Bal" );
		return HSPUnityPluginController.hsp_coinData_getChrg2Bal(mCoinDataNum);
	}

	/// <summary>
	/// 충전코인3잔액을 얻어낸다.
	/// </summary>
	/// <returns>충전코인3잔액</returns>
	public long GetChrg3Bal()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetChrg3Bal" );
		return HSPUnityPluginController.hsp_coinData_getChrg3Bal(mCoinDataNum);
	}

	/// <summary>
	/// 충전코인4잔액을 얻어낸다.
	/// </summary>
	/// <returns>충전코인4잔액</returns>
	public long GetChrg4Bal()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetChrg4Bal" );
		return HSPUnityPluginController.hsp_coinData_getChrg4Bal(mCoinDataNum);
	}

	/// <summary>
	/// 유/무상정산코인잔액을 얻어낸다.
	/// </summary>
	/// <returns>유/무상정산코인잔액</returns>
	public long GetMinusBal()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetMinusBal" );
		return HSPUnityPluginController.hsp_coinData_getMinusBal(mCoinDataNum);
	}

	/// <summary>
	/// 예약필드를 얻어낸다.
	/// </summary>
	/// <returns>예약필드</returns>
	public string GetReserved()
	{
		HSPUnityPlugin.Log( "[HSPCoinData] GetReserved" );
		return HSPUnityPluginController.hsp_coinData_getReserved(mCoinDataNum);
	}
}
