/*
 * Kill counter variant that adds no behaviour to ZBUIGmKillCountGrp.
 */
using UnityEngine;

public class ZBUIGmKillCountGrp_Final : ZBUIGmKillCountGrp
{
}
