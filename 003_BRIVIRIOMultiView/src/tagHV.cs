/*
 * Holds a mutable pair of horizontal and vertical integers. Clear resets them to 1920 by 1080, not
 * to zero.
 */
namespace BRIVIRIO.MultiView
{
    public class tagHV
    {
        public int H { get; set; }
        public int V { get; set; }

        public void Clear()
        {
            H = 1920;
            V = 1080;
        }

        public void pSet(int pH, int pV)
        {
            H = pH;
            V = pV;
        }
    }
}
