/*
 * Writes and reads the bitmap settings of one output on a unit, always addressing the first unit
 * ID. Setters for single values hand the value straight to an output-channel updater. Settings
 * kept per bitmap are first read through the matching query, only to learn how many entries the
 * stored list has. A list of the same length, with every entry set to the new value, is then
 * written. GetStatus refreshes the five settings from the unit one after another through queries
 * keyed by the product ID of the first unit.
 */
using System.Linq;
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesBitmapController
    {
        /// <summary>
        /// The constructor copies the incoming sequence with ToList, so later changes to the
        /// caller's collection do not reach this list.
        /// </summary>
        List<MultiDisplayUnitID> UnitIDs { get; set; }
        ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesBitmapController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs.ToList();
            // Updaters and queries are both built from the same configurator object, so writes and
            // reads go through one shared object.
            UpdaterCreator = new ProductModelSettingUpdaterCreator(videoWallConfiguratorObject);
            QueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
        }

        /// <summary>
        /// Writes one plain value with no prior read, unlike the per-bitmap setters below.
        /// </summary>
        public void SetBitmapOutput(int number, int bitmapOutput)
        {
            var updater = UpdaterCreator.GetUpdater("BITMAP,BITMAP_OUTPUT");
            updater.FDX2SeriesOutputChannelUpdate(UnitIDs.First(), number, bitmapOutput);
        }

        public void SetBackgroundColor(int number, int red, int green, int blue)
        {
            // The three components are sent together as one value, so they are not written one at
            // a time.
            // The unit keeps one colour per bitmap of the output, and every one of them gets it.
            var color = new RGBColor(red, green, blue);
            // The stored value serves only to size the new list; its entries are discarded. For
            // example, if it holds 3 entries, the update carries 3 copies of the colour.
            var stored = (BitmapBackgroundColor)QueryCreator.GetQuery("BITMAP,BACKGROUND_COLOR").GetValue(UnitIDs.First(), number, 0);
            var updater = UpdaterCreator.GetUpdater("BITMAP,BACKGROUND_COLOR");
            updater.FDX2SeriesOutputChannelUpdate(UnitIDs.First(), number, new BitmapBackgroundColor(stored.Select(s => color).ToList()));
        }

        /// <summary>
        /// Aspect and position, like the colour, are kept per bitmap of the output; all get the value.
        /// </summary>
        public void SetBitmapAspect(int number, int aspect)
        {
            var stored = (BitmapAspect)QueryCreator.GetQuery("BITMAP,ASPECT").GetValue(UnitIDs.First(), number, 0);
            var updater = UpdaterCreator.GetUpdater("BITMAP,ASPECT");
            updater.FDX2SeriesOutputChannelUpdate(UnitIDs.First(), number, new BitmapAspect(stored.Select(s => aspect).ToList()));
        }

        public void SetBitmapPosition(int number, int position)
        {
            var stored = (BitmapPosition)QueryCreator.GetQuery("BITMAP,POSITION").GetValue(UnitIDs.First(), number, 0);
            var updater = UpdaterCreator.GetUpdater("BITMAP,POSITION");
            updater.FDX2SeriesOutputChannelUpdate(UnitIDs.First(), number, new BitmapPosition(stored.Select(s => position).ToList()));
        }

        /// <summary>
        /// Like SetBitmapOutput, this sends a single value without reading the stored one first.
        /// </summary>
        public void SetStartupBitmap(int number, int powerOnBitmap)
        {
            var updater = UpdaterCreator.GetUpdater("BITMAP,POWER_ON_BITMAP");
            updater.FDX2SeriesOutputChannelUpdate(UnitIDs.First(), number, powerOnBitmap);
        }

        /// <summary>
        /// The five reads stop at the first failure and return false; settings already read before
        /// that point stay refreshed. Aspect is read before position.
        /// </summary>
        public bool GetStatus()
        {
            if (!GetBitmapOutput())
            {
                return false;
            }
            if (!GetBackgroundColor())
            {
                return false;
            }
            if (!GetBitmapAspect())
            {
                return false;
            }
            if (!GetAspectPositon())
            {
                return false;
            }
            if (!GetStartupBitmap())
            {
                return false;
            }
            return true;
        }

        public bool GetBitmapOutput()
        {
            var query = QueryCreator.GetQuery("BITMAP,BITMAP_OUTPUT");
            // Each getter passes the fixed number 1 to the unit, whereas the setters take the
            // output number from the caller.
            return query.UpdateValueFromUnit(GetProductID(), 1);
        }

        public bool GetBackgroundColor()
        {
            var query = QueryCreator.GetQuery("BITMAP,BACKGROUND_COLOR");
            return query.UpdateValueFromUnit(GetProductID(), 1);
        }

        public bool GetAspectPositon()
        {
            var query = QueryCreator.GetQuery("BITMAP,POSITION");
            return query.UpdateValueFromUnit(GetProductID(), 1);
        }

        public bool GetBitmapAspect()
        {
            var query = QueryCreator.GetQuery("BITMAP,ASPECT");
            return query.UpdateValueFromUnit(GetProductID(), 1);
        }

        public bool GetStartupBitmap()
        {
            var query = QueryCreator.GetQuery("BITMAP,POWER_ON_BITMAP");
            return query.UpdateValueFromUnit(GetProductID(), 1);
        }

        /// <summary>
        /// The product ID is derived from the first unit ID only, matching the unit the setters
        /// address.
        /// </summary>
        string GetProductID() { return UnitIDs.First().IDToProductIDInFDX2Series(); }
    }
}
