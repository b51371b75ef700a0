/*
 * Declares a dialog type that adds no members to its ZBUIDlg base.
 */
using UnityEngine;

public class ZBUIDlgResult : ZBUIDlg
{

}
