/*
 * Holds a rectangle with 64-bit left, top, width and height, set by the constructor. The setters
 * are private, so afterwards only Clear can change the values, zeroing all four.
 */
using System;

namespace BRIVIRIO.MultiView
{
    public class tagRect
    {
        public Int64 Top { get; private set; }
        public Int64 Left { get; private set; }
        public Int64 Height { get; private set; }
        public Int64 Width { get; private set; }

        public void Clear()
        {
            Top = 0;
            Left = 0;
            Height = 0;
            Width = 0;
        }

        public tagRect(Int64 left, Int64 top, Int64 width, Int64 height)
        {
            Left = left;
            Top = top;
            Width = width;
            Height = height;
        }
    }
}
