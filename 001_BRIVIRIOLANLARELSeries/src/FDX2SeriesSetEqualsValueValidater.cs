/*
 * Tells whether the value stored for one output channel of a unit equals a proposed value. It
 * builds a path from the unit name, the menu path and the channel number, then reads that path
 * from the FDX2 unit model. The unit is named either by a MultiDisplayUnitID or by a monitor ID
 * string parsed through FDX2SeriesPath. The two subclasses fix the menu path to image position or
 * to image size.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesSetEqualsValueValidater
    {
        public string MenuPath { get; private set; }
        private ProductModelUnit ProductModelUnit
        {
            get
            {
                // The cast runs again on every read and throws InvalidCastException if the
                // configurator is not an FDX2SeriesObject.
                return ((FDX2SeriesObject)(object)VideoWallConfiguratorObject).Unit;
            }
        }
        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }

        public FDX2SeriesSetEqualsValueValidater(VideoWallConfiguratorObject videoWallConfiguratorObject ,string menuPath) 
        {
            MenuPath = menuPath;
            VideoWallConfiguratorObject = videoWallConfiguratorObject;
        }

        public bool IsSetEqualsValue(MultiDisplayUnitID id, object value)
        {
            var unitName = id.ProductID();
            var pgOutCh = FDX2SeriesMultiDisplayIDExtension.IDTOutputChannelInFDX2Series(id);
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { unitName, MenuPath, (pgOutCh).ToString() });
            var pathValue = ProductModelUnit.GetValue(path);
            // Equality follows the Equals method of value's runtime type, so a null value throws
            // NullReferenceException.
            if (value.Equals(pathValue))
            {
                return true;
            }
            return false;
        }

        public bool IsSetEqualsValue(string monitorID, object value)
        {
            var unitName = FDX2SeriesPath.ExtractProductID(monitorID);
            var pgOutCh = FDX2SeriesPath.ExtractOutputChannel(monitorID);
            var path = BRIVIRIOAsidePath.CreatePath(new string[] { unitName, MenuPath, (pgOutCh).ToString() });
            var pathValue = ProductModelUnit.GetValue(path);
            if (value.Equals(pathValue))
            {
                return true;
            }
            return false;
        }
    }

    public class FDX2SeriesSetEqualsValueImagePositionValidater : FDX2SeriesSetEqualsValueValidater
    {
        /// <summary>
        /// It is static so it can be passed in the base constructor call, where instance members
        /// cannot be used yet.
        /// </summary>
        protected static string InitMenuPath { get; set; } = "OUTPUT_IMAGE,IMAGE_POSITION";

        public FDX2SeriesSetEqualsValueImagePositionValidater(VideoWallConfiguratorObject videoWallConfiguratorObject) : base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }

    public class FDX2SeriesSetEqualsValueImageSizeValidater : FDX2SeriesSetEqualsValueValidater
    {
        protected static string InitMenuPath { get; set; } = "OUTPUT_IMAGE,IMAGE_SIZE";

        public FDX2SeriesSetEqualsValueImageSizeValidater(VideoWallConfiguratorObject videoWallConfiguratorObject): base(videoWallConfiguratorObject, InitMenuPath)
        {

        }
    }
}
