//참고 : Response Status

public static class ZBRS {
	/**	SUCCEED 1001 */	
	public const int
	SUCCEED							= 1001;
	/**	FAILED 1002 */	
	public const int
	FAILED							= 1002;
	/**	승진시 본사 업무까지 필요한 남은 시간을 알려줌. */
	public const int
	STATUS_PROMOTION_REMAINTIM		= 1004;
			
	/** 로그인 결과 성공 */
	public const int
	STATUS_LOGIN_OK					= 3001;
	/// <summary>
	/// Login statuses sit in the 3000s. The failure codes below count down from 9998, but
	/// STATUS_NO_ZOMBIE at 7991 lies outside that run. Values 10001-10003 also appear in ZBMsgID,
	/// so never test these against message ids.
	/// </summary>
	public const int
	STATUS_INSERT_NEW_USER			= 3002;
		
	/** 요청 실패의 외부 요인 */	
	public const int 
	STATUS_NOT_ENOUGH				= 9998,
		STATUS_NOT_ENOUGH_ITEM			= 9997,
		STATUS_ALEADY					= 9990,
		STATUS_DUPLICATED				= 9989,
		STATUS_NOT_ENOUGH_GOLD			= 9988,
		STATUS_NOT_ENOUGH_GEM			= 9987,
		STATUS_NOT_USER					= 9986,
		STATUS_NOT_READY				= 9985,
		STATUS_NOT_TODAY				= 9984,
	STATUS_NOT_THIS_MONTH			= 9983,
	STATUS_FULL						= 9982,
	STATUS_BAD_NICKNAME				= 9981,
	STATUS_BEING_USED				= 9980,
	STATUS_TIMEOUT					= 9979,
	STATUS_BE_INITIALIZED			= 9978,
	STATUS_NOT_ENOUGH_RELATIONSHIP_POINT = 9977,
	STATUS_NO_ZOMBIE				= 7991;
	
	/** 게임 서버 응답 */
	public const int
	STATUS_RUNNING					= 10001,
		STATUS_MAINTENANCE				= 10002,
		STATUS_DOWN						= 10003;
		
		/** 요청자 부정 처리 */
		public const int 
		STATUS_ERROR_SECURITY			= 11001,
		STATUS_ERROR					= 11002,
		STATUS_INVALID_ARGS				= 11003,
		STATUS_BLOCKED_USER				= 11004;
		
		/** 버젼 불일치 **/
		public const int
		STATUS_PRICE_VERSION_CHANGED	= 12001,
		STATUS_VERSION_CHANGED			= 12002;
}
