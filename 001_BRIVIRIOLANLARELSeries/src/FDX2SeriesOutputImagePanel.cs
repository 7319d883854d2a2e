/*
 * Shows and edits one numbered output's image settings (resolution, aspect, test pattern,
 * background color, video sync mode and processing) for a set of units. Subscribe must run first:
 * it stores the unit IDs and builds the controller, query creator and board validator that every
 * other method uses, then fills the resolution list and loads the stored values. Loading reads
 * each value through a settings query while the change handlers are detached, so filling the
 * controls sends nothing back. Afterwards, user edits go to the controller through the handlers,
 * and the On...Changed methods copy store events into the matching control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRIVIRIO.MultiView;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    public partial class FDX2SeriesOutputImagePanel : UserControl, IChannelSettingPanel, IGettableStatus, IUpdatableDisplay, IVideoWallConfiguratorObserverable
    {
		public FDX2SeriesOutputImagePanel()
		{
			InitializeComponent();
		}

		/// <summary>
		/// カスタムユーザコントロールの初期化を行います。
		/// 下記のタイミングで使用します。
		/// 1) <see cref="VideoWallConfigurator"/> で VideoWall の Unit の状態を構築するとき
		/// 1) <see cref="VideoWallConfigurator"/> で Unit が切り替わった時
		/// </summary>
		/// <param name="videoWallConfiguratorObject"></param>
		public void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject)
		{
			// The properties are assigned before InitComboBox and LoadControls because both read
			// them. InitComboBox runs before LoadControls so the resolution list already holds its
			// items when ValueToIndex picks an index into it.
			UnitIDs = unitIDs;
			ProductModelUnits = videoWallConfiguratorObject.ProductModelUnits;
			Controller = new FDX2SeriesOutputImageController(unitIDs, videoWallConfiguratorObject);
			ProductModelSettingQueryCreator = new ProductModelSettingQueryCreator(videoWallConfiguratorObject);
			BoardValidater = new BoardValidater(unitIDs.ToList(), ProductModelSettingQueryCreator);
			InitComboBox();
			LoadControls();
		}
		private FDX2SeriesOutputImageController Controller { get; set; }

		private ProductModelUnitGroup ProductModelUnits { get; set; }

		private IEnumerable<MultiDisplayUnitID> UnitIDs { get; set; }

		private ProductModelSettingQueryCreator ProductModelSettingQueryCreator { get; set; }

		private BoardValidater BoardValidater { get; set; }


		/// <summary>
		/// どのFDXを示すナンバリング
		/// </summary>
		public int Number
		{
			get
			{
				return _Number;
			}
			set
			{
				_Number = value;
				// Every change of Number reloads all controls for the new output. This needs
				// Subscribe to have run, since loading uses BoardValidater and the query creator.
				UpdateDisplay();
			}
		}
		private int _Number { get; set; } = 1;

		/// <summary>
		/// この I/F が更新された時に、表示内容を更新するメソッド
		/// この I/F に値が入っていない時は、何も実行しない。自分で値をとってくるか、ACOより値がコールされた時に表示内容を再構築する
		/// </summary>
		public void UpdateDisplay()
		{
			var mode = ApplicationMode.CurrentMode;
			LoadControls();

		}


		/// <summary>
		/// コントロールのステータスを取得するメソッド
		/// isValidをtrue、falseにしてコントロールを操作できないようにするメソッドです。
		/// 値を参照して、ステータスを正しく設定もしてください。
		/// </summary>
		/// <returns>コントロールのステータス</returns>
		public bool GetStatus()
		{
			// The status comes from the controller for this panel's Number.
			return Controller.GetStatus(Number);
		}

		/// <summary>
		/// OutputTimingObserverの新契機インターフェース
		/// APIのメソッド名が変更された際は、ここも合わせて変更対応すること
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void OnResolutionChanged(object sender, EventArgs e)
		{
			// The type check throws on foreign event args. The path check then ignores events
			// meant for other outputs, so one event can reach many panels and only the panel whose
			// Number is in the sender path reacts.
			if (!(e is StoreEventArgs)) { throw new ArgumentException(); }
			var eArgs = (StoreEventArgs)e;
			if (eArgs.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.OutputResolution.ToID(), Number.ToString())) { return; }

			if (!(eArgs.Value is FDXResolution)) { throw new ArgumentException(); }
			var resolution = (FDXResolution)eArgs.Value;
			// Maps the resolution type to its list position, the same way loading does. A type
			// that is not in the list gives -1, which clears the selection.
			cmbResolution.SelectedIndex = ValueToIndex(resolution.Type);
		}

		public void OnOutputAspectChanged(object sender, EventArgs e)
		{
			if (!(e is StoreEventArgs)) { throw new ArgumentException(); }
			var eArgs = (StoreEventArgs)e;
			if (eArgs.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.Aspect.ToID(), Number.ToString())) { return; }

			if (!(eArgs.Value is int)) { throw new ArgumentException(); }
			var aspect = (int)eArgs.Value;
			// The stored int is used directly as the list position. The designer gives this list
			// six entries, so a value outside 0 to 5 (other than -1) makes the ComboBox throw.
			cmbAspect.SelectedIndex = aspect;
		}

		public void OnTestPatternChanged(object sender, EventArgs e)
		{
			if (!(e is StoreEventArgs)) { throw new ArgumentException(); }
			var eArgs = (StoreEventArgs)e;
			if (eArgs.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.TestPattern.ToID(), Number.ToString())) { return; }
			if (!(eArgs.Value is int)) { throw new ArgumentException(); }
			var testPattern = (int)eArgs.Value;

			// The test pattern list has eleven entries, and the value is used as its index as it
			// stands.
			cmbPattern.SelectedIndex = testPattern;
		}

		public void OnBackgroundColorChanged(object sender, EventArgs e)
		{
			if (!(e is StoreEventArgs)) { throw new ArgumentException(); }
			var eArgs = (StoreEventArgs)e;
			if (eArgs.SenderID != BRIVIRIOAsidePath.CreatePath(ProductModelMenu.OutputTiming.ToID(), OutputTimingMenu.BackgoundColor.ToID(), Number.ToString())) { return; }
			if (!(eArgs.Value is RGBColor)) { throw new ArgumentException(); }

			var rgbColor = (RGBColor)eArgs.Value;
			// Only the red, green and blue parts are used, so the color is fully opaque.
			picBackgroundColor.BackColor = Color.FromArgb(rgbColor.Red, rgbColor.Green, rgbColor.Blue);

		}
		#region inner
		private void OutputTimingPanel_Load(object sender, EventArgs e)
		{
		}

		//remove eventHandlerを設定する際の注意点
		//eventHandlerは関数のポインタを入れていて、ポインタの指す先を変更可能。
		//remove eventhandlerで登録したもの以外を登録したら、既存のイベントが削除されない（remove eventHandlerの引数はポインタが指すスコープを考慮し、built-inで登録するような形にすること）
		private void SetEventHandler()
		{
			// Removing first keeps each handler attached only once, even when SetEventHandler runs
			// again after a reload.
			RemoveEventHandler();
			cmbResolution.SelectedIndexChanged += new EventHandler(cmbResolution_SelectedIndexChanged);
			cmbAspect.SelectedIndexChanged += new EventHandler(cmbAspect_SelectedIndexChanged);
			cmbPattern.SelectedIndexChanged += new EventHandler(cmbPattern_SelectedIndexChanged);
			picBackgroundColor.BackColorChanged += new EventHandler(picBackgroundColor_BackColorChanged);
			cmbVideoSyncMode.SelectedIndexChanged += new EventHandler(cmbVideoSyncMode_SelectedIndexChanged);
			cmbVideoSyncProcessing.SelectedIndexChanged += new EventHandler(cmbVideoSyncProcessing_SelectedIndexChanged);

		}
		private void RemoveEventHandler()
		{
			cmbResolution.SelectedIndexChanged -= new EventHandler(cmbResolution_SelectedIndexChanged);
			cmbAspect.SelectedIndexChanged -= new EventHandler(cmbAspect_SelectedIndexChanged);
			cmbPattern.SelectedIndexChanged -= new EventHandler(cmbPattern_SelectedIndexChanged);
			picBackgroundColor.BackColorChanged -= new EventHandler(picBackgroundColor_BackColorChanged);
			cmbVideoSyncMode.SelectedIndexChanged -= new EventHandler(cmbVideoSyncMode_SelectedIndexChanged);
			cmbVideoSyncProcessing.SelectedIndexChanged -= new EventHandler(cmbVideoSyncProcessing_SelectedIndexChanged);

		}

		private void cmbResolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Sends the resolution's value, not its list index, to the controller. IndexToValue
			// finds that value by matching the selected text.
			Controller.SetResolution(Number, IndexToValue());
		}

		private void cmbAspect_SelectedIndexChanged(object sender, EventArgs e)
		{
			Controller.SetOutputAspect(Number, cmbAspect.SelectedIndex);
		}

		private void cmbPattern_SelectedIndexChanged(object sender, EventArgs e)
		{
			Controller.SetTestPattern(Number, cmbPattern.SelectedIndex);
		}

		private void btnBackgroundColor_Click(object sender, EventArgs e)
		{
			// The dialog opens on the current color. Cancel leaves it unchanged. OK sets
			// BackColor, and when that raises BackColorChanged,
			// picBackgroundColor_BackColorChanged passes the color on to the controller.
			colorDialog1.Color = picBackgroundColor.BackColor;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				picBackgroundColor.BackColor = colorDialog1.Color;
			}
		}

		private void cmbVideoSyncMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			Controller.SetVideoSyncMode(Number, cmbVideoSyncMode.SelectedIndex);
		}

		private void cmbVideoSyncProcessing_SelectedIndexChanged(object sender, EventArgs e)
		{
			Controller.SetVideoSyncProcessing(Number, cmbVideoSyncProcessing.SelectedIndex);
		}

		private void picBackgroundColor_BackColorChanged(object sender, EventArgs e)
		{
			// The same color is sent as both the blank color and the back color.
			Controller.SetBlankColorAndBackColor(Number, picBackgroundColor.BackColor, picBackgroundColor.BackColor);
		}
		#endregion
		#region LoadSetting

		private void LoadControls()
		{
			// Handlers are detached while values are loaded, so setting SelectedIndex or BackColor
			// from stored data does not call the controller's setters.
			RemoveEventHandler();
			LoadOutputResolution();
			LoadAspect();
			LoadTestPattern();
			LoadBackgroundColor();
			LoadVideoSyncMode();
			LoadVideoSyncProcessing();
			SetEventHandler();
		}

		private void LoadOutputResolution()
		{
			// With no scan converter slot board for this Number, the control keeps whatever it
			// showed before.
			if (!IsValidScanConverterSlotBoardSettings()) { return; }
			object value = null;
			var query = ProductModelSettingQueryCreator.GetQuery("OUTPUT_IMAGE,RESOLUTION");
			// TryGetMatchValue looks up the value for these units and this Number. When it finds
			// none, the selection is cleared rather than showing a value from an earlier output.
			if (query.TryGetMatchValue(UnitIDs, Number, ref value))
			{
				var resolution = (FDXResolution)value;
				cmbResolution.SelectedIndex = ValueToIndex(resolution.Type);
			}
			else
			{
				cmbResolution.SelectedIndex = -1;
			}
		}

		private void LoadAspect()
		{
			if (!IsValidScanConverterSlotBoardSettings()) { return; }
			object value = null;
			var query = ProductModelSettingQueryCreator.GetQuery("OUTPUT_IMAGE,ASPECT_RATIO");
			if (query.TryGetMatchValue(UnitIDs, Number, ref value))
			{
				var aspect = (int)value;
				cmbAspect.SelectedIndex = aspect;
			}
			else
			{
				cmbAspect.SelectedIndex = -1;
			}
		}

		private void LoadTestPattern()
		{
			if (!IsValidScanConverterSlotBoardSettings()) { return; }
			object value = null;
			var query = ProductModelSettingQueryCreator.GetQuery("OUTPUT_IMAGE,TEST_PATTERN");
			if (query.TryGetMatchValue(UnitIDs, Number, ref value))
			{
				var testPattern = (int)value;
				cmbPattern.SelectedIndex = testPattern;
			}
			else
			{
				cmbPattern.SelectedIndex = -1;
			}
		}

		private void LoadBackgroundColor()
		{
			if (!IsValidScanConverterSlotBoardSettings()) { return; }
			object value = null;
			var query = ProductModelSettingQueryCreator.GetQuery("OUTPUT_IMAGE,BACKGROUND_COLOR");
			if (query.TryGetMatchValue(UnitIDs, Number, ref value))
			{
				var rgbColor = (RGBColor)value;
				picBackgroundColor.BackColor = rgbColor.ToColor();
			}
			else
			{
				// Without a stored color, the swatch falls back to the system control color.
				picBackgroundColor.BackColor = SystemColors.Control;
			}
		}

		private void LoadVideoSyncMode()
		{
			if (!IsValidScanConverterSlotBoardSettings()) { return; }
			object value = null;
			var query = ProductModelSettingQueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_SYNC_MODE");
			// The unit sets video sync mode per board, but the store keeps it per output.
			if (query.TryGetMatchValue(UnitIDs, Number, ref value))
			{
				var videoSyncMode = (int)value;
				// The stored mode is the index into the six-entry sync mode list.
				cmbVideoSyncMode.SelectedIndex = videoSyncMode;
			}
			else
			{
				cmbVideoSyncMode.SelectedIndex = -1;
			}
		}

		private void LoadVideoSyncProcessing()
		{
			if (!IsValidScanConverterSlotBoardSettings()) { return; }
			object value = null;
			var query = ProductModelSettingQueryCreator.GetQuery("OUTPUT_IMAGE,VIDEO_SYNC_PROCESSING");
			if (query.TryGetMatchValue(UnitIDs, Number, ref value))
			{
				var videoSyncProcessing = (int)value;
				// The sync processing list has two entries, so the stored value is expected to be
				// 0 or 1.
				cmbVideoSyncProcessing.SelectedIndex = videoSyncProcessing;
			}
			else
			{
				cmbVideoSyncProcessing.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// ComboBoxのitemを入力する
		/// </summary>
		private void InitComboBox()
		{
			// The list is built from the first unit's model for version "1.00". It is built in the
			// same order that IndexToValue and ValueToIndex walk, so list positions line up with
			// those lookups.
			var unit = ProductModelUnits[UnitIDs.First().ID];
			cmbResolution.Items.Clear();
			foreach (var res in unit.ProductModel.GetResolutionValues("1.00"))
			{ 
				cmbResolution.Items.Add(res.Type.ToComboboxText());
			}
		}

		private int IndexToValue()
		{
			// Finds the selected entry by its display text. For example, if the selected text
			// equals the text of the third resolution entry, that entry's Value is returned; with
			// no match the result is -1.
			foreach (var res in ProductModel.GetResolutionValues("1.00"))
			{
				if (cmbResolution.SelectedItem.ToString() == res.Type.ToComboboxText())
				{
					return res.Value;
				};
			}
			return -1;
		}

		private int ValueToIndex(ResolutionType resolutionType)
		{
			var resolutionValues = ProductModel.GetResolutionValues("1.00");
			// Returns the position of the first entry whose display text matches. For example, a
			// match on the third entry returns 2.
			for (var i = 0; i <= resolutionValues.Count - 1; i++)
			{
				if (resolutionValues[i].Type.ToComboboxText() == resolutionType.ToComboboxText())
				{
					return i;
				}
			}
			return -1;
		}
		#endregion

		/// <summary>
		/// The first unit's model stands for all units in the panel. UnitIDs must be non-empty, or
		/// First throws.
		/// </summary>
		private ProductModel ProductModel => ProductModelUnits[UnitIDs.First().ID].ProductModel;

		private bool IsValidScanConverterSlotBoardSettings()
		{
			// The board check is made per output Number, so outputs of the same units can differ.
			if (!BoardValidater.HasScanConverterSlotBoard(Number))
			{
				return false;
			}
			return true;
		}
	}
}
