/*
 * Empty class whose constructor does nothing and which holds no state.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class BezelUpdater
    {
        public BezelUpdater()
        {
        }
    }
}
