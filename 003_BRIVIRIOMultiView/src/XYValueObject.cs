namespace BRIVIRIO.MultiView
{
    /// <summary>
    /// A pair of whole pixel values (a point or a size, or an amount moved).
    /// </summary>
    public class XYValueObject
    {
        public int X { get; private set; }
        public int Y { get; private set; }

        public XYValueObject(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
