using System;
using System.Collections.Generic;

/// <summary>
/// 코인 API 인스턴스 클래스
/// </summary>
public class HSPCoin : IDisposable
{
	/// <summary>
	/// Native object number for this instance. Every call below passes it to the native side, and
	/// Dispose releases it.
	/// </summary>
	private int mCoinNum = 0;

	/// <summary>
	/// 생성자
	/// </summary>
	/// <param name="coinNum">코인 코인 번호</param>
	public HSPCoin( int coinNum )
	{
		HSPUnityPlugin.Log( "[HSPCoin] HSPCoin : " + coinNum );
		mCoinNum = coinNum;
	}

	/// <summary>
	/// Object close()
	/// </summary>
	public void Dispose()
	{
		// Releases the native object behind mCoinNum. ToString, GetCoinDataMap and
		// RequestCoinAction all use the same number, so call them before disposing.
		HSPUnityPluginController.hsp_global_releaseObject(mCoinNum);
	}

	public override string ToString()
	{
		// The text is read from the native object on each call. Nothing is cached here.
		string buffer = HSPUnityPluginController.hsp_coin_toString(mCoinNum);
		HSPUnityPlugin.Log( "[HSPCoin] ToString : " + buffer );
		return buffer;
	}

	/// <summary>
	/// HSPCoin 인스턴스를 생성한다.
	/// <para>
	/// 실제 이 함수가 호출되어도 API 서버에 request가 던져지지 않으며 반드시 {@link #requestCoinAction(HSPCoinActionCB)} 함수를 호출 해줘야 API 서버에 reqeust가 전달된다.
	/// </para>
	/// <para>
	/// 각 항목별 코드서는 HSP 코인 API 가이드의 "코인 API 코드표"를 참조.<br/>
	/// </para>
	/// <ul>
	/// <table>
	/// <tr><td>기본키(순서무시)</td><td>타입</td><td>필수여부</td><td>설명</td></tr>
	/// <tr><td>reqTypeCd</td><td>int</td><td>필수</td><td>요청계약유형코드</td></tr>
	/// <tr><td>addRmnCoinTypeCd</td><td>String</td><td>필수</td><td>추가/정산 대상 결제금액의 코인유형코드</td></tr>
	/// <tr><td>rmnAmt</td><td>long</td><td>필수</td><td>금액</td></tr>
	/// <tr><td>rmvItemTypeCd</td><td>String</td><td>선택</td><td>정산 대상 아이템유형코드. 수동정산(코드300)일 때만 사용, 나머지는 전부 빈 스트링("")</td></tr>
	/// <tr><td>rmk</td><td>String</td><td>필수</td><td>비고</td></tr>
	/// </table>
	/// </ul>
	/// </summary>
	/// <param name="coinDataDictionary">코인 데이터 Map</param>
	/// <returns>실패하면 null을 반환</returns>
	public static HSPCoin CreateCoinInstance( Dictionary<string, object> coinDataDictionary )
	{
		HSPUnityPlugin.Log( "[HSPCoin] CreateCoinInstance" );

		// Entries are split by runtime type into three parallel key/value lists. Both lists of a
		// pair are filled in the same iteration, so index i of a key list always matches index i
		// of its value list.
		List<string> strKeys = new List<string>();
		List<string> strValues = new List<string>();
		List<string> intKeys = new List<string>();
		List<int> intValues = new List<int>();
		List<string> longKeys = new List<string>();
		List<long> longValues = new List<long>();

		foreach( KeyValuePair<string, object> pair in coinDataDictionary )
		{
			// Matching is by exact type name. Only string, int and long values are forwarded. A
			// short, double or any other type is dropped with no error, and a null value throws at
			// GetType.
			if( string.Compare( pair.Value.GetType().ToString(), "System.String" ) == 0 )
			{
				strKeys.Add( pair.Key );
				strValues.Add( (string)pair.Value );
			}
			else if( string.Compare( pair.Value.GetType().ToString(), "System.Int32" ) == 0 )
			{
				// An int literal lands here even for a key documented as long. { "rmnAmt", 100 }
				// goes to the int arrays, while { "rmnAmt", 100L } goes to the long arrays.
				intKeys.Add( pair.Key );
				intValues.Add( (int)pair.Value );
			}
			else if( string.Compare( pair.Value.GetType().ToString(), "System.Int64" ) == 0 )
			{
				longKeys.Add( pair.Key );
				longValues.Add( (long)pair.Value );
			}
		}

		// Each list is copied in order into the array form the native call takes, so the key/value
		// pairing above survives.
		string[] strKeyArray = new string[strKeys.Count];
		int i = 0;
		foreach( string val in strKeys )
		{
			strKeyArray[i] = val;
			i++;
		}

		string[] strValueArray = new string[strValues.Count];
		i = 0;
		foreach( string val in strValues )
		{
			strValueArray[i] = val;
			i++;
		}

		string[] intKeyArray = new string[intKeys.Count];
		i = 0;
		foreach( string val in intKeys )
		{
			intKeyArray[i] = val;
			i++;
		}

		int[] intValueArray = new int[intValues.Count];
		i = 0;
		foreach( int val in intValues )
		{
			intValueArray[i] = val;
			i++;
		}

		string[] longKeyArray = new string[longKeys.Count];
		i = 0;
		foreach( string val in longKeys )
		{
			longKeyArray[i] = val;
			i++;
		}

		long[] longValueArray = new long[longValues.Count];
		i = 0;
		foreach( long val in longValues )
		{
			longValueArray[i] = val;
			i++;
		}
		// The native side returns -1 when it cannot build the instance. Any other value is the
		// object number to wrap.
		int coinNum = HSPUnityPluginController.hsp_coin_createCoinInstance( strKeyArray, strValueArray, intKeyArray, intValueArray, longKeyArray, longValueArray );
		if( coinNum == -1 )
		{
			// Failure is reported only as null. No exception is thrown.
			return null;
		}

		return new HSPCoin( coinNum );
	}

	/// <summary>
	/// 코인 인스턴스에 저장되어 있는 코인 데이터를 리턴한다.
	/// <para>
	/// 키는 HSP 코인 API 가이드의 "항목별 코드표" 를 참조.<br/>
	/// </para>
	/// </summary>
	/// <returns>코인 데이터 Map</returns>
	public Dictionary<string, object> GetCoinDataMap()
	{
		HSPUnityPlugin.Log( "[HSPCoin] GetCoinDataMap" );
		Dictionary<string, object> map = new Dictionary<string, object>();

		// Buffer layout is a count followed by that many string key/string value pairs, then a
		// count and key/int pairs, then a count and key/long pairs. Every read takes the buffer by
		// ref, so the three sections must be read in this order.
		string buffer = HSPUnityPluginController.hsp_coin_getCoinDataMap( mCoinNum );
		// A null buffer yields an empty map, not null.
		if( buffer != null )
		{
			int count = 0;
			HSPUnityPlugin.GetIntValue( ref buffer, ref count );
			for( var i = 0; i < count; i++ )
			{
				string key = string.Empty;
				string value = string.Empty;

				HSPUnityPlugin.GetStringValue( ref buffer, ref key );
				HSPUnityPlugin.GetStringValue( ref buffer, ref value );

				// Add throws if the same key appears twice, including across the three sections.
				map.Add( key, value );
			}

			HSPUnityPlugin.GetIntValue( ref buffer, ref count );
			for( var i = 0; i < count; i++ )
			{
				string key = string.Empty;
				int value = 0;

				HSPUnityPlugin.GetStringValue( ref buffer, ref key );
				// Int and long values are boxed as their own types, so callers must unbox with the
				// matching type. (int)map[k] on a long value throws.
				HSPUnityPlugin.GetIntValue( ref buffer, ref value );

				map.Add( key, value );
			}

			HSPUnityPlugin.GetIntValue( ref buffer, ref count );
			for( var i = 0; i < count; i++ )
			{
				string key = string.Empty;
				long value = 0;

				HSPUnityPlugin.GetStringValue( ref buffer, ref key );
				HSPUnityPlugin.GetLongValue( ref buffer, ref value );

				map.Add( key, value );
			}
		}

		return map;
	}

	/// <summary>
	/// 코인 충전 API 호출을 위한 HSPCoin 인스턴스를 생성한다.
	/// <para>
	/// 실제 이 함수가 호출되어도 API 서버에 request가 던져지지 않으며 반드시 @HSPCoin.requestCoinAction 함수를 호출 해줘야 API 서버에 reqeust가 전달된다.
	/// </para>
	/// </summary>
	/// <param name="coinTypeCode">코인 유형 코드</param>
	/// <param name="amount">충전할 코인 금액</param>
	/// <param name="memo">적립 사유</param>
	/// <returns>실패하면 null을 반환</returns>
	public static HSPCoin CreateAddCoin( string coinTypeCode, long amount, string memo )
	{
		HSPUnityPlugin.Log( "[HSPCoin] CreateAddCoin" );
		// The fixed leading argument is passed unchanged on every charge, and callers cannot set
		// it.
		int coinNum = HSPUnityPluginController.hsp_coin_createAddCoin( 2968, coinTypeCode, amount, memo );

		if( coinNum == -1 )
		{
			return null;
		}
		return new HSPCoin( coinNum );
	}

	/// <summary>
	/// 코인 차감 API 호출을 위한 HSPCoin 인스턴스를 생성한다.
	/// <para>
	/// 실제 이 함수가 호출되어도 API 서버에 request가 던져지지 않으며 반드시 @HSPCoin.requestCoinAction 함수를 호출 해줘야 API 서버에 reqeust가 전달된다.
	/// </para>
	/// </summary>
	/// <param name="coinTypeCode">코인 유형 코드</param>
	/// <param name="itemTypeCode">아이템 유형 코드</param>
	/// <param name="amount">아이템 금액</param>
	/// <param name="memo">차감 사유</param>
	/// <returns>실패하면 null을 반환</returns>
	public static HSPCoin CreateRemoveCoin( string coinTypeCode, string itemTypeCode, long amount, string memo )
	{
		HSPUnityPlugin.Log( "[HSPCoin] CreateRemoveCoin" );
		int coinNum = HSPUnityPluginController.hsp_coin_createRemoveCoin( coinTypeCode, itemTypeCode, amount, memo );

		if( coinNum == -1 )
		{
			return null;
		}
		return new HSPCoin( coinNum );
	}

	/// <summary>
	/// 코인 전송 API 호출을 위한 HSPCoin 인스턴스를 생성한다.
	/// <para>
	/// 실제 이 함수가 호출되어도 API 서버에 request가 던져지지 않으며 반드시 @HSPCoin.requestCoinAction 함수를 호출 해줘야 API 서버에 reqeust가 전달된다.
	/// </para>
	/// </summary>
	/// <param name="receiveMemberNo">코인을 전송 받을 멤버 번호 (multiMemberNo 아님)</param>
	/// <param name="coinTypeCode">코인 유형 코드</param>
	/// <param name="amount">전송할 코인 금액</param>
	/// <param name="memo">전송 사유</param>
	/// <returns>실패하면 null을 반환</returns>
	public static HSPCoin CreateSendCoin( long receiveMemberNo, string coinTypeCode, long amount, string memo )
	{
		HSPUnityPlugin.Log( "[HSPCoin] CreateSendCoin" );
		int coinNum = HSPUnityPluginController.hsp_coin_createSendCoin( receiveMemberNo, coinTypeCode, amount, memo );

		if( coinNum == -1 )
		{
			return null;
		}
		return new HSPCoin( coinNum );
	}

	/// <summary>
	/// 생성된 HSPCoin 인스턴스에 넣어진 코인 API 정보를 가지고 API 서버에 request를 던진다.
	/// </summary>
	/// <param name="callback">{@link HSPCoinActionCB} 를 구현한 클래스 인스턴스</param>
	public void RequestCoinAction( HSPCoinActionCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoin] RequestCoinAction" );
		// A handler number is taken even when the callback is null. The request is still sent;
		// only no callback is registered for its result.
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			// The callback is registered before the native call, so the entry already exists when
			// the result comes back under this number. Add throws if the number is already in the
			// map.
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}
		HSPUnityPluginController.hsp_coin_requestCoinAction( mCoinNum, callbackHandler );
	}

	/// <summary>
	/// 모든 코인을 1->2->3의 순서로 우선 차감 조정한다.
	/// </summary>
	/// <param name="coinTypeCode">코인 유형 코드</param>
	/// <param name="callback">{@link HSPCoinActionCB} 를 구현한 클래스 인스턴스</param>
	public static void ResetCoin( string coinTypeCode, HSPCoinActionCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoin] ResetCoin" );
		// Same order as RequestCoinAction: register the callback first, then call the native side.
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		HSPUnityPluginController.hsp_coin_resetCoin( coinTypeCode, callbackHandler );
	}

	/// <summary>
	/// 이전 코인 마이그레이션을 진행할 때 호출한다.
	/// </summary>
	/// <param name="coinTypeCode">코인 유형 코드</param>
	/// <param name="balance">마이그레이션 할 이전 코인 금액</param>
	/// <param name="callback">{@link HSPMigrateCoinCB} 를 구현한 클래스 인스턴스</param>
	public static void MigrateCoin( string coinTypeCode, long balance, HSPMigrateCoinCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoin] MigrateCoin" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		HSPUnityPluginController.hsp_coin_migrateCoin( coinTypeCode, balance, callbackHandler );
	}

	/// <summary>
	/// 서버에서 코인 정보를 조회한다.
	/// </summary>
	/// <param name="coinTypeCode">코인 유형 코드</param>
	/// <param name="callback">{@link HSPQueryCoinBalanceCB} 를 구현한 클래스 인스턴스</param>
	public static void QueryCoinBalance( string coinTypeCode, HSPQueryCoinBalanceCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoin] QueryCoinBalance" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		HSPUnityPluginController.hsp_coin_queryCoinBalance( coinTypeCode, callbackHandler );
	}

	/// <summary>
	/// 캐시된 코인 정보를 조회한다.
	/// </summary>
	/// <param name="coinTypeCode">코인 유형 코드</param>
	/// <param name="callback">{@link HSPQueryCoinBalanceCB} 를 구현한 클래스 인스턴스</param>
	public static void QueryCachedCoinBalance( string coinTypeCode, HSPQueryCoinBalanceCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoin] QueryCachedCoinBalance" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		HSPUnityPluginController.hsp_coin_queryCachedCoinBalance( coinTypeCode, callbackHandler );
	}

	/// <summary>
	/// 서버에서 코인 내역 정보를 조회한다.
	/// </summary>
	/// <param name="coinTypeCode">코인 유형 코드</param>
	/// <param name="historyTypeCode">히스토리 유형 코드</param>
	/// <param name="sequenceOffset">시작 오프셋</param>
	/// <param name="count">요청 건수</param>
	/// <param name="callback">{@link HSPQueryCoinHistoryCB} 를 구현한 클래스 인스턴스</param>
	public static void QueryCoinHistory( string coinTypeCode, int historyTypeCode, long sequenceOffset, int count, HSPQueryCoinHistoryCB callback )
	{
		HSPUnityPlugin.Log( "[HSPCoin] QueryCoinHistory" );
		int callbackHandler = HSPUnityPluginController.getHandlerNum();
		if( callback != null )
		{
			HSPUnityPluginController.sHandlerMap.Add( callbackHandler, callback );
		}

		// sequenceOffset and count are passed as given, with no range checks here.
		HSPUnityPluginController.hsp_coin_queryCoinHistory( coinTypeCode, historyTypeCode, sequenceOffset, count, callbackHandler );
	}

	/// <summary>
	/// HSPCoin 관련 API 호출 결과를 알려주기 위한 코드
	/// </summary>
	public interface HSPCoinActionCB
	{
		/// <summary>
		/// {@link HSPCoin#requestCoinAction} 의 결과를 알려준다.
		/// </summary>
		/// <param name="totalCoinBalance">성공 시 호출된 코인에 해당하는 총 잔액</param>
		/// <param name="result">각각의 API의 호출 결과 객체.<br/> itemList는 항상 null이다.</param>
		void OnCoinAction( long totalCoinBalance, HSPResult result );
	}

	/// <summary>
	/// 코인 api 호출 결과를 알려주기 위한 코드
	/// </summary>
	public interface HSPMigrateCoinCB
	{
		/// <summary>
		/// 마이그레이션이 완료되면 호출된다.
		/// </summary>
		/// <param name="freeCoinBalance">무상 코인 잔액</param>
		/// <param name="paidCoinBalance">유상 코인 잔액</param>
		/// <param name="totalCoinBalance">총 코인 잔액</param>
		/// <param name="result">성공실패 여부</param>
		void OnCoinMigration( long freeCoinBalance, long paidCoinBalance, long totalCoinBalance, HSPResult result );
	}

	/// <summary>
	/// 코인 API 호출 결과를 알려주기 위한 코드
	/// </summary>
	public interface HSPQueryCoinBalanceCB
	{
		/// <summary>
		/// 코인 잔액 조회가 완료되면 호출된다.
		/// </summary>
		/// <param name="freeCoinBalance">무상 코인 잔액</param>
		/// <param name="paidCoinBalance">유상 코인 잔액</param>
		/// <param name="totalCoinBalance">총 코인 잔액</param>
		/// <param name="result">성공실패 여부</param>
		void OnQueryCoinBalance( long freeCoinBalance, long paidCoinBalance, long totalCoinBalance, HSPResult result );
	}

	/// <summary>
	/// 코인 API 호출 결과를 알려주기 위한 코드
	/// </summary>
	public interface HSPQueryCoinHistoryCB
	{
		/// <summary>
		/// 코인 내역 조회가 완료되면 호출된다.
		/// </summary>
		/// <param name="coinHistoryList">코인 내역 정보들이 들어 있는 List. 서버로부터 응답을 받지 못했다면 List.size()가 0이다.</param>
		/// <param name="freeCoinBalance">무상 코인 잔액</param>
		/// <param name="paidCoinBalance">유상 코인 잔액</param>
		/// <param name="totalCoinBalance">총 코인 잔액</param>
		/// <param name="result">성공실패 여부</param>
		void OnQueryCoinHistory( List<HSPCoinHistory> coinHistoryList, long freeCoinBalance, long paidCoinBalance, long totalCoinBalance, HSPResult result );
	}
}
