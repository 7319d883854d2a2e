/*
 * Holds a pair of doubles used as scale factors. CaliculateX and CaliculateY multiply a value by X
 * or Y and truncate the result toward zero to an int.
 */
namespace BRIVIRIO.MultiView
{
    public class XYValueObjectDouble
    {
        public double X { get; set; }
        public double Y { get; set; }

        public XYValueObjectDouble(double x, double y)
        {
            X = x;
            Y = y;
        }

        public int CaliculateX(double value)
        {
            return (int)(X * value);
        }
        public int CaliculateY(double value)
        {
            return (int)(Y * value);
        }

    }

}
