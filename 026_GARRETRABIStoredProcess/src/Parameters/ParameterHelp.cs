/*
 * Converts between the Types enum and its display names in both directions, and lists those names.
 * Lookup by name ignores case through a lazily built table, so each name produced by
 * TypeEnumToTypeString maps back to its type. "<Undefined>" and any unknown name map to
 * Types.Undefined.
 */
using System;

using GARRETRA.BI.StoredProcess.SupportClasses;

namespace GARRETRA.BI.StoredProcess.Parameters
{
	public class ParameterHelp
	{
		static public string TypeEnumToTypeString(Types t){
			switch (t){
				case Types.Boolean:        return "Boolean";
				case Types.Color:          return "Color";
				case Types.Date:           return "Date";
				case Types.Filename:       return "File Name";
				case Types.Float:          return "Float";
				case Types.GenericString:  return "GenericString";
				case Types.Integer:        return "Integer";
				case Types.MultiLineText:  return "Multi-line Text";
				case Types.String:         return "String";
				// Undefined, and any value outside the listed cases, share this label.
				default:                   return "<Undefined>";
			}
		}

		static System.Collections.Hashtable s_types = null;
		static public Types TypeStringToTypeEnum(string s){
			if (s_types==null){
				s_types = new System.Collections.Hashtable(20,(float).5);
				s_types.Add("boolean",		0);
				s_types.Add("color",		1);
				s_types.Add("date",			2);
				s_types.Add("file name",	3);
				s_types.Add("float",		4);
				s_types.Add("genericstring",5);
				s_types.Add("integer",		6);
				s_types.Add("multi-line text",7);
				s_types.Add("string",		8);
			}
			// Lowercasing uses the current culture; for example, "File Name" becomes "file name",
			// which is key 3 and gives Types.Filename. A missing key returns null from the
			// Hashtable and falls through to the default.
			string x = s.ToLower();
			switch(s_types[x]){
				case 0: return Types.Boolean;
				case 1: return Types.Color;
				case 2: return Types.Date;
				case 3: return Types.Filename;
				case 4: return Types.Float;
				case 5: return Types.GenericString;
				case 6: return Types.Integer;
				case 7: return Types.MultiLineText;
				case 8: return Types.String;
				default:return Types.Undefined;
			}
		}

		static public System.String[] ValidTypeNames(){
			// The names are in the same order as the table keys, and a new array is returned on
			// each call.
			string[] s = {"Boolean","Color","Date","File Name","Float","GenericString","Integer","Multi-line Text","String"};
			return (s);
		}
	}
}
