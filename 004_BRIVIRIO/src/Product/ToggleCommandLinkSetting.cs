/*
 * Holds a toggle's name and the four store paths it uses for plane A, plane B, the toggle and
 * startup. ToggleCommandLinkQuery and ToggleCommandLinkUpdater both take their plane A and B paths
 * from this object, so both address the same store locations.
 */
namespace BRIVIRIO.Product
{
    public class ToggleCommandLinkSetting
    {
        #region Public Properties

        public string Name { get; private set; }
        public string PlaneAPath { get; private set; }
        public string PlaneBPath { get; private set; }
        public string TogglePath { get; private set; }
        public string StartupPath { get; private set; }

        #endregion

        #region Construction

        public ToggleCommandLinkSetting(string name, string planeAPath, string planeBPath, string togglePath, string startupPath)
        {
            this.Name = name;
            this.PlaneAPath = planeAPath;
            this.PlaneBPath = planeBPath;
            this.TogglePath = togglePath;
            this.StartupPath = startupPath;
        }

        #endregion
    }
}
