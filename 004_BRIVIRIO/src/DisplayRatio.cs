/*
 * Splits a screen's diagonal size into a width and a height, using the screen's aspect ratio.
 */
using System;

namespace BRIVIRIO
{
    public class DisplayRatio
    {
        public double Horizontal { get; private set; }
        public double Vertical { get; private set; }

        public DisplayRatio(int horizontal, int vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        /// <summary>
        /// The diagonal of the ratio itself: for 16:9 it is √(256 + 81) ≈ 18.36.
        /// </summary>
        public double Diagonal
        {
            get
            {
                var x = (double)Horizontal;
                var y = (double)Vertical;

                return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            }
        }

        /// <summary>
        /// Scales the diagonal by the horizontal share. A 55-inch 16:9 screen gives 55 / 18.36 × 16
        /// ≈ 47.9, and GetVerticalInch gives ≈ 27.0 by the same method.
        /// </summary>
        public double GetHorizontalInch(double visualSize)
        {
            return visualSize / Diagonal * Horizontal;
        }

        public double GetVerticalInch(double visualSize)
        {
            return visualSize / Diagonal * Vertical;
        }
    }
}
