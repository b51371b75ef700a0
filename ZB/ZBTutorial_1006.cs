/*
 * Parent tutorial 1006. It registers ten sub-steps, 1006001 through 1006009, plus 10060041 placed
 * between 1006004 and 1006005. The subs chain themselves through TUTORIAL_COMPLETE events.
 */
using UnityEngine;


//
// Subs Management
//

public class ZBTutorial_1006 : ZBTutorial			// [튜토리얼] 결성
{
    public const int TID = 1006;


    // Inherited

    public override int TutorialID { get { return TID; } }


    public override void Init(int tindex)
    {
        // base.Init runs before the subs are added.
        base.Init(tindex);
        SetupSubTutorials(); // Subs
    }


    void SetupSubTutorials()
    {
        AddSubTutorial(1006001);
        AddSubTutorial(1006002);
        AddSubTutorial(1006003);
        AddSubTutorial(1006004);
        // 10060041 is registered after 1006004 and before 1006005.
        AddSubTutorial(10060041);
        AddSubTutorial(1006005);
        AddSubTutorial(1006006);
        AddSubTutorial(1006007);
        AddSubTutorial(1006008);
        AddSubTutorial(1006009);
    }
}
