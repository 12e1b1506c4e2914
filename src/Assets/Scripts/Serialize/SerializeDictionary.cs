/*
 * Lets Unity save a Dictionary, which its serializer cannot store directly. Before serialization
 * the pairs are copied into two parallel lists. After deserialization the dictionary is rebuilt
 * from those lists, pairing each key with the value at the same index.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
{
    [SerializeField]
    private List<TKey> keys = new List<TKey>();

    [SerializeField]
    private List<TValue> values = new List<TValue>();

    public void OnBeforeSerialize()
    {
        keys.Clear();
        values.Clear();

        foreach (KeyValuePair<TKey, TValue> pair in this)
        {
            keys.Add(pair.Key);
            values.Add(pair.Value);
        }
    }

    public void OnAfterDeserialize()
    {
        Clear();

        // Keys and values only line up if both types serialized, so a count mismatch throws rather
        // than building wrong pairs; a duplicate key makes Add throw as well.
        if (keys.Count != values.Count)
            throw new System.Exception($"There are {keys.Count} keys and {values.Count} values after deserialization. Make sure that both key and value types are serializable.");

        for (int i = 0; i < keys.Count; i++)
            Add(keys[i], values[i]);
    }
}
