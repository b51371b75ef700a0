/*
 * Delegates converting one input into a value, untyped internally or typed publicly.
 */
using System;

namespace ZBLitJson
{
	internal delegate Object ImporterFunc(Object input);
	public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
}
