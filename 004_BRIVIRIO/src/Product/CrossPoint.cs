/*
 * Pairs an output channel with the input channel routed to it, and supplies a default value and a
 * type check.
 */
namespace BRIVIRIO.Product
{
    public class CrossPoint
    {
        #region Public Properties

        public int OutputChannel { get; private set; }
        public int InputChannel { get; private set; }

        #endregion

        #region Construction

        public CrossPoint(int outputChannel, int inputChannel)
        {
            OutputChannel = outputChannel;
            InputChannel = inputChannel;
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// The default routes input 0 to the given output, so output 3 gives CrossPoint(3, 0).
        /// </summary>
        public static CrossPoint GetDefaultValue(int outputChannel)
        {
            return new CrossPoint(outputChannel, 0);
        }

        /// <summary>
        /// Accepts any CrossPoint whatever its channel numbers. Null and other types fail.
        /// </summary>
        public static bool IsValidValue(object value)
        {
            if (!(value is CrossPoint))
                return false;

            var valueToBeTested = (CrossPoint)value;

            return true;
        }

        #endregion
    }
}
