/*
 * A drag-drop container type that adds nothing to its base.
 */
using UnityEngine;

public class ZBUIDragDropSoulContainer : UIDragDropContainer
{
}
