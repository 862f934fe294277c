/*
 * Wraps an array's enumerator and counts successful moves, so IsEnd can tell when Current is the
 * array's last element.
 */
using System.Collections;

namespace S57Lib.Object
{
    public class ArrayIEnumerator : IEnumerator
    {
        readonly IEnumerator i;
        readonly int length;
        int pos = -1;

        public ArrayIEnumerator(Array array)
        {
            i = array.GetEnumerator();
            length = array.Length;
        }

        public object Current => i.Current;

        public bool MoveNext()
        {
            bool res = i.MoveNext();
            if (res) pos++;
            return res;
        }

        public void Reset()
        {
            i.Reset();
            pos = -1;
        }

        /// <summary>
        /// With a length of 3, this is true once pos reaches 2; for an empty array it is true at
        /// once, since pos starts at -1.
        /// </summary>
        public bool IsEnd => pos == length - 1;
    }
}
