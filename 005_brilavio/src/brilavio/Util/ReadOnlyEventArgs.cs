/*
 * Event arguments carrying one value that only the constructor sets.
 */
using System;

namespace brilavio.Util
{
    public class ReadOnlyEventArgs<T> : EventArgs
    {

        public T Parameter { get; private set; }
        public ReadOnlyEventArgs(T input)
        {
            Parameter = input;
        }
    }
}
