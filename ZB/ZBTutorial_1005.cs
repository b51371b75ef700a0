/*
 * Parent tutorial 1005. It registers nine sub-steps, 1005001 through 1005009. The subs hand off to
 * one another through TUTORIAL_COMPLETE events that name the step before them.
 */
using UnityEngine;


//
// Active Tutorials
//

///
/// Data
///     1004007     Done Order Zombie Tutorial Complete
///

public class ZBTutorial_1005 : ZBTutorial			// [튜토리얼] DNA 장착
{
    public const int TID = 1005;


    // Inherited

    public override int TutorialID { get { return TID; } }

    public override void Init(int tindex)
    {
        // base.Init runs before the subs are added, so they are registered on an initialised
        // parent.
        base.Init(tindex);
        SetupSubTutorials(); // Subs
    }


    void SetupSubTutorials()
    {
        // Steps are added in ascending ID order, the same order in which each sub waits for its
        // predecessor.
        AddSubTutorial(1005001);
        AddSubTutorial(1005002);
        AddSubTutorial(1005003);
        AddSubTutorial(1005004);
        AddSubTutorial(1005005);
        AddSubTutorial(1005006);
        AddSubTutorial(1005007);
        AddSubTutorial(1005008);
        AddSubTutorial(1005009);
    }
}
