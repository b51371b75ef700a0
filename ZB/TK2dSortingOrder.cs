/// <summary>
/// Sorting orders of the battle's 2D Toolkit sprites. Items lie on the world objects' order (10),
/// beside characters and map objects.
/// </summary>
public enum TK2dSortingOrder
{
	Sort_Item = 10,
}
