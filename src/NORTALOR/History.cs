/*
 * A list with a fixed capacity keeps its newest item at index 0. Push inserts at the front and
 * drops the oldest item once the list is full. Pop returns the front item and shifts the rest
 * forward, filling the last slot with default instead of shrinking the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORTALOR
{
    public class History<T> :  List<T>
    {
        readonly int Size;

        public History(int in_Size) : base(in_Size)
        {
            Size = in_Size;
        }

        public void push(T in_Input)
        {
            if (this.Count < Size)
                this.Insert(0, in_Input);
            else
            {
                // Pop the last one.
                this.RemoveAt(Size - 1);
                // then insert.
                this.Insert(0, in_Input);
            }
        }

        public T Pop()
        {
            T returnObj = this[0];

            for (int i = 0; i < Count - 1; i++)
            {
                this[i] = this[i + 1];
            }
            // Count is unchanged: popping [a, b, c] returns a and leaves [b, c, default]. On an
            // empty list, this[0] throws.
            this[Count - 1] = default(T);

            return returnObj;
        }
    }
}
