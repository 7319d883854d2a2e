/*
 * Answers video-wall queries for one unit: each getter builds a menu path from the unit's ID,
 * reads the value stored at that path in the unit's entry of the shared multi-unit object, and
 * casts it to its own type. Position and size come from the video-wall menu; resolution comes from
 * the output timing menu.
 */
namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Reads a LANLAREL unit's picture position and size from its video-wall menu and its output
    /// resolution from output 1.
    /// </summary>
    public class LANLARELSeriesVideoWallMenuQueryService : IVideoWallMenuQueryService
    {
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        public LANLARELSeriesVideoWallMenuQueryService(LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            this.LANLARELSeriesObject = lanlarelSeriesObject;
        }

        public VideoPosition GetVideoHVPosition(MultiDisplayUnitID unitID)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unitID.ID, ProductModelMenu.VideoWall.ToID(), VideoWallMenu.VideoPosition.ToID());
            return (VideoPosition)GetValue(unitID, path);
        }

        public VideoSize GetVideoHVSize(MultiDisplayUnitID unitID)
        {
            var path = BRIVIRIOAsidePath.CreatePath(unitID.ID, ProductModelMenu.VideoWall.ToID(), VideoWallMenu.VideoSize.ToID());
            return (VideoSize)GetValue(unitID, path);
        }

        public FDXResolution GetOutputResolution(MultiDisplayUnitID unitID)
        {
            // Only output 1 is read, so the resolution of any other output is never consulted
            // here.
            var path = OutputTimingMenu.OutputResolution.ToPath(unitID.ID, 1);
            return (FDXResolution)GetValue(unitID, path);
        }

        /// <summary>
        /// Shared by all three getters; a stored value of another type fails at the caller's cast.
        /// </summary>
        private object GetValue(MultiDisplayUnitID unitID, string path)
        {
            return this.LANLARELSeriesObject.ProductModelUnits[unitID.ID].GetValue(path);
        }
    }
}
