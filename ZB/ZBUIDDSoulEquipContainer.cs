/*
 * Subclass of UIDragDropContainer that adds no members of its own.
 */
using UnityEngine;

public class ZBUIDDSoulEquipContainer : UIDragDropContainer
{
}
