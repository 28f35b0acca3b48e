using System.Collections.Generic;

namespace VCPLibrary
{
    /// <summary>
    /// A dictionary that can also be read from a value back to its key.
    /// </summary>
    public class BiDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public TKey GetKey(TValue value)
        {
            foreach (KeyValuePair<TKey, TValue> pair in this)
            {
                if (EqualityComparer<TValue>.Default.Equals(pair.Value, value))
                    return pair.Key;
            }
            throw new KeyNotFoundException();
        }
    }
}
