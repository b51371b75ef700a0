/*
 * Delegates that write a value to a LitJson JsonWriter, untyped or typed.
 */
using LitJson;

namespace ZBLitJson
{
	internal delegate void ExporterFunc(object obj, JsonWriter writer);
	public delegate void ExporterFunc<T>(T obj, JsonWriter writer);
}
