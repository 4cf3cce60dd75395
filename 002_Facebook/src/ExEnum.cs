/*
 * StringValue attaches a string to enum members, and ExEnum reads those strings by reflection. It
 * can map a member to its string, list every string a type defines, map a string back to its
 * member, list all values as a typed array and count the names. Members without the attribute are
 * skipped in the listings.
 */
using System;
using System.Collections;

public class StringValue : System.Attribute {
	private string _value;
	
	public StringValue(string value) {
		_value = value;
	}
	
	public string Value {
		get {
			return _value;
		}
	}
}

public static class ExEnum {
	/// <summary>
	/// Enum 값에 정의된 StringValue Attribute의 값을 리턴
	/// </summary>
	public static string GetStringValue( this Enum value ) {
		string output = null;
		Type type = value.GetType();
		// Looks up the member field by the value's name.
		System.Reflection.FieldInfo fi = type.GetField(value.ToString());
		StringValue[] attrs = fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];
		// Returns null when the member has no StringValue.
		if (attrs.Length > 0)
			output = attrs[0].Value;
		
		return output;
	}
	
	/// <summary>
	/// StringValue Attribute가 정의된 Enum의 목록을 string 배열로 리턴
	/// </summary>
	public static string[] GetStringValues(Type type) {
		ArrayList values = new ArrayList();
		// On an enum, the public fields are the members plus the value__ field, which carries no
		// attribute and is skipped.
		foreach (System.Reflection.FieldInfo fi in type.GetFields()) {
			StringValue[] attrs = fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];
			if (attrs.Length > 0)
				values.Add(attrs[0].Value);
		}
		
		return (string[])values.ToArray(typeof(string));
	}
	
	/// <summary>
	/// Enum의 목록을 배열로 가져온다.
	/// </summary>
	public static T[] GetEnumValues<T>() {	
		ArrayList values = new ArrayList();
		Type type = typeof(T);
		// Enum.GetNames includes alias names, so a value with two names appears twice.
		foreach (string item in Enum.GetNames(type)) {
			T val = (T)Enum.Parse(type, item);
			values.Add(val);
		}
		
		// ToArray(type) builds a real T[] so the cast succeeds.
		return (T[])values.ToArray(type);
	}
	
	/// <summary>
	/// 특정 StringValue Value에 해당하는 Enum 값을 리턴한다.
	/// </summary>
	public static T GetEnumValue<T>(string stringValue) {
		// Stays default(T), the enum's zero value, when no member's string matches.
		T enumValue = default(T);
		
		string tempvalue = null;

		Type type = typeof(T);
		foreach (System.Reflection.FieldInfo fi in type.GetFields()) {
			StringValue[] attrs = fi.GetCustomAttributes(typeof(StringValue), false) as StringValue[];
			if (attrs.Length > 0)
				tempvalue = attrs[0].Value;
			
			// string.Compare is case-sensitive, so "Gold" will not match "gold"; the first
			// matching member wins.
			if (string.Compare(tempvalue, stringValue) == 0) {
				enumValue = (T)Enum.Parse(type, fi.Name);
				break;
			}
		}
		return enumValue;
	}
	
	public static int GetEnumCount( Type type ) {
		// Counts names, not distinct values, so aliases each add one.
		return Enum.GetNames (type).Length;
	}
}
