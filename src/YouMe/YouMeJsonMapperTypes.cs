/*
 * Helper types for LitJson mapping: a condition list, per-member metadata recording the member,
 * whether it is a field and its type, and exporter, importer and wrapper-factory delegates.
 */
using System;
using System.Reflection;
using LitJson;

namespace YouMe
{
	internal enum Condition
	{
		InArray,
		InObject,
		NotAProperty,
		Property,
		Value,
	}

	internal struct PropertyMetadata
	{
		public MemberInfo Info;
		public bool IsField;
		public Type Type;
	}

	/// <summary>
	/// Internal delegates work on object; the public generic ones are typed.
	/// </summary>
	internal delegate void ExporterFunc(object obj, JsonWriter writer);

	public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

	internal delegate object ImporterFunc(object input);

	public delegate TValue ImporterFunc<TJson, TValue>(TJson input);

	public delegate IJsonWrapper WrapperFactory();
}
