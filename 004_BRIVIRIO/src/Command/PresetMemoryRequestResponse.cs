/*
 * Parses preset memory replies and stores the results through the Dispatcher. The edit cross point
 * handler serves FDX_S units only and sends one CrossPointMemory per device. The data handler
 * serves LANLAREL_01UHD and LANLAREL_01HD only, and the name handler serves both families with
 * separate parsers. Each class takes its model and product ID from the unit at construction and
 * throws ArgumentException from Response for models it does not list. It returns PARAMETER_ERROR
 * with nothing dispatched when the count or a value is out of range.
 */
using System;
using System.Collections.Generic;
using BRIVIRIOFlux;
using BRIVIRIO.Command;

#pragma warning disable CS1591 // 公開されている型またはメンバーの XML コメントがありません
namespace BRIVIRIO.Command
{
    /// <summary>
    /// Reads a device id followed by any number of cross point values and stores them as one list
    /// under PRESET_MEMORY/EDIT_CROSS_POINT/&lt;device id&gt;.
    /// </summary>
    public class GetEditCrossPointMemoryResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GCM"; } }

        public string ProductID { get { return _ProductID; } }

        public GetEditCrossPointMemoryResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            // MONITOR_ASPECT names index 0, which here holds the device id.
            const int MONITOR_ASPECT = 0;
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            Console.WriteLine("Response_EDIT_CROSS_POINT");
            if (!int.TryParse(parameters[MONITOR_ASPECT], out int device_id))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            List<int> bitmap_id_list = new List<int>();
            // Values start after the device id and need only be at least -2; the reply 1,3,-1
            // yields device 1 with [3, -1]. A device id with no values yields an empty list.
            for (int i = MONITOR_ASPECT + 1; i <= len - 1; i++)
            {
                if (!int.TryParse(parameters[i], out int cpm_value))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                if (cpm_value < -2)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                bitmap_id_list.Add(cpm_value);
            }
            string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "PRESET_MEMORY", "EDIT_CROSS_POINT", device_id.ToString());
            CrossPointMemory data = new CrossPointMemory(bitmap_id_list, "");
            APIData apiData = new APIData(path, data);
            // A single dispatch after the loop, so any rejected value means nothing is stored.
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    public class GetPresetMemoryDataResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GPD"; } }

        public string ProductID { get { return _ProductID; } }

        public GetPresetMemoryDataResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // The reply must have exactly 17 parameters, yet only the first two are read: the
            // index, and the value forwarded as a string.
            if (len != 17)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!int.TryParse(parameters[0], out int index))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // The preset index must be 1..9 for these models; the LANLAREL name parser applies the
            // same bound.
            if (index < 1)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (index > 9)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            var data = parameters[1];
            // Writes to the same PresetMemory.ToPath(ProductID, index) key that the name handler's
            // LANLAREL branch uses.
            var apiData = new APIData(PresetMemoryMenu.PresetMemory.ToPath(this.ProductID, index), data);
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }

    public class GetPresetMemoryNameResponse : IResponse
    {
        private Dispatcher Dispatcher { get; set; }
        public ProductModel Model { get; private set; }
        private string _ProductID { get; set; }

        public string CommandFormat { get { return "@GPN"; } }

        public string ProductID { get { return _ProductID; } }

        public GetPresetMemoryNameResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;
            switch (this.Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    result = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }
            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            // Exactly two parameters: the index, then the name, which is forwarded unchanged as a
            // string with no length or content check.
            if (len != 2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (!int.TryParse(parameters[0], out int index))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            if (index < 1)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // Fixed 1..9 bound for LANLAREL, unlike the FDX2 parser, which asks the model for its
            // count.
            if (index > 9)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            var data = parameters[1];
            var apiData = new APIData(PresetMemoryMenu.PresetMemory.ToPath(this.ProductID, index), data);
            this.Dispatcher.Dispatch(apiData);
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// The FDX2 reply is the index, 1 to the model's preset memory count, and the name, stored
        /// under PRESET_MEMORY.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);
            if (len != 2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // The || chain short-circuits, so the bounds are compared only after a successful
            // parse. The upper bound comes from this.Model.PresetMemory() and so can differ
            // between FDX_S models.
            if (!int.TryParse(parameters[0], out int index) || index < 1 || index > this.Model.PresetMemory())
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            // The path is built with CreatePath from the menu's ID and the index, rather than with
            // ToPath as in the LANLAREL branch.
            var path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "PRESET_MEMORY", PresetMemoryMenu.PresetMemory.ToID(), index.ToString());
            this.Dispatcher.Dispatch(new APIData(path, parameters[1]));
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
#pragma warning restore CS1591 // 公開されている型またはメンバーの XML コメントがありません
