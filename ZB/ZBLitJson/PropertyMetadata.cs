/*
 * Holds a reflected member, whether it is a field, and its type.
 */
using System;
using System.Reflection;

namespace ZBLitJson
{
	internal struct PropertyMetadata
	{
		public MemberInfo Info;
		public Boolean    IsField;
		public Type       Type;
	}
}
