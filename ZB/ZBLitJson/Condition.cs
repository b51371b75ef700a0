/*
 * Five internal states: in an array, in an object, property, or value.
 */
namespace ZBLitJson
{
	internal enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value
	}
}
