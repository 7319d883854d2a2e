/*
 * Holds the horizontal and vertical dots per inch and converts a length in millimetres into a
 * Pixel dot count.
 */
namespace BRIVIRIO
{
    public class DPI
    {
        public double Horizontal { get; private set; }
        public double Vertical { get; private set; }

        /// <summary>
        /// This is the number of millimetres in one inch; dividing by it turns millimetres into
        /// inches.
        /// </summary>
        private readonly double InchPerMiliMeter = 25.4;

        public DPI(double horizontal, double vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        /// <summary>
        /// Each axis uses dots = DPI × mm / 25.4, so 96 DPI and 25.4 mm give 96 dots. The result is
        /// a double and is not rounded.
        /// </summary>
        public Pixel ToDot(double miliMeter)
        {
            return new Pixel(
                Horizontal * miliMeter / InchPerMiliMeter,
                Vertical * miliMeter / InchPerMiliMeter);
        }

        public static DPI Empty
        {
            get
            {
                return new DPI(0, 0);
            }
        }
    }
}
