/*
 * Shows a single window that edits the video-wall position and size of a selection of units, and,
 * for LANLAREL series, their audio output level and mute. ShowChildForm reuses the open FrontForm
 * found by name, or creates one, makes it owned by the parent and calls Subscribe. Subscribe
 * stores the selection, builds the controller and fills the controls, all before the form is
 * shown. Slider ranges come from the rectangle manager's updater, slider values from its query,
 * and unit conversions from the resolution of the first selected unit. Slider changes are sent to
 * the controller only after Load has attached the handlers, so values loaded during Subscribe are
 * not sent back.
 */
using BRIVIRIO.LANLARELSeries;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FrontForm : Form
    {
        public FrontForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false only in Synchronize mode when the unit status cannot be read; the new form
        /// is then created, owned and subscribed but not shown, and the wait message is not
        /// cleared. When a FrontForm is already open, it is only restored to Normal and the new
        /// arguments are not applied.
        /// </summary>
        public static bool ShowChildForm(
            Form parent, 
            IEnumerable<MultiDisplayUnitID> selectIDs, 
            VideoWallConfiguratorObject videoWallConfiguratorObject, 
            string groupName,
            VideoWallCreatorRectangleManager manager)
        {
            Type currentType = typeof(FrontForm);
            // The lookup key is the type name, which matches the Name the designer assigns to the
            // form.
            Form form = Application.OpenForms[currentType.Name];

            if (!(form is FrontForm))
            {
                form = (FrontForm)Activator.CreateInstance(currentType);

                parent.AddOwnedForm(form);
                ((FrontForm)form).Subscribe(selectIDs, videoWallConfiguratorObject, groupName, manager);

                // The unit is queried only in Synchronize mode; otherwise the values loaded by
                // Subscribe are shown as they stand.
                if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
                {
                    DisplayStatusCallbackRegister.NotifyStatus(LANLAREL_Series_Multi.Properties.Resources.PleaseWait, Color.Black);

                    if (!((FrontForm)form).CanGetStatusFromUnit())
                    {
                        return false;
                    }

                    DisplayStatusCallbackRegister.NotifyStatus("", Color.Black);

                    ((FrontForm)form).UpdateDispay();
                }

                ((FrontForm)form).Show();
            }
            else
            {
                ((FrontForm)form).WindowState = FormWindowState.Normal;
            }

            return true;
        }

        public void Subscribe(
            IEnumerable<MultiDisplayUnitID> selectIDs, 
            VideoWallConfiguratorObject videoWallConfiguratorObject, 
            string groupName,
            VideoWallCreatorRectangleManager manager)
        {
            // The selection is copied to a list because each loader and converter calls First() on
            // it, so an empty selection throws InvalidOperationException there.
            this.SelectIDs = selectIDs.ToList();
            this.VideoWallConfiguratorObject = videoWallConfiguratorObject;
            this.GroupName = groupName;
            this.RectangleManager = manager;

            // The controller must exist before any slider or audio change reaches
            // SetPositionAndSize or SetAudioLevel.
            this.Controller = IFrontControllerCreator.Create(this.SelectIDs, this.VideoWallConfiguratorObject, manager);

            // This runs before Show, so InitControls has set the ranges before the Load handler
            // runs it again.
            LoadToControls();
        }

        public bool CanGetStatusFromUnit()
        {
            return this.Controller.GetStatus();
        }

        /// <summary>
        /// Reloads all controls, unless Synchronize mode is active and the status read fails, which
        /// returns false and leaves the controls unchanged.
        /// </summary>
        public bool UpdateDispay()
        {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize && !CanGetStatusFromUnit())
            {
                return false;
            }

            LoadToControls();

            return true;
        }

        private List<MultiDisplayUnitID> SelectIDs { get; set; }

        private VideoWallConfiguratorObject VideoWallConfiguratorObject { get; set; }

        private string GroupName { get; set; }
        
        private IFrontController Controller { get; set; }

        private VideoWallCreatorRectangleManager RectangleManager { get; set; }

        /// <summary>
        /// Handlers are attached before InitControls sets the ranges again.
        /// </summary>
        private void FrontForm_Load(object sender, EventArgs e)
        {
            SetEventHandler();

            InitControls();
        }

        private void SetEventHandler()
        {
            this.sldHPosition.ValueChanged += SetPositionAndSize;
            this.sldVPosition.ValueChanged += SetPositionAndSize;
            this.sldHSize.ValueChanged += SetPositionAndSize;
            this.sldVSize.ValueChanged += SetPositionAndSize;
            this.audioOutputLevelPanel.ValueChanged += SetAudioLevel;
        }

        /// <summary>
        /// Any of the four sliders sends all four current values together. If the controller
        /// rejects them, both the position and the size sliders are reloaded from the rectangle
        /// manager's query.
        /// </summary>
        private void SetPositionAndSize(object sender, EventArgs e)
        {
            int horizontal = this.sldHPosition.Value;
            int vertical = this.sldVPosition.Value;
            int hSize = this.sldHSize.Value;
            int vSize = this.sldVSize.Value;

            var result = this.Controller.SetPositionAndSize(horizontal, vertical, hSize, vSize);

            if (!result)
            {
                LoadToPositionControls();

                LoadToSizeControls();
            }
        }

        /// <summary>
        /// The controller is cast to IOutputAudioControler, so a controller without that interface
        /// throws InvalidCastException here.
        /// </summary>
        private void SetAudioLevel(object sender, EventArgs e)
        {
            int value = this.audioOutputLevelPanel.Value;
            bool mute = this.audioOutputLevelPanel.Mute;

            ((IOutputAudioControler)this.Controller).SetOutputLevelAndMute(value, mute);
        }

        /// <summary>
        /// Ranges are set before values so the loaded values are set within the new limits. Tab
        /// visibility and title are chosen next, and audio values are read only for
        /// LANLARELSeriesMultiObject.
        /// </summary>
        private void LoadToControls()
        {
            InitControls();

            ChangeVisibleTabPage();

            LoadToPositionControls();

            LoadToSizeControls();

            if (this.VideoWallConfiguratorObject is LANLARELSeriesMultiObject)
            {
                LoadToAudioControls();
            }
        }

        /// <summary>
        /// The first selected unit's position stands for the whole selection.
        /// </summary>
        private void LoadToPositionControls()
        {
            var first = this.SelectIDs.First();
            var position = RectangleManager.CreateQuery().GetVideoWallPosition(first);

            this.sldHPosition.Value = position.Horizontal;
            this.sldVPosition.Value = position.Vertical;
        }

        private void LoadToSizeControls()
        {
            var first = this.SelectIDs.First();
            var size = RectangleManager.CreateQuery().GetVideoWallSize(first);

            this.sldHSize.Value = size.Horizontal;
            this.sldVSize.Value = size.Vertical;
        }

        private void LoadToAudioControls()
        {
            LoadOutputLevelToAudioControls();
            LoadMuteToAudioControls();
        }

        private void LoadOutputLevelToAudioControls()
        {
            // The lookup key is the selection's product-ID part, then a comma, then the
            // Audio/OutputLevel path for index 1. If there is no match, or the level has not been
            // read yet (null), the panel keeps its current value.
            string pre = this.SelectIDs.ToProductIDsPartInLANLARELSeries() +
                "," +
                BRIVIRIOAsidePath.CreatePath(ProductModelMenu.Audio.ToID(), AudioMenu.OutputLevel.ToID(), 1.ToString());

            object value = null;

            if (this.VideoWallConfiguratorObject.ProductModelUnits.TryGetMatchValue(pre, out value) && value != null)
            {
                // A non-null match is expected to be a boxed int; the unboxing cast throws for any
                // other type.
                var level = (int)value;

                this.audioOutputLevelPanel.Value = level;
            }
        }

        /// <summary>
        /// A stored value of 1 means muted and any other int means not muted. Unlike the level, a
        /// null match is not skipped, so the cast throws on null.
        /// </summary>
        private void LoadMuteToAudioControls()
        {
            string pre = this.SelectIDs.ToProductIDsPartInLANLARELSeries() +
                "," +
                BRIVIRIOAsidePath.CreatePath(ProductModelMenu.Audio.ToID(), AudioMenu.OutputMute.ToID(), 1.ToString());

            object value = null;

            if (this.VideoWallConfiguratorObject.ProductModelUnits.TryGetMatchValue(pre, out value))
            {
                var mute = (int)value;

                this.audioOutputLevelPanel.Mute = mute == 1;
            }
        }

        /// <summary>
        /// Minimum and maximum are calculated over the whole selection, while the dot and line
        /// conversions use only the first unit's resolution. Each slider's Scale is GetScale() /
        /// 100 in integer division, so a scale of 250 gives 2 and a scale under 100 gives 0.
        /// </summary>
        private void InitControls()
        {
            var updater = RectangleManager.CreateUpdater();

            var minPosition = updater.CalculateMinimumVideoPosition(this.SelectIDs);

            var maxPosition = updater.CalculateMaximumVideoPosition(this.SelectIDs);

            var minSize = updater.CalculateMinimumVideoSize(this.SelectIDs);

            var maxSize = updater.CalculateMaximumVideoSize(this.SelectIDs);

            this.sldHPosition.Minimum = minPosition.Horizontal;
            this.sldHPosition.Maximum = maxPosition.Horizontal;
            this.sldVPosition.Minimum = minPosition.Vertical;
            this.sldVPosition.Maximum = maxPosition.Vertical;

            this.sldHPosition.ChangeUnit("dot",
                scaleToDot: (s) =>
                {
                    return ConvertHorizontalValueToDot(s);
                },
                dotToScale: (s) =>
                {
                    return ConvertDotToHorizontalValue(s);
                });

            this.sldVPosition.ChangeUnit("line",
                scaleToDot: (s) =>
                {
                    return ConvertVerticalValueToDot(s);
                },
                dotToScale: (s) =>
                {
                    return ConvertDotToVerticalValue(s);
                });

            this.sldHSize.Minimum = minSize.Horizontal;
            this.sldHSize.Maximum = maxSize.Horizontal;
            this.sldVSize.Minimum = minSize.Vertical;
            this.sldVSize.Maximum = maxSize.Vertical;

            this.sldHSize.ChangeUnit("dot",
                 scaleToDot: (s) =>
                 {
                     return ConvertHorizontalValueToDot(s);
                 },
                 dotToScale: (s) =>
                 {
                     return ConvertDotToHorizontalValue(s);
                 });

            this.sldVSize.ChangeUnit("line",
                 scaleToDot: (s) =>
                 {
                     return ConvertVerticalValueToDot(s);
                 },
                 dotToScale: (s) =>
                 {
                     return ConvertDotToVerticalValue(s);
                 });


            this.sldHPosition.Scale = this.GetScale() / 100;
            this.sldVPosition.Scale = this.GetScale() / 100;
            this.sldHSize.Scale = this.GetScale() / 100;
            this.sldVSize.Scale = this.GetScale() / 100;
        }

        /// <summary>
        /// When the resolution type is Auto, the model's default type is used instead. Integer math
        /// truncates: with a value of 33, a horizontal count of 1920 and a scale of 100, the result
        /// is 33 * 1920 / 100 = 633.
        /// </summary>
        private int ConvertHorizontalValueToDot(int value)
        {
            var first = this.SelectIDs.First();
            var path = this.GetResolutionPath(first);
            var resolution = (FDXResolution)this.GetProductModelUnit(first).GetValue(path);
            var type = ((Resolution)resolution).Type != ResolutionType.Auto ? ((Resolution)resolution).Type : first.Model.DefaultTypeInAuto();

            return value * type.GetHorizontal() / GetScale();
        }

        private int ConvertVerticalValueToDot(int value)
        {
            var first = this.SelectIDs.First();
            var path = this.GetResolutionPath(first);
            var resolution = (FDXResolution)this.GetProductModelUnit(first).GetValue(path);
            var type = ((Resolution)resolution).Type != ResolutionType.Auto ? ((Resolution)resolution).Type : first.Model.DefaultTypeInAuto();

            return value * type.GetVertical() / GetScale();
        }

        /// <summary>
        /// This is the inverse of ConvertHorizontalValueToDot, and the round trip can lose one
        /// unit: 633 * 100 / 1920 = 32, not the starting 33.
        /// </summary>
        private int ConvertDotToHorizontalValue(int value)
        {
            var first = this.SelectIDs.First();
            var path = this.GetResolutionPath(first);
            var resolution = (FDXResolution)this.GetProductModelUnit(first).GetValue(path);
            var type = ((Resolution)resolution).Type != ResolutionType.Auto ? ((Resolution)resolution).Type : first.Model.DefaultTypeInAuto();
            int scale = this.GetScale();
            int dot = type.GetHorizontal();

            return value * scale / dot;
        }

        /// <summary>
        /// Same as the horizontal inverse but uses the vertical count, for example 540 * 100 / 1080
        /// = 50.
        /// </summary>
        private int ConvertDotToVerticalValue(int value)
        {
            var first = this.SelectIDs.First();
            var path = this.GetResolutionPath(first);
            var resolution = (FDXResolution)this.GetProductModelUnit(first).GetValue(path);
            var type = ((Resolution)resolution).Type != ResolutionType.Auto ? ((Resolution)resolution).Type : first.Model.DefaultTypeInAuto();

            return value * GetScale() / type.GetVertical();
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the horizontal position slider to 0; the slider's own range handling decides the
        /// value that is kept.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.sldHPosition.Value = 0;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.sldVPosition.Value = 0;
        }

        /// <summary>
        /// The size is the scale times the group's horizontal count, for example 100 * 3 = 300. The
        /// group name given to Subscribe must be a key in MultiDisplayGroups.
        /// </summary>
        private void btnHSizeToZero_Click(object sender, EventArgs e)
        {
            this.sldHSize.Value = GetScale() * this.VideoWallConfiguratorObject.MultiDisplayGroups[this.GroupName].Horizontal;
        }

        private void btnVSizeToZero_Click(object sender, EventArgs e)
        {
            this.sldVSize.Value = GetScale() * this.VideoWallConfiguratorObject.MultiDisplayGroups[this.GroupName].Vertical;
        }

        /// <summary>
        /// LANLAREL series uses the unit ID directly, with output 1. FDX2 series splits the ID into a
        /// product ID and an output channel. Any other object type throws NotSupportedException.
        /// </summary>
        private string GetResolutionPath(MultiDisplayUnitID multiDisplayUnitID)
        {
            if (this.VideoWallConfiguratorObject is LANLARELSeriesMultiObject)
            {
                return OutputTimingMenu.OutputResolution.ToPath(multiDisplayUnitID.ID, 1);
            }
            else if(this.VideoWallConfiguratorObject is FDX2SeriesObject)
            {
                // For FDX2 the unit ID holds both the product ID and the output channel, and the
                // resolution path needs them as separate parts.
                string productID = FDX2SeriesPath.ExtractProductID(multiDisplayUnitID.ID);
                int outputChannel = FDX2SeriesPath.ExtractOutputChannel(multiDisplayUnitID.ID);

                return BRIVIRIOAsidePath.CreatePath(productID, "OUTPUT_IMAGE", "RESOLUTION", outputChannel.ToString());
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// For LANLAREL the unit ID is the key into ProductModelUnits; for FDX2 the extracted
        /// product ID is the key. Any other object type throws NotSupportedException.
        /// </summary>
        private ProductModelUnit GetProductModelUnit(MultiDisplayUnitID multiDisplayUnitID)
        {
            if (this.VideoWallConfiguratorObject is LANLARELSeriesMultiObject)
            {
                return this.VideoWallConfiguratorObject.ProductModelUnits[multiDisplayUnitID.ID];
            }
            else if(this.VideoWallConfiguratorObject is FDX2SeriesObject)
            {
                string productID = FDX2SeriesPath.ExtractProductID(multiDisplayUnitID.ID);

                return this.VideoWallConfiguratorObject.ProductModelUnits[productID];
            }

            throw new NotSupportedException();
        }

        private void ChangeVisibleTabPage()
        {
            // The audio tab, tabPage2, is taken off for FDX2 series. Audio is loaded only for
            // LANLARELSeriesMultiObject.
            if (this.VideoWallConfiguratorObject is FDX2SeriesObject)
            {
                // Audio is never loaded for FDX2, so its tab is removed instead of left empty.
                this.tabControl1.TabPages.Remove(this.tabPage2);
                this.Text = LANLAREL_Series_Multi.Properties.Resources.FrontSettingsFDX2Series;
            }
            else
            {
                this.Text = LANLAREL_Series_Multi.Properties.Resources.FrontSettings;
            }
        }

        /// <summary>
        /// The same scale is used for the slider Scale, the dot and line conversions and the size
        /// reset buttons.
        /// </summary>
        private int GetScale()
        {
            return ProductRectangleScale.GetScale(this.VideoWallConfiguratorObject);
        }
    }
}
