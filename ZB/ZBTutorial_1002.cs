/*
 * Defines parent tutorial 1002, which registers its sixteen sub-tutorials by ID in the order
 * listed.
 */
using UnityEngine;


public class ZBTutorial_1002: ZBTutorial
{
	public const int TID = 1002;
	public override int TutorialID { get { return TID; } }

	public override void Init(int tindex)
	{
		base.Init(tindex);
		_bDoneIfActive = false;

		SetupSubTutorials();
	}

	void SetupSubTutorials()
	{
		AddSubTutorial(1002001);
		AddSubTutorial(1002002);
		// 10020021 is an eight-digit ID placed between 1002002 and 1002003; step 1002003 waits on
		// this exact value.
		AddSubTutorial(10020021);
		AddSubTutorial(1002003);
		AddSubTutorial(1002004);
		AddSubTutorial(1002005);
		AddSubTutorial(1002006);
		AddSubTutorial(1002007);

		AddSubTutorial(1002008);
		AddSubTutorial(1002009);
		AddSubTutorial(1002010);
		AddSubTutorial(1002011);
		AddSubTutorial(1002012);
		AddSubTutorial(1002013);
		AddSubTutorial(1002014);
		AddSubTutorial(1002015);
	}
}
