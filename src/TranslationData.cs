/*
 * Protobuf map of translation keys to strings, looked up without throwing on a missing key.
 */
using System.Collections.Generic;
using ProtoBuf;

[ProtoContract]
public class TranslationData {
	[ProtoMember(1)]
    public Dictionary<string, string> translation_items;

	public string GetKeyValue(string key)
	{
		if (translation_items.ContainsKey(key))
		{
			return translation_items[key];	
		}
		else
		{
			// Example: a missing key abc yields the text Can't find key 'abc'.
			return "Can't find key '" + key + "'";
		}
	}
}
