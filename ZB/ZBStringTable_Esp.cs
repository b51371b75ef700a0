/*
 * Declares a ZBStringTable_Base subclass whose shown constructor adds no work beyond the base
 * constructor.
 */
using UnityEngine;

public partial class ZBStringTable_Esp : ZBStringTable_Base {
	public ZBStringTable_Esp ()  {		}
}
