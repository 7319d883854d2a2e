/*
 * Builds a path for a display unit from three parts: the unit's ID, the ID of the Display product
 * menu and the ID of the analog UC video wall menu.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class APIDataPath
    {
        private ProductMode ProductMode { get; set; }

        public string CreatePath(string pathKey, MultiDisplayUnitID multiDisplayUnitID, params object[] parameters)
        {
            return BRIVIRIOAsidePath.CreatePath(new[]
            {
                multiDisplayUnitID.ID,
                ProductModelMenu.Display.ToID(),
                VideoWallMenu.Analog_UC.ToID()
            });
        }
    }
}
