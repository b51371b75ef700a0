/*
 * Kill counter variant that also plays a particle effect each time a count is shown.
 */
using UnityEngine;

public class ZBUIGmKillCountGrp_Spe : ZBUIGmKillCountGrp
{
    [SerializeField]
    private ParticleSystem _PS;

    public override void ShowCount(int count)
    {
        base.ShowCount(count);

        _PS.Play();
    }
}
