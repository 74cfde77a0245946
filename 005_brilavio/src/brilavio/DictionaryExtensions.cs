using System.Collections.Generic;
using System.Linq;

namespace brilavio
{
    /// <summary>
    /// Lookups on the value tables that fill the combo boxes: GetKey finds the key of a shown
    /// text, GetValue the text of a key. A missing entry gives the type's default (0, null): the
    /// pages look up values while their combo boxes are still empty and no caller catches a throw.
    /// </summary>
    public static class DictionaryExtensions
    {
        public static TKey GetKey<TKey, TValue>(this Dictionary<TKey, TValue> dict, TValue value, bool useDefault = false)
        {
            foreach (var pair in dict.Where(x => EqualityComparer<TValue>.Default.Equals(x.Value, value)))
                return pair.Key;
            return default(TKey);
        }

        public static TValue GetValue<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, bool useDefault = false)
        {
            TValue value;
            if (key != null && dict.TryGetValue(key, out value))
                return value;
            return default(TValue);
        }
    }
}
