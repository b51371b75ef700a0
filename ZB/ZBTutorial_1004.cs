/*
 * Parent tutorial 1004 registers its eight sub-tutorials after the base initialization with the
 * tutorial index.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
// 두 번째 튜토리얼
public class ZBTutorial_1004 : ZBTutorial
{
	public const int TID = 1004;

	public ZBTutorial_1004()
		: base()
	{
	}


	// override
	public override int TutorialID
	{
		get { return TID; }
	}

	// override
	public override void Init(int tindex)
	{
		base.Init(tindex);
		// The steps chain by TID: 1004002 waits on 1004001, 1004003 on 1004002, and 1004004 on
		// 1004003.
		SetupSubTutorials();
	}

	void SetupSubTutorials()
	{
		AddSubTutorial(1004001);
		AddSubTutorial(1004002);
		AddSubTutorial(1004003);
		AddSubTutorial(1004004);
		AddSubTutorial(1004005);
		AddSubTutorial(1004006);
		AddSubTutorial(10040061);
		AddSubTutorial(1004007);
	}
}
