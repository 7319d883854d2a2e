/*
 * Drives display-unit settings for one series object. Subscribe stores the series object and
 * rectangle manager and builds an updater creator from that object. The other methods read that
 * stored state, so Subscribe must run first. They either open dialogs for unit settings, front
 * panel or bezel, or push output and aspect values to each unit through an updater.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.MultiViewLegacy;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesDisplayMonitorViewController
    {
        FDX2SeriesObject FDX2SeriesObject
        {
            get;
            set;
        }

        VideoWallCreatorRectangleManager VideoWallRectangleManager
        {
            get;
            set;
        }
        /// <summary>
        /// Built from the series object in Subscribe; until then it is null and SetOutputAspect
        /// would throw.
        /// </summary>
        ProductModelSettingUpdaterCreator ProductModelSettingUpdaterCreator
        {
            get;
            set;
        }
        public void Subscribe(FDX2SeriesObject fdx2SeriesObject, VideoWallCreatorRectangleManager manager)
        {
            FDX2SeriesObject = fdx2SeriesObject;
            VideoWallRectangleManager = manager;
            ProductModelSettingUpdaterCreator = new ProductModelSettingUpdaterCreator(fdx2SeriesObject);
        }

        public bool OpenUnitSettingForm(IEnumerable<MultiDisplayUnitID> unitIDs)
        {
            // An empty sequence is rejected before any dialog opens; Count() walks the whole
            // sequence to decide this.
            if (unitIDs.Count() < 1)
            {
                throw new ArgumentException();
            }
            return FDX2SeriesUnitSettingsForm.ShowDialog(unitIDs, FDX2SeriesObject);
        }

        public void SetOutput(IEnumerable<MultiDisplayUnitID> unitIDs, int output)
        {

        }
        public void SetOutputAspect(IEnumerable<MultiDisplayUnitID> unitIDs, int output, int outputAspect)
        {
            foreach (var unitID in unitIDs)
            {
                // The same keyed updater is fetched once per unit, and each unit ID is converted
                // to a product ID before its update.
                ProductModelSettingUpdaterCreator.GetUpdater("OUTPUT_IMAGE,ASPECT_RATIO").Update(unitID.IDToProductIDInFDX2Series(),output,outputAspect);   
            }
        }
        public bool OpenFrontForm(IEnumerable<MultiDisplayUnitID> unitIDs,Form parent,string groupName)
        {
            FrontForm.ShowChildForm(parent, unitIDs, FDX2SeriesObject, groupName,VideoWallRectangleManager);
            // Returns true whatever the child form does.
            return true;
        }

        public bool OpenBezelForm(MultiDisplayGroup group, MultiDisplayMonitor monitor)
        {
            // A fresh updater is made per call from the group and stored series object, then
            // handed to the bezel dialog.
            var updater = new VideoWallCreatorRectangleUpdater(group, FDX2SeriesObject);
            BezelForm.ShowDialog(group, monitor,updater);
            return true;
        }
    }
}
