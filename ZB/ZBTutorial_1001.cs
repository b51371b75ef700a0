/*
 * Top-level tutorial that lists its sub-tutorials by ID, computed as TID * 1000 + n. It adds
 * 1001001 to 1001004, then 1001007 to 1001013 from the loop, eleven in all, and leaves out 1001005
 * and 1001006.
 */
using UnityEngine;

public class ZBTutorial_1001 : ZBTutorial 
{
    public override int TutorialID { get { return TID; } }
    public const int TID = 1001;

    public override void Init(int tindex)
    {
        base.Init(tindex);

        _bDoneIfActive = false;

        SetupSubTutorials();
    }

	private void SetupSubTutorials()
    {
        AddSubTutorial(TID * 1000 + 1);
        AddSubTutorial(TID * 1000 + 2);
        AddSubTutorial(TID * 1000 + 3);
        AddSubTutorial(TID * 1000 + 4);

        for (int i = TID * 1000 + 7; i <= TID * 1000 + 13; ++i)
        {
            AddSubTutorial(i);
        }
    }
}
