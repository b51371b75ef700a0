/*
 * Derives a partial class from ZBStringTable_Base, adding only a constructor.
 */
using UnityEngine;

public partial class ZBStringTable_Kor : ZBStringTable_Base {
	/// <summary>
	/// The body is empty, so construction only runs the base's parameterless constructor.
	/// </summary>
	public ZBStringTable_Kor() {
	}
}
