/*
 * Applies input picture settings to a fixed group of display units and reads them back. The
 * settings are position, size, aspect, contrast, brightness, gamma, sharpness, hue and saturation.
 * Each setter dispatches one APIData record per unit through the Dispatcher taken from the owning
 * multi-object, then, only in Synchronize mode, sends one command to all units through the shared
 * client group. GetInputTimingFromUnit first requests the input status, then checks the first
 * unit's stored status, and only when that unit has a signal does it request the nine picture
 * settings in a fixed order. Every getter returns false, without sending, outside Synchronize
 * mode.
 */
using System.Collections.Generic;
using System.Linq;
using IO = BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class InputTimingController
    {
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }
        private List<MultiDisplayUnitID> UnitIDs { get; set; }
        private IO.ProductModelClientGroup Clients { get; set; }
        /// <summary>
        /// This is kept besides Dispatcher and Clients because HasInputSignal reads stored unit
        /// values through its ProductModelUnits.
        /// </summary>
        private LANLARELSeriesMultiObject LANLARELSeriesObject { get; set; }

        public InputTimingController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            // ToList copies the IDs once and keeps their order, which matters because
            // GetInputTimingFromUnit checks only the first entry.
            this.UnitIDs = unitIDs.ToList();
            this.Dispatcher = lanlarelSeriesObject.Dispatcher;
            this.Clients = lanlarelSeriesObject.Clients;
            this.LANLARELSeriesObject = lanlarelSeriesObject;
        }

        public void SetInputPosition(int horizontalPosition, int verticalPosition)
        {
            // The same VideoPosition instance is dispatched for every unit and encoded into the
            // command, so the local state and the units receive identical values.
            VideoPosition data = new VideoPosition(horizontalPosition, verticalPosition);
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputPosition, 1), data);
                this.Dispatcher.Dispatch(apiData);
            }

            // The mode is read per call, so outside Synchronize only the local dispatch happens
            // and no unit is contacted.
            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.PositionInputCommand.CreateSetCommand(data);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetInputSize(int horizontalSize, int verticalSize)
        {
            // Width and height travel together in one VideoSize, so each unit gets one record
            // rather than two.
            VideoSize data = new VideoSize(horizontalSize, verticalSize);
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputSize, 1), data);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.SizeInputCommand.CreateSetCommand(data);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetInputAspect(int aspect)
        {
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                // The raw int goes unchanged to both the dispatch and AspectCommand, with no range
                // check here.
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputAspect, 1), aspect);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.AspectCommand.CreateSetCommand(aspect);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetInputContrast(int red, int green, int blue)
        {
            // The three channels are packed into one RGBColor, so a single dispatch per unit and a
            // single command cover all three.
            RGBColor data = new RGBColor(red, green, blue);
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputContrast, 1), data);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.InputContrastCommand.CreateSetCommand(data);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetInputBrightness(int bringhtness)
        {
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                // The plain int is stored as is, unlike gamma, which is scaled before it is
                // stored.
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputBrightness, 1), bringhtness);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.InputBrightnessCommand.CreateSetCommand(bringhtness);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetInputGamma(double gamma)
        {
            // Gamma is carried as an integer in tenths, so 2.2 becomes 22. Convert.ToInt32 rounds
            // halves to even: 2.25 gives 22.5, which becomes 22, while 2.75 gives 27.5, which
            // becomes 28.
            int intGamma = System.Convert.ToInt32(gamma * 10);
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                // The dispatched value and the command both use the scaled integer, never the
                // original double.
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputGamma, 1), intGamma);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.InputGammaCommand.CreateSetCommand(intGamma);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetInputSharpness(int sharpness)
        {
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputSharpness, 1), sharpness);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.InputSharpnessCommand.CreateSetCommand(sharpness);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetInputHue(int hue)
        {
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputHue, 1), hue);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.InputHueCommand.CreateSetCommand(hue);
                // As with every setter, one command goes to all units at once rather than one
                // command per unit.
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        public void SetInputSaturation(int saturation)
        {
            foreach (MultiDisplayUnitID id in this.UnitIDs)
            {
                BRIVIRIOFlux.APIData apiData = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(id.ID, InputTimingMenu.InputSaturation, 1), saturation);
                this.Dispatcher.Dispatch(apiData);
            }

            if (ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                string command = IO.InputSaturationCommand.CreateSetCommand(saturation);
                this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command);
            }
        }

        /// <summary>
        /// 入力タイミングを映像出力機器から取得する
        /// </summary>
        /// <returns>映像出力機器に入力映像があったら true、なかったら false</returns>
        public bool GetInputTimingFromUnit()
        {
            // If the status request fails, or the mode is not Synchronize, nothing else is
            // requested and false is returned.
            if (!this.GetInputSignal())
                return false;

            // Only the first unit's stored status decides for the whole group. First throws
            // InvalidOperationException when the list is empty. With no signal the method skips
            // all picture requests and returns true.
            if (this.HasInputSignal(this.UnitIDs.First().ID))
            {
                // The nine requests run in this order and stop at the first failure. For example,
                // if the aspect request fails, the contrast through saturation requests are never
                // sent and false is returned.
                if (!this.GetInputPosition())
                    return false;

                if (!this.GetInputSize())
                    return false;

                if (!this.GetInputAspect())
                    return false;

                if (!this.GetInputContrast())
                    return false;

                if (!this.GetInputBrightness())
                    return false;

                if (!this.GetInputGamma())
                    return false;

                if (!this.GetInputSharpness())
                    return false;

                if (!this.GetInputHue())
                    return false;

                if (!this.GetInputSaturation())
                    return false;
            }

            // True means either that every request succeeded or that the first unit had no signal,
            // so true alone does not say whether picture values were fetched.
            return true;
        }

        public bool GetInputSignal()
        {
            // Returning false here makes a non-synchronized mode look the same as a failed send to
            // GetInputTimingFromUnit.
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            // The get command is always built for the LANLAREL040L7HQ model, whatever the models of the
            // units in the group.
            string command = IO.InputStatusCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            // IsSuccess reports only whether the send succeeded, and no returned data is read
            // here.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputPosition()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            // Like every getter below, this sends one command built for a single fixed product
            // model to all units in the group.
            string command = IO.PositionInputCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputSize()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.SizeInputCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputAspect()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.AspectCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputContrast()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.InputContrastCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputBrightness()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.InputBrightnessCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputGamma()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.InputGammaCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            // The value that comes back, if any, is not scaled back from tenths here.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputSharpness()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.InputSharpnessCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputHue()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.InputHueCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        public bool GetInputSaturation()
        {
            if (ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
                return false;

            string command = IO.InputSaturationCommand.CreateGetCommand(ProductModel.LANLAREL_01UHD);
            // This is the last request in the chain run by GetInputTimingFromUnit, so its result
            // becomes the method's result when all earlier requests succeed.
            return this.Clients.SendToUnits(this.UnitIDs.Select(s => s.ID), command).IsSuccess;
        }

        /// <summary>
        /// 映像出力機器が入力信号を持っているかどうか
        /// </summary>
        /// <param name="productID">映像出力機器のID</param>
        /// <returns>信号を持っていたら true、信号がなかったら false</returns>
        public bool HasInputSignal(string productID)
        {
            // The path is built the same way the setters build theirs, here keyed by
            // OthersMenu.InputStatus, so it finds the stored status for this unit.
            string path = BRIVIRIOAsidePath.CreatePath(productID, OthersMenu.InputStatus, 1);
            // This reads the value held by the unit object instead of querying the hardware, so
            // the result is only as current as the last status stored there.
            object value = this.LANLARELSeriesObject.ProductModelUnits[productID].GetValue(path);
            // The stored object is cast to InputSignal, and a value of another type makes this
            // cast throw InvalidCastException.
            return !InputSignal.IsNoSignal((InputSignal)value);
        }
    }
}
