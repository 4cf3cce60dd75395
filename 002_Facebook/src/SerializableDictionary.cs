/*
 * Lets Unity serialize a generic dictionary. Before serialization it copies the pairs into two
 * parallel lists, and after deserialization it rebuilds the dictionary from them, with index i in
 * both lists forming one entry.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver {

	[SerializeField]
	List<TKey> keys = new List<TKey>();

	[SerializeField]
	List<TValue> values = new List<TValue>();

	public void OnBeforeSerialize() {
		keys.Clear();
		values.Clear();
		foreach (KeyValuePair<TKey, TValue> pair in this) {
			keys.Add(pair.Key);
			values.Add(pair.Value);
		}
	}

	public void OnAfterDeserialize() {

		this.Clear();
		// Counts that differ mean one side did not serialize; duplicate keys would also make Add
		// throw.
		if (keys.Count != values.Count) throw new System.Exception(string.Format("there are {0} keys and {1} values after deserialization. Make sure that both key and value types are serializable.", keys.Count, values.Count));
		for (int i = 0; i < keys.Count; i++)
		{
			this.Add(keys[i], values[i]);
		}
	}
}
