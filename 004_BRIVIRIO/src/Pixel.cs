namespace BRIVIRIO
{
    public class Pixel
    {
        public double Horizontal { get; private set; }
        public double Vertical { get; private set; }

        public Pixel(double horizontal, double vertical)
        {
            Horizontal = horizontal;
            Vertical = vertical;
        }

        /// <summary>
        /// Returns a new zero Pixel on each access.
        /// </summary>
        public static Pixel Empty
        {
            get
            {
                return new Pixel(0, 0);
            }
        }
    }
}
