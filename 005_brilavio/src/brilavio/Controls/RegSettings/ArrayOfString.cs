/*
 * Serializable wrapper that holds one string in its public value field.
 */
using System;

namespace brilavio.Controls.RegSettings
{
    [Serializable]
    public class ArrayOfString
    {
        public string value;
    }
}
