using UnityEngine;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 튜토리얼 

/// 0 : 비활성화 
/// 1 : 활성화 

///       개척민의 싸움

/// 1001 : 모닥불을 사용하여 워리어 제조
/// 1001001 : 튜토리얼 도입부 (실제로는 튜토리얼전SUB)
/// 1001002 : 모닥불 터치
/// 1001003 : Fire POP-UP UI (info창)
/// 1001004 : Fire POP-UP UI (제조창)
/// 1001005 : 워리어 제조 완료 (터치)
/// 1001006 : 강화 UI Pop-Up(1)
/// 1001007 : 강화 상세
/// 1001008 : 강화 UI Pop-Up(2)
/// 1001009 : 주인공에게 플레이어 배치

/// 1002 : 운명의 주먹
/// 10020021 : 준우승자가 가진
/// 1002001 : 튜토리얼 도입부 
/// 1002002 : 열쇠 터치
/// 1002003 : 열쇠 POP-UP UI (info창)
/// 1002004 : 열쇠 POP-UP UI (사용창)
/// 1002005 : 잠긴 문 선택 (좀비 궤도 영역 오픈과 HP회복)
/// 1002006 : 강화 UI Pop-Up(1)
/// 1002007 : 강화 상세
/// 1002008 : 강화 UI Pop-Up(2)
/// 1002009 : 여러방향에서 덮치는 좀비 (배치 및 선택 공격 설명)
/// 1002010 : 추살 튜토리얼 도입부 (바퀴벌레와 거미)
/// 1002011 : 거미 스킬 설명
/// 1002012 : 말벌 스킬 설명
/// 1002013 : 빠르고 강한 좀비 강화 세부 항목 강화
/// 1002014 : 적당히 떨어진 거리에서 선택 공격! 
/// 1002015 : 우측 하단 이동 경로 터치

/// 1099 : 개척민의 또다른 시련(1)(1차 시련 튜토리얼)

/// 1099020 : 유도덴
/// 1099021 : 프리미엄 타임
/// 1099022 : 기적의 나뭇가지2
/// 1099023 : 예상치 못한 문열기
/// 1099024 : 드릴의 기술 || (2단 스킬)
/// 1099025 : 강화창 팝업 ||

/// 1099 : 개척민의 또다른 시련 (2차 시련 튜토리얼)

/// 1099001 : 개척민의 또다른 시련 설명
/// 1099002 : 유도덴
/// 1099003 : 이번턴 서포트 타임 보낸곳(목표지점 중앙 열림)
/// 1099004 : 기적의 나뭇가지
/// 1099005 : 예상치 못한 문 개봉(목표지점 동쪽 문 열림)
/// 1099006 : 드릴의 기술(바퀴벌레)
/// 1099007 : 드릴의 기술 || (2단 스킬)
/// 1099008 : 강화창 팝업

/// 1099 : 개척민의 또다른 시련(3차 시련 튜토리얼)

/// 1099009 : 개척민의 또다른 시련 설명
/// 1099010 : 유도덴
/// 1099011 : 이번턴 서포트 타임 보낸곳(목표지점 중앙 열림)
/// 1099012 : 기적의 나뭇가지
/// 1099013 : 예상치 못한 문 개방(목표지점 동쪽 문 열림)

/// 1003 : 파괴자와 마주쳤다면(1)

/// 1003001 : 튜토리얼 튜토리얼 도입부
/// 10030011 : 범위 공격의 오류
/// 1003002 : 지렁이의 진실댄스
/// 10030021 : 정전기 지렁이의 격렬한 댄스
/// 1003003 : 오해를 안은 화석 : 첫번째 능력
/// 1003004 : 오해를 안은 화석 : 두번째 능력
/// 10030041 : 오해를 안은 화석 : 처음 상태
/// 1003005 : 기간트 스톤 : 첫번째 능력
/// 1003006 : 기간트 스톤 : 두번째 능력

/// 1004 : 파괴자와 마주쳤다면(2)

/// 1004001 : 튜토리얼 튜토리얼 도입부
/// 1004002 : 다섯머리 이무기의 진실
/// 1004003 : 냉기의 오로치
/// 1004004 : 오해를 안은 화석은 틀렸다!
/// 1004005 : 주인공은 새 옷을 입었다! (오해를 안은 화석 : 상태변화)
/// 1004006 : 잠들어있는 거대한 돌(조약돌)
/// 10040061 : 화산?
/// 1004007 : 기간테스가 만약 움직였다면(킹메카기간테스)

/// 1005 : 데스몬의 유혹(1)

/// 1005001 : 튜토리얼 도입부
/// 1005002 : 각성의 신비(각성 상세 설명)
/// 1005003 : 각성의 신비(아이템 보유 경고)
/// 1005004 : 각성의 특성에 맞는 강화
/// 1005005 : 잠긴 주인공의 능력(해방된 주인공의 능력)
/// 1005006 : 웜홀의 유혹
/// 1005007 : 고대인의 유산(고대인의 유산 설명)
/// 1005008 : 고대인의 유산(종류 설명)
/// 1005009 : 도약자 발견

/// 1006 : 데스몬의 유혹(2)

/// 1006001 : 튜토리얼 도입부
/// 1006002 : 29.3%의 능력
/// 1006003 : 능력치를 차지하기 위한 개척민
/// 1006004 : 진정한 능력치
/// 10060041 : 떠도는 숙주
/// 1006005 : 진짜 배치
/// 1006006 : 더 높은 곳에
/// 1006007 : 보이지 않는 능력자
/// 1006008 : 게리온~x 조각(첫번째) 조각 우선 적립
/// 1006009 : 게리온~x 조각(두번째) 조각 단련 방법

/// 1007 : 전장의 초대(1)

/// 1007001 : 파워볼 초대
/// 1007002 : 파워볼 배정(강화 파워볼)
/// </summary>
public class ZBTutorialManager : ZBSingletonObj<ZBTutorialManager>
{
    List<ZBTutorial> _TutorialList = new List<ZBTutorial>();
    ZBTutorialFactory _TutorialFactory = new ZBTutorialFactory();
    /// <summary>
    /// Holds completions reported during Update until LateUpdate, so the tutorial list is never
    /// changed while it is being iterated.
    /// </summary>
    Queue<int> _PendingCompletedTutorialQ = new Queue<int>();

    /// <summary>
    /// One character per tutorial index, taken from the server string; '1' means done. It stays
    /// empty until SetupTutorials, so every index is out of range before then.
    /// </summary>
    char[] _TutorialStatus = new char[] { };

    /// <summary>
    /// Update
    /// </summary>
    void Update()
    {
        UpdateTutorials();
    }

    /// <summary>
    /// LateUpdate
    /// </summary>
    void LateUpdate()
    {
        NotifyPendingCompletedTutorials();
        RemoveCompletedTutorials();
    }

    #region Update

    /// <summary>
    /// 튜토리얼 업데이트
    /// </summary>
    void UpdateTutorials()
    {
        for (int i = 0; i < _TutorialList.Count; ++i)
        {
            if (_TutorialList[i].IsActive() == false)
            {
                continue;
            }

            _TutorialList[i].Update();
        }
    }

    /// <summary>
    /// 완료된 튜토리얼 제거
    /// </summary>
    void RemoveCompletedTutorials()
    {
        // Iterates backwards so that RemoveAt does not skip the element that shifts into the freed
        // slot.
        for (int i = _TutorialList.Count - 1; i >= 0; --i)
        {
            if (_TutorialList[i].IsCompleted() == false)
            {
                continue;
            }

            _TutorialList.RemoveAt(i);
        }
    }

    #endregion

    #region Event

    /// <summary>
    /// 튜토리얼 조건 완료
    /// </summary>
    public void TutorialTaskDone(int taskID, GameObject instigator, object param1, object param2)
    {
        for (int i = 0; i < _TutorialList.Count; ++i)
        {
            if (_TutorialList[i].IsCompleted())
            {
                continue;
            }

            // 비활성화 서브 튜토리얼도 TASKDONE 을 받아서 활성화 상황이 되어야 하기도 한다.
            // 즉, 부모만 활성화 상황이면 되는 값.
            _TutorialList[i].TutorialTaskDone(taskID, instigator, param1, param2);
        }
    }

    public void TutorialTaskDone(int taskID)
    {
        TutorialTaskDone(taskID, null, null, null);
    }

    public void TutorialTaskDone(int taskID, GameObject instigator)
    {
        TutorialTaskDone(taskID, instigator, null, null);
    }

    #endregion

    /// <summary>
    /// 튜토리얼 완료 알림을 보류하여 업데이트 타이밍 시점을 유지하기 위해
    /// 일단 Pending Queue 로 넣어둔다.
    /// </summary>
    public void TutorialCompleted(ZBTutorialBase tutorial)
    {
        _PendingCompletedTutorialQ.Enqueue(tutorial.TutorialID);
    }

    /// <summary>
    /// 보류중인 완료된 튜토리얼 알림
    /// </summary>
    void NotifyPendingCompletedTutorials()
    {
        while (_PendingCompletedTutorialQ.Count > 0) 
        {
            int tutorialID = _PendingCompletedTutorialQ.Dequeue();

            // 하위 튜토리얼이 끝났으니 상위 튜토리얼에게 끝났음을 알려준다
            TutorialTaskDone(ZBTTID.TUTORIAL_COMPLETE, null, tutorialID, null);
        }
    }

    #region Check

    /// <summary>
    /// ID로 튜토리얼 검색
    /// </summary>
    ZBTutorial FindTutorialByID(int tid)
    {
        return _TutorialList.Find(delegate(ZBTutorial t) { return (t.TutorialID == tid); });
    }

    /// <summary>
    /// 해당 튜토리얼이 활성화 되었는지 체크
    /// </summary>
    public bool IsTutorialActive(int tid)
    {
        ZBTutorial tutorial = FindTutorialByID(tid);
        if (tutorial == null)
        {
            return false;
        }

        return tutorial.IsActive();
    }

    /// <summary>
    /// 튜토리얼 중 하나라도 활성화 되었는지 체크
    /// </summary>
    public bool IsAnyTutorialActive(int[] tids)
    {
        for (int i = 0; i < tids.Length; ++i)
        {
            if (IsTutorialActive(tids[i]))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 해당 튜토리얼이 완료되었는지 체크
    /// </summary>
    public bool IsTutorialCompleted(int tid)
    {
        ZBTutorial tutorial = FindTutorialByID(tid);
        if (tutorial == null)
        {
            return true; // 실행되지 않은 튜토리얼은 이미 완료되었다고 보아도 무방하다
        }

        return tutorial.IsCompleted();
    }

    #endregion

    /// <summary>
    /// 해당 튜토리얼 ID를 Reset
    /// </summary>
    public void ResetTutorial(int tid)
    {
        ZBTutorial tutorial = FindTutorialByID(tid);
        if (tutorial == null)
        {
            return;
        }

        tutorial.Reset();
    }
    
    /// <summary>
    /// 해당 튜토리얼 인덱스를 완료로 표시
    /// </summary>
    public void MarkTutorialDone(int tindex)
    {
        if (tindex < 0 || tindex >= _TutorialStatus.Length)
        {
            return;
        }

        if (_TutorialStatus[tindex] == '1')
        {
            return;
        }

        _TutorialStatus[tindex] = '1';

        ZBSingletonObj<ZBServerManager>.Instance.SendSetDoneTutorial(tindex);
    }

    /// <summary>
    /// 튜토리얼 생성
    /// </summary>
    public ZBTutorial NewTutorial(int tindex, int tid)
    {
        ZBTutorial tutorial = _TutorialFactory.NewTutorial(tid) as ZBTutorial;
        if (tutorial == null)
        {
            return null;
        }

        tutorial.Init(tindex);

        return tutorial;
    }

    /// <summary>
    /// 서브 튜토리얼 생성
    /// </summary>
    public ZBSubTutorial NewSubTutorial(int tid, ZBTutorial parent)
    {
        ZBSubTutorial tutorial = _TutorialFactory.NewTutorial(tid) as ZBSubTutorial;
        if (tutorial == null)
        {
            return null;
        }

        tutorial.Init(parent);

        return tutorial;
    }

    /// <summary>
    /// Adds a tutorial only if its index is in range, not already done, and its ID creates a
    /// ZBTutorial. If the status string is too short, the tutorial is skipped rather than started.
    /// </summary>
    void ConditionalAddTutorial(int tindex, int tid)
    {
        if (tindex < 0 || tindex >= _TutorialStatus.Length)
        {
            return;
        }

        if (_TutorialStatus[tindex] == '1')
        {
            return;
        }

        ZBTutorial tutorial = NewTutorial(tindex,tid);
        if (tutorial == null)
        {
            return;
        }

        _TutorialList.Add(tutorial);
    }

    /// <summary>
    /// 튜토리얼 사용이력 캐쉬 및 START
    /// </summary>
    public void SetupTutorials(string tutorialStatusStr)
    {
        _TutorialStatus = tutorialStatusStr.ToCharArray();

        _TutorialList.Clear();

        ConditionalAddTutorial(1, 1001);
        ConditionalAddTutorial(2, 1002);
        ConditionalAddTutorial(99, 1099);
        ConditionalAddTutorial(3, 1003);
        ConditionalAddTutorial(4, 1004);
        ConditionalAddTutorial(5, 1005);
        ConditionalAddTutorial(6, 1006);
        ConditionalAddTutorial(7, 1007);
    }
}
