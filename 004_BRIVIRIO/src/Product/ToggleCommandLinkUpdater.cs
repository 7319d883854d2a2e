/*
 * Writes plane A or plane B command links by dispatching them to the store paths named in a
 * ToggleCommandLinkSetting. ToggleCommandLinkQuery reads from the same paths.
 */
using BRIVIRIOFlux;

namespace BRIVIRIO.Product
{
    public class ToggleCommandLinkUpdater
    {
        #region Private Properties

        private ToggleCommandLinkSetting Settings { get; set; }
        private Dispatcher Dispatcher { get; set; }

        #endregion

        #region Construction

        public ToggleCommandLinkUpdater(Dispatcher dispatcher, ToggleCommandLinkSetting settings)
        {
            this.Settings = settings;
            this.Dispatcher = dispatcher;
        }

        #endregion

        #region Public Methods

        public void UpdatePlaneA(CommandLink planeA)
        {
            // Each update wraps the path and the link in a new APIData and dispatches it at once.
            // A null link is passed through unchanged.
            var data = new APIData(Settings.PlaneAPath, planeA);
            Dispatcher.Dispatch(data);
        }

        public void UpdatePlaneB(CommandLink planeB)
        {
            var data = new APIData(Settings.PlaneBPath, planeB);
            Dispatcher.Dispatch(data);
        }

        #endregion
    }
}
