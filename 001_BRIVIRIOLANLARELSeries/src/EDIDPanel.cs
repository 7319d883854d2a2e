/*
 * Shows and edits the EDID settings of the selected display units: the EDID data choice, deep
 * color, speaker, audio format, and an EDID copy action. Subscribe must run first, because it
 * stores the units, builds the controller and the index-to-value table, fills the EDID data list,
 * and then loads the controls. Loading reads each current value from ProductModelUnits by a menu
 * path and sets the combo boxes while their handlers are detached, so that loading does not send
 * the values back. After that, changes to the EDID data, deep color and speaker boxes are sent at
 * once through the controller, while audio formats are sent only when the register button is
 * clicked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
    using Properties = LANLAREL_Series_Multi.Properties;


	public partial class EDIDPanel : UserControl
	{

		#region Private property

		private EDIDController Controller
		{
			get;
			set;
		}

		private ProductModelUnitGroup ProductModelUnits
		{
			get;
			set;
		}

		private IEnumerable<MultiDisplayUnitID> UnitIDs
		{
			get;
			set;
		}

		/// <summary>
		/// Keys are combo indices and values are EDID data values; the combo items are added in the
		/// table's enumeration order, and lookups go both ways through it.
		/// </summary>
		private Dictionary<int, int> EDIDDataTable
		{
			get;
			set;
		}

		#endregion


		#region Constructor

		/**
		* @brief	This is the constructor which generates instance.
		*/
		public EDIDPanel()
			: base()
		{
			this.InitializeComponent();
		}

		#endregion


		#region Public method

		/// <summary>
		/// Order matters: the table must exist before the combo is filled, and the combo must hold
		/// its items before LoadControls sets SelectedIndex.
		/// </summary>
		public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
		{
			this.UnitIDs = unitIDs;
			this.ProductModelUnits = lanlarelSeriesObject.ProductModelUnits;
			this.Controller = new EDIDController(unitIDs, lanlarelSeriesObject);

			this.InitEDIDDataTable();
			this.InitEDIDDataComboBox();
			this.LoadControls();
		}

		public bool GetStatus()
		{
			return this.Controller.GetStatus();
		}

		public void UpdateDisplay()
		{
			// In Synchronize mode a failed status poll leaves the shown values as they were.
			if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
			{
				if (!this.GetStatus())
				{//状態監視に失敗
					return;
				}
			}

			this.LoadControls();
		}

		#endregion


		#region Private method
		#region Command execute

		private void LoadControls()
		{
			//モードによって表示を切り替える
			this.ChangeVisibleByMode();

			//コントロールの状態を変更する際にイベントハンドラによる設定が反映されないように、イベントハンドラの登録を一旦解除する。
			this.RemoveEventHandler();

			//表示系
			this.LoadEDIDData();
			this.LoadDeepColor();
			this.LoadSpeaker();
			this.LoadAudioFormat();


			//再度登録する。
			this.SetEventHandler();
		}

		private void SetEventHandler()
		{
			// Removing first means each handler is attached at most once, even though the designer
			// already attached them.
			this.RemoveEventHandler();

			this.cmbPC1.SelectedIndexChanged += this.cmbPC1_SelectedIndexChanged;
			this.cmbDeepColor1.SelectedIndexChanged += this.cmbDeepColor1_SelectedIndexChanged;
			this.cmbSpeaker.SelectedIndexChanged += this.cmbSpeaker_SelectedIndexChanged;
		}

		private void RemoveEventHandler()
		{
			this.cmbPC1.SelectedIndexChanged -= this.cmbPC1_SelectedIndexChanged;
			this.cmbDeepColor1.SelectedIndexChanged -= this.cmbDeepColor1_SelectedIndexChanged;
			this.cmbSpeaker.SelectedIndexChanged -= this.cmbSpeaker_SelectedIndexChanged;
		}

		private void LoadEDIDData()
		{
			object productModelUnit = null;
			// When no value matches this path, the combo keeps its current selection.
			string path = UnitIDs.ToProductIDsPartInLANLARELSeries() + ","
				+ BRIVIRIOAsidePath.CreatePath(ProductModelMenu.EDID.ToID(), EDIDMenu.EDIDData.ToID(), 1.ToString());

			if (this.ProductModelUnits.TryGetMatchValue(path, out productModelUnit))
			{
				int index = (int)productModelUnit;

				// The stored value is an EDID data value, not an index, so it is turned back into
				// a combo index through the table.
				this.cmbPC1.SelectedIndex = this.GetEDIDDataIndex(index);
			}
		}

		private void LoadDeepColor()
		{
			object productModelUnit = null;
			string path = UnitIDs.ToProductIDsPartInLANLARELSeries() + ","
				+ BRIVIRIOAsidePath.CreatePath(ProductModelMenu.EDID.ToID(), EDIDMenu.DeepColorInput.ToID(), 1.ToString());

			if (this.ProductModelUnits.TryGetMatchValue(path, out productModelUnit))
			{
				int current = (int)productModelUnit;

				// Deep color and speaker store the combo index itself.
				this.cmbDeepColor1.SelectedIndex = current;
			}
		}

		private void LoadSpeaker()
		{
			object productModelUnit = null;
			string path = UnitIDs.ToProductIDsPartInLANLARELSeries() + ","
				+ BRIVIRIOAsidePath.CreatePath(ProductModelMenu.EDID.ToID(), EDIDMenu.Speaker.ToID(), 1.ToString());

			if (this.ProductModelUnits.TryGetMatchValue(path, out productModelUnit))
			{
				int current = (int)productModelUnit;

				this.cmbSpeaker.SelectedIndex = current;
			}
		}

		private void LoadAudioFormat()
		{
			object productModelUnit = null;
			string path = UnitIDs.ToProductIDsPartInLANLARELSeries() + ","
				+ BRIVIRIOAsidePath.CreatePath(ProductModelMenu.EDID.ToID(), EDIDMenu.AudioFormat.ToID(), 1.ToString());

			if (ProductModelUnits.TryGetMatchValue(path, out productModelUnit))
			{
				var currentAudioFormat = (AudioFormat)productModelUnit;
				// Maps the LinearPCM value to a combo index: 2→0, 3→1, 4→2, 5→3, 6→4, 8→5; any
				// other value, such as 7, falls back to index 2.
				var currentIndex = 2;
				switch (currentAudioFormat.LinearPCM)
				{
					case 2:
						currentIndex = 0;
						break;

					case 3:
						currentIndex = 1;
						break;

					case 4:
						currentIndex = 2;
						break;

					case 5:
						currentIndex = 3;
						break;

					case 6:
						currentIndex = 4;
						break;

					case 8:
						currentIndex = 5;
						break;
				}
				this.cmbFreq1.SelectedIndex = currentIndex;
				// The remaining formats use the stored value directly as the index, and each of
				// these boxes holds two items.
				this.cmbFreq2.SelectedIndex = currentAudioFormat.DolbyDigital;
				this.cmbFreq3.SelectedIndex = currentAudioFormat.AAC;
				this.cmbFreq4.SelectedIndex = currentAudioFormat.DolbyDigitalPlus;
				this.cmbFreq5.SelectedIndex = currentAudioFormat.DTS;
				this.cmbFreq6.SelectedIndex = currentAudioFormat.DTSHD;
				this.cmbFreq7.SelectedIndex = currentAudioFormat.DolbyTrueHD;
			}
		}

		private void EDIDPanel_Load(object sender, EventArgs e)
		{

		}

		private void btnRegAudio1_Click(object sender, EventArgs e)
		{
			if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
			{
				// Only Synchronize mode asks for confirmation; in other modes the format is
				// registered without asking.
				DialogResult result = MessageBox.Show(Properties.Resources.ConfirmWantToRegister, Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result != System.Windows.Forms.DialogResult.Yes)
				{
					return;
				}
			}

			// Reverses the mapping in LoadAudioFormat, so index 5 sends 8; an index outside 0–5,
			// such as -1, keeps the default of 2.
			int linearPcm = 2;
			switch (this.cmbFreq1.SelectedIndex)
			{
				case 0:
					linearPcm = 2;
					break;

				case 1:
					linearPcm = 3;
					break;

				case 2:
					linearPcm = 4;
					break;

				case 3:
					linearPcm = 5;
					break;

				case 4:
					linearPcm = 6;
					break;

				case 5:
					linearPcm = 8;
					break;
			}

			this.Controller.SetAudioFormat(linearPcm, 
											this.cmbFreq2.SelectedIndex, 
											this.cmbFreq3.SelectedIndex, 
											this.cmbFreq4.SelectedIndex, 
											this.cmbFreq5.SelectedIndex, 
											this.cmbFreq6.SelectedIndex, 
											this.cmbFreq7.SelectedIndex);

			MessageBox.Show(Properties.Resources.Registerd, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void cmbPC1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Controller.SetEDIDData(this.GetEDIDDataValue(this.cmbPC1.SelectedIndex));
		}

		private void cmbDeepColor1_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Controller.SetDeepColor(this.cmbDeepColor1.SelectedIndex);
		}

		private void cmbSpeaker_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.Controller.SetSpeaker(this.cmbSpeaker.SelectedIndex);
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show(Properties.Resources.ConfirmEDIDCopy, Properties.Resources.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			// Only an explicit No cancels the copy.
			if (result == System.Windows.Forms.DialogResult.No)
			{
				return;
			}

			var responseActionSet = this.Controller.ExecutionEDIDCopy();

			// Only the FAILED_LOADING_EDID code for LANLAREL_01UHD shows the failure message; any
			// other response shows the copied message.
			if (responseActionSet.HasErrorCode(ProductModel.LANLAREL_01UHD, BRIVIRIOCommandErrorCode.FAILED_LOADING_EDID))
			{
				MessageBox.Show(Properties.Resources.FailedReadingEDIDData, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);

				return;
			}

			MessageBox.Show(Properties.Resources.Copied, Properties.Resources.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		#endregion

		private void ChangeVisibleByMode()
		{
			// Modes other than Edit and Synchronize leave the copy group's visibility unchanged.
			switch (ApplicationMode.CurrentMode)
			{
				case ApplicationModeType.Edit:
					this.grpEDIDCopy.Visible = false;
					break;
				case ApplicationModeType.Synchronize:
					this.grpEDIDCopy.Visible = true;
					break;
			}
		}

		private int GetEDIDDataValue(int index)
		{
			// First throws InvalidOperationException when no key equals the index.
			return this.EDIDDataTable.First(s => s.Key == index).Value;
		}

		private int GetEDIDDataIndex(int value)
		{
			// First throws InvalidOperationException when the stored value is not in the table.
			return this.EDIDDataTable.First(s => s.Value == value).Key;
		}

		private void InitEDIDDataTable()
		{
			// Only the first unit's product model decides the table, and First throws on an empty
			// unit list.
			var productModelUnit = this.ProductModelUnits[this.UnitIDs.First().ID];

			this.EDIDDataTable = ProductModelExtension.GetEDIDDataValueTable(productModelUnit.ProductModel);
		}

		private void InitEDIDDataComboBox()
		{
			// With no table, the items loaded by the designer stay in place.
			if (this.EDIDDataTable == null)
			{
				return;
			}

			this.cmbPC1.Items.Clear();

			var unitID = this.UnitIDs.First();
			var productModelUnit = this.ProductModelUnits[unitID.ID];
			foreach (var keyValue in this.EDIDDataTable)
			{
				// Each item's text comes from the factory for that value, so item position i
				// matches the i-th table entry.
				var defineName = EDIDDataFactory.ConvertToString(productModelUnit.ProductModel, keyValue.Value);
				this.cmbPC1.Items.Add(defineName);
			}
		}
		#endregion
	}
}
