/*
 * Maps a 1-based channel number to its four-channel board; the decimal cast keeps the fraction so
 * Math.Ceiling rounds up, and channel 5 gives 1.25, which is board 2.
 */
using System;

namespace BRIVIRIO
{
    public static class BoadMath
    {
        public static int GetBoardNumber(int channelNumber)
        {
            return (int)Math.Ceiling((decimal)channelNumber / 4);
        }
    }
}
