/*
 * Internal contract exposing one parameterless method to refresh a display.
 */
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    internal interface IUpdatableDisplay
    {
        void UpdateDisplay();
    }
}
