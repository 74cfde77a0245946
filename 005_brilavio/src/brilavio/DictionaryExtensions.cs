using System.Collections.Generic;
using System.Linq;

namespace brilavio
{
    /// <summary>
    /// Lookups on the value tables that fill the combo boxes: GetKey finds the key of a shown
    /// text, GetValue the text of a key. With useDefault a missing entry gives the type's default
    /// (0, null) instead of throwing KeyNotFoundException.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static TKey GetKey<TKey, TValue>(this Dictionary<TKey, TValue> dict, TValue value, bool useDefault = false)
        {
            foreach (var pair in dict.Where(x => EqualityComparer<TValue>.Default.Equals(x.Value, value)))
                return pair.Key;
            if (useDefault)
                return default(TKey);
            throw new KeyNotFoundException(string.Format("'{0}'", value));
        }

        public static TValue GetValue<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, bool useDefault = false)
        {
            TValue value;
            if (dict.TryGetValue(key, out value))
                return value;
            if (useDefault)
                return default(TValue);
            throw new KeyNotFoundException(string.Format("'{0}'", key));
        }
    }
}
