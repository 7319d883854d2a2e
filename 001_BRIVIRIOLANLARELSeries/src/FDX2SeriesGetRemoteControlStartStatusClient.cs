/*
 * Reads the full remote-control state of one FDX2 unit by running eighteen category queries in a
 * fixed order, from cross points through audio boards. GetStatusFromUnit calls one private step
 * per category. Each step builds a new category client from the shared FDX2SeriesObject and
 * ProductID, runs that client's GetStatusFromUnit, then invokes the optional progress callback.
 * The first step that returns false ends the sequence, so later categories are not queried. The
 * model of the first unit in ProductModelUnits is read once at construction and decides whether
 * the multi-window step talks to the unit.
 */
using System;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries {
    public class FDX2SeriesGetRemoteControlStartStatusClient {

        private FDX2SeriesObject FDX2SeriesObject { get; set; }
        private string ProductID { get; set; }
        private ProductModel Model { get; set; }
        private ProductModelSettingQueryCreator QueryCreator { get; set; }

        /// <summary>
        /// ProductID is stored as given and passed to every category client. Model comes from the
        /// first entry of ProductModelUnits, and First() throws InvalidOperationException when that
        /// collection is empty, so the object must hold at least one unit before this client is
        /// built.
        /// </summary>
        public FDX2SeriesGetRemoteControlStartStatusClient(FDX2SeriesObject fdx2SeriesObject, string productID) {
            this.FDX2SeriesObject = fdx2SeriesObject;
            this.ProductID = productID;
            this.Model = this.FDX2SeriesObject.ProductModelUnits.First().ProductModel;
            this.QueryCreator = new ProductModelSettingQueryCreator(fdx2SeriesObject);
        }

        /// <summary>
        /// Returns true only when every step succeeds. The callback runs once per completed step,
        /// before that step's result is checked, so a failing step still counts. For example, if
        /// the EDID step (the tenth) fails, the callback has run ten times, RS-232C and every later
        /// category are skipped, and false is returned.
        /// </summary>
        public bool GetStatusFromUnit(Action countSequenceAction = null) {

            if (GetCrossPointFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetOutputImageStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetOutputSettingStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetInputImageStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetInputTimingStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetInputSettingStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetPictureAdjustmentStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetOutputAudioStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetInputAudioStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetEDIDStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetRS232CStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetLANStatusFromUnit(countSequenceAction) == false) {
                return false;
            }

            if (GetPresetMemoryStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetBitmapStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetMultiWindowFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetSystemSettingsStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetBoardStatusFromUnit(countSequenceAction) == false) {
                return false;
            }
            if (GetAudioBoardSettingsFromUnit(countSequenceAction) == false) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Fixed at 18, the number of steps GetStatusFromUnit runs, so a caller can size a progress
        /// display against the callback count. Adding or removing a step means changing this value
        /// as well.
        /// </summary>
        public int TotalSequenceCount {
            get {
                return 18;
            }
        }

        /// <summary>
        /// Every step below follows the same pattern. It creates a fresh client per call and passes
        /// no callback down to it. The callback is raised here after the client returns, whatever
        /// the result.
        /// </summary>
        bool GetCrossPointFromUnit(Action countSequenceAction = null) {
          FDX2SeriesGetRemoteControlCrossPointClient client = new FDX2SeriesGetRemoteControlCrossPointClient(FDX2SeriesObject, ProductID);
          var result                                        = client.GetStatusFromUnit();
          if (countSequenceAction != null) countSequenceAction();
          return result;
        }

        bool GetOutputImageStatusFromUnit(Action countSequenceAction = null) {
          FDX2SeriesGetRemoteControlOutputImageClient client = new FDX2SeriesGetRemoteControlOutputImageClient(FDX2SeriesObject, ProductID);
          var result                                         = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        bool GetOutputSettingStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlOutputSettingsClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }


        bool GetInputImageStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlInputImageClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        private bool GetInputTimingStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlInputTimingClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        bool GetInputSettingStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlInputSettingsClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }


        private bool GetPictureAdjustmentStatusFromUnit(Action countSequenceAction = null) {
          FDX2SeriesGetRemoteControlPictureAdjustmentClient client = new FDX2SeriesGetRemoteControlPictureAdjustmentClient(FDX2SeriesObject, ProductID);
          var result                                               = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        private bool GetEDIDStatusFromUnit(Action countSequenceAction = null) {
          FDX2SeriesGetRemoteControlEDIDClient client = new FDX2SeriesGetRemoteControlEDIDClient(FDX2SeriesObject, ProductID);
          var result                                  = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }


        private bool GetOutputAudioStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlOutputAudioSettingsClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        private bool GetInputAudioStatusFromUnit(Action countSequenceAction = null)
        {
            var client = new FDX2SeriesGetRemoteControlInputAudioSettingsClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        private bool GetAudioBoardSettingsFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlAudioBoardSettingsClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }


        bool GetRS232CStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlRS232CClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        private bool GetLANStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlLANClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }


        private bool GetPresetMemoryStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlPresetMemoryClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }


        private bool GetBitmapStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlBitmapClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }


        private bool GetMultiWindowFromUnit(Action countSequenceAction = null) {
            // FP009M units skip the multi-window query entirely and report success, so the
            // sequence goes straight on to the system settings step.
            if (Model == ProductModel.FP009M) {
                return true;
            }
            var client = new FDX2SeriesGetRemoteControlMultiWindowClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        private bool GetSystemSettingsStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlSystemSettingsClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        private bool GetBoardStatusFromUnit(Action countSequenceAction = null) {
            var client = new FDX2SeriesGetRemoteControlBoardClient(FDX2SeriesObject, ProductID);
            var result = client.GetStatusFromUnit();
            if (countSequenceAction != null) countSequenceAction();
            return result;
        }

        /// <summary>
        /// Only in Edit mode does this send an input-status get command for the given input number
        /// to the unit. In any other mode it returns true without contacting the unit. False means
        /// the send reported failure.
        /// </summary>
        private bool GetInputSignal(int number) {
            if (ApplicationMode.CurrentMode == ApplicationModeType.Edit) {
                var command = BRIVIRIO.IO.InputStatusCommand.CreateGetCommand(number);
                if (FDX2SeriesObject.Clients.SendToUnit(ProductID, command).IsSuccess == false) {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Looks up the stored value at the VIEW_STATUS / INPUT_STATUS / number path of the given
        /// unit. Returns true unless InputSignal.IsNoSignal classifies that value as no signal. It
        /// reads the unit's stored values only and sends nothing to the unit.
        /// </summary>
        private bool HasInputSignal(string productID, int number) {
            var targetPath = BRIVIRIOAsidePath.CreatePath(productID, "VIEW_STATUS", "INPUT_STATUS", number.ToString());
            // The cast assumes the stored value is an InputSignal; a value of another type throws
            // InvalidCastException here.
            var signal = (InputSignal)FDX2SeriesObject.ProductModelUnits[productID].GetValue(targetPath);
            return InputSignal.IsNoSignal(signal) == false;
        }

    }
}
