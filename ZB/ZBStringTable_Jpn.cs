/*
 * One part of a partial class extending ZBStringTable_Base; this part adds only an empty
 * constructor.
 */
using UnityEngine;

public partial class ZBStringTable_Jpn : ZBStringTable_Base
{
	public ZBStringTable_Jpn()
	{
	}
}
