/*
 * Kill counter variant that adds nothing to the ZBUIGmKillCountGrp behaviour.
 */
using UnityEngine;

public class ZBUIGmKillCountGrp_Nor : ZBUIGmKillCountGrp
{
}
