/*
 * Provides the copy, reset and grid-editing logic for per-number menu settings of a video wall
 * unit, where each setting is read and written by string key. The copy and initializer bases read
 * a setting with a query and write it with an updater, both obtained from creators keyed by
 * setting. The list controller ties these to a DataGridView in which row index plus one is the
 * setting number. Copy marks a source row and stores its number, Paste confirms and then writes to
 * another number through RunPaste, and Escape clears the mark. Subclasses supply the menu key and
 * the actual reset and paste work.
 */
using LANLAREL_Series_Multi.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public abstract class FDX2SeriesMenuSettingsCopy
    {
        protected ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        protected ProductModelSettingQueryCreator QueryCreator { get; set; }

        public FDX2SeriesMenuSettingsCopy(ProductModelSettingUpdaterCreator updaterCreator, ProductModelSettingQueryCreator queryCreator)
        {
            UpdaterCreator = updaterCreator;
            QueryCreator = queryCreator;
        }

        /// <summary>
        /// Reads the keyed setting of the source number on the given unit, passing 0 as GetValue's
        /// third argument, and writes that value to the destination number under the unit's product
        /// ID. The result is the updater's success flag.
        /// </summary>
        public virtual bool CopySetting(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber, string key)
        {
            var value = QueryCreator.GetQuery(key).GetValue(multiDisplayUnitID, sourceNumber, 0);

            return UpdaterCreator.GetUpdater(key).Update(multiDisplayUnitID.ProductID(), destinationNumber, value);
        }

        /// <summary>
        /// Copies every setting of the menu from the source number to the destination number.
        /// </summary>
        public abstract bool Copy(MultiDisplayUnitID multiDisplayUnitID, int sourceNumber, int destinationNumber);
    }

    public abstract class FDX2SeriesMenuSettingsInitializer
    {
        protected ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }

        public FDX2SeriesMenuSettingsInitializer(ProductModelSettingUpdaterCreator updaterCreator)
        {
            UpdaterCreator = updaterCreator;
        }

        /// <summary>
        /// Resets one keyed setting of one number to its default through the updater for that key,
        /// and returns the updater's success flag.
        /// </summary>
        public virtual bool InitializeSetting(string productID, int number, string key)
        {
            return UpdaterCreator.GetUpdater(key).UpdateToDefault(productID, number);
        }

        /// <summary>
        /// Resets every setting of the menu for one number to its default.
        /// </summary>
        public abstract bool Initialize(string productID, int number);
    }

    public class FDX2SeriesMenuSettingsController
    {
        protected List<MultiDisplayUnitID> UnitIDs { get; set; }
        protected ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        protected ProductModelSettingQueryCreator QueryCreator { get; set; }
        protected ProductModelExecuterCreator ExecuterCreator { get; set; }

        public FDX2SeriesMenuSettingsController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
        {
            UnitIDs = unitIDs.ToList();
            UpdaterCreator = new ProductModelSettingUpdaterCreator(videoWallConfiguratorObject);
            QueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            ExecuterCreator = new ProductModelExecuterCreator(videoWallConfiguratorObject);
        }

        /// <summary>
        /// Uses only the first unit ID. First throws on an empty list, so the controller needs at
        /// least one unit.
        /// </summary>
        protected MultiDisplayUnitID GetMultiDisplayUnitID()
        {
            return UnitIDs.First();
        }

        protected string GetProductID()
        {
            return UnitIDs.First().IDToProductIDInFDX2Series();
        }
    }

    public abstract partial class FDX2SeriesMenuSettingsListController
    {
        protected List<MultiDisplayUnitID> UnitIDs { get; set; }
        protected ProductModelSettingUpdaterCreator UpdaterCreator { get; set; }
        protected ProductModelSettingQueryCreator QueryCreator { get; set; }
        protected ProductModelExecuterCreator ExecuterCreator { get; set; }

        protected PageTree PageTree { get; set; }
        protected string MenuKey { get; set; }
        protected int CopyNumber { get; set; }

        protected DataGridView DataGridView { get; set; }
        /// <summary>
        /// The color that Escape restores on the copied row; cells marked by Copy are DodgerBlue.
        /// </summary>
        protected Color NormalCellForeColor { get; set; } = Color.Black;

        public FDX2SeriesMenuSettingsListController(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject, PageTree pageTree, DataGridView dataGridView)
        {
            UnitIDs = unitIDs.ToList();
            UpdaterCreator = new ProductModelSettingUpdaterCreator(videoWallConfiguratorObject);
            QueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
            ExecuterCreator = new ProductModelExecuterCreator(videoWallConfiguratorObject);

            PageTree = pageTree;
            DataGridView = dataGridView;
        }

        /// <summary>
        /// Turns the row index into a 1-based setting number, so row index 2 is number 3. The
        /// stored number stays the paste source until the next Copy.
        /// </summary>
        public virtual void Copy(DataGridViewRow row)
        {
            CopyNumber = row.Index + 1;

            foreach(var cell in row.Cells)
            {
                ((DataGridViewCell)cell).Style.ForeColor = Color.DodgerBlue;
            }
        }

        public virtual void Paste(DataGridViewRow row)
        {
            // Nothing is written unless the user answers OK. The success message appears only when
            // RunPaste returns true, and a failure shows nothing.
            if(MessageBox.Show(Resources.WantToOverWrite, Resources.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            var number = row.Index + 1;

            if (RunPaste(number))
                MessageBox.Show(Resources.OverWrited, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public virtual void Escape()
        {
            // Needs an earlier Copy: CopyNumber starts at 0, which would index row -1.
            foreach (var cell in DataGridView.Rows[CopyNumber - 1].Cells)
            {
                ((DataGridViewCell)cell).Style.ForeColor = NormalCellForeColor;
            }
        }

        public virtual void Delete(DataGridViewRow row)
        {
            // The reset runs only after the user confirms with OK, and the success message appears
            // only when RunDelete returns true.
            if (MessageBox.Show(Resources.WantToDeleteChannelSetting, Resources.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;

            var number = row.Index + 1;

            if (RunDelete(number))
                MessageBox.Show(Resources.Deleted, Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Resets the settings of one number; true when every reset succeeded.
        /// </summary>
        protected abstract bool RunDelete(int number);

        /// <summary>
        /// Copies the settings of CopyNumber to one number; true when every copy succeeded.
        /// </summary>
        protected abstract bool RunPaste(int number);

        public virtual void Edit(DataGridViewRow row)
        {
            var number = row.Index + 1;

            // The page key is the menu key and the number joined with a comma, so a MenuKey of "K"
            // and row index 0 select "K,1".
            PageTree.Select(string.Join(",", MenuKey, number));
        }

        /// <summary>
        /// Like the other helpers, this uses only the first unit ID and needs a non-empty list.
        /// </summary>
        protected MultiDisplayUnitID GetMultiDisplayUnitID()
        {
            return UnitIDs.First();
        }

        protected string GetProductID()
        {
            return UnitIDs.First().IDToProductIDInFDX2Series();
        }
    }
}
