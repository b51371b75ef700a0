/*
 * A container type that marks valid drop areas for power slots.
 */
using UnityEngine;

public class ZBUIDragDropSoulPowContainer : UIDragDropContainer
{
  
}
