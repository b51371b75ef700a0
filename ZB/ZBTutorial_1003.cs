/*
 * Parent tutorial 1003 registers its nine sub-tutorials on Init. It also holds ChosenZombieIndex,
 * which the server-response step 1003001 writes and the gold-choice step 1003004 reads.
 */
using UnityEngine;

//------------------------------------------------------------------------------------------
// 제일 초기 튜토리얼
public class ZBTutorial_1003 : ZBTutorial
{
	public const int TID = 1003;

	public ZBTutorial_1003()
		: base()
	{
	}

	/// <summary>
	/// Stays 0 until 1003001 stores a positive server reward here.
	/// </summary>
	public int ChosenZombieIndex { get; set; }


	// override
	public override int TutorialID
	{
		get { return TID; }
	}

	// override
	public override void Init(int tindex)
	{
		base.Init(tindex);
		// Runs after base.Init. Each registered step activates when the one listed before it
		// completes, from 1003001 through 1003006.
		SetupSubTutorials();
	}

	void SetupSubTutorials()
	{
		AddSubTutorial(1003001);
		AddSubTutorial(10030011);
		AddSubTutorial(1003002);
		AddSubTutorial(10030021);
		AddSubTutorial(1003003);
		AddSubTutorial(1003004);
		AddSubTutorial(10030041);
		AddSubTutorial(1003005);
		AddSubTutorial(1003006);
	}
}
