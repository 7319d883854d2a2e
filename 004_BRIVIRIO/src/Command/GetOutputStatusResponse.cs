/*
 * Turns an output-status reply into a MonitorStatus holding an HDMI string and an SDI string, and
 * dispatches it. Response picks the parser from the unit's ProductModel and throws
 * ArgumentException for any model it does not list. In both parsers a leading head value of 0, 1
 * or 2 decides which strings follow: 0 means both, 1 means HDMI only and 2 means SDI only. The
 * head value also sets how many parameters must be present. The LANLAREL parser sends to
 * OthersMenu.OutputStatus with index 1. The FDX_S parser reads a node ID first and uses it as the
 * index under VIEW_STATUS/SINK_DEVICE_STATUS.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// 出力ステータス応答クラスです。
    /// </summary>
    public class GetOutputStatusResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives the MonitorStatus built from each reply; set once in the constructor.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        #region Interface properties
        /// <summary>
        /// 固有番号を取得します
        /// </summary>
        public string CommandFormat { get { return "@GOS"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetOutputStatusResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// The LANLAREL and FDX_S models take different layouts, the FDX_S one having a leading
        /// node ID; other models throw.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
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

        /// <summary>
        /// This parser handles the layout without a node ID: a head value followed by the HDMI
        /// and/or SDI strings.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // The head value has to be read first, because it decides both the expected parameter
            // count and which slot holds the SDI string.
            int headParam;
            if (!int.TryParse(splitted_commands[0], out headParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // Only 0, 1 or 2 pass; any other integer returns PARAMETER_ERROR.
            if (new List<int> { 0, 1, 2 }.Contains(headParam) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            MonitorStatus monitorStatus = null;
            // The HDMI and SDI values stay strings and are not parsed or range-checked.
            string hdmiParam = splitted_commands[1];
            // With head 2 the SDI string sits in slot 1, because no HDMI value comes before it.
            // Otherwise it is in slot 2. Slot 2 is read even when head is 1, but that value is
            // then discarded.
            string sdiParam = headParam == 2 ? splitted_commands[1] : splitted_commands[2];

            // Each branch checks the parameter count only after both strings have been read.
            // Examples: "0,a,b" needs 3 parameters and gives MonitorStatus(a, b); "1,a" needs 2
            // and gives (a, null); "2,b" needs 2 and gives (null, b).
            switch (headParam)
            {
                case 0:
                    {
                        // With both outputs present the reply must hold exactly 3 parameters:
                        // head, HDMI and SDI.
                        if (dummyint_id != 3)
                        {
                            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                        }
                        monitorStatus = new MonitorStatus(hdmiParam, sdiParam);
                        break;
                    }
                case 1:
                    {
                        // With HDMI only, the reply must hold exactly 2 parameters; the SDI side
                        // is passed as null.
                        if (dummyint_id != 2)
                        {
                            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                        }
                        monitorStatus = new MonitorStatus(hdmiParam, null);
                        break;
                    }
                case 2:
                    {
                        // With SDI only, the reply must hold exactly 2 parameters; the HDMI side
                        // is passed as null.
                        if (dummyint_id != 2)
                        {
                            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                        }
                        monitorStatus = new MonitorStatus(null, sdiParam);
                        break;
                    }
                default:
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }
            }

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(OthersMenu.OutputStatus.ToPath(this.ProductID, 1), monitorStatus);

            System.Console.WriteLine("Response_GetOutputStatusResponse");
            // Dispatch happens only when one of the three head cases produced a MonitorStatus.
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// Same layout as ResponseInLANLAREL01UHD with a node ID put in front, so each required count is
        /// one higher: 4 for both outputs and 3 for a single one. Example: "2,0,a,b" publishes
        /// MonitorStatus(a, b) under node 2.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            System.Console.WriteLine("Response_Start:" + brivirioCommand);

            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            //ノードID
            int nodeID;
            // The node ID is parsed but has no range check; it becomes the path index as written,
            // so "0" or a negative value goes into the path unchanged.
            if (!int.TryParse(splitted_commands[0], out nodeID))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int headParam;
            if (!int.TryParse(splitted_commands[1], out headParam))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            if (new List<int> { 0, 1, 2 }.Contains(headParam) == false)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            MonitorStatus monitorStatus = null;
            // Every slot is shifted by one from the LANLAREL layout: HDMI is in slot 2, and SDI is
            // in slot 2 for head 2 or slot 3 otherwise.
            string hdmiParam = splitted_commands[2];
            string sdiParam = headParam == 2 ? splitted_commands[2] : splitted_commands[3];

            switch (headParam)
            {
                case 0:
                    {
                        // Counts here include the node ID, so both outputs need 4 and a single
                        // output needs 3.
                        if (dummyint_id != 4)
                        {
                            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                        }
                        monitorStatus = new MonitorStatus(hdmiParam, sdiParam);
                        break;
                    }
                case 1:
                    {
                        if (dummyint_id != 3)
                        {
                            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                        }
                        monitorStatus = new MonitorStatus(hdmiParam, null);
                        break;
                    }
                case 2:
                    {
                        if (dummyint_id != 3)
                        {
                            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                        }
                        monitorStatus = new MonitorStatus(null, sdiParam);
                        break;
                    }
                default:
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }
            }

            //BRIVIRIOFluxにデータを投げる
            var data = new BRIVIRIOFlux.APIData(BRIVIRIOAsidePath.CreatePath(this.ProductID, "VIEW_STATUS", "SINK_DEVICE_STATUS", nodeID.ToString()), monitorStatus);

            System.Console.WriteLine("Response_GetOutputStatusResponse");
            // Exactly one item is dispatched per reply, keyed by the node ID taken from the first
            // parameter.
            Dispatcher.Dispatch(data);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

    }
}
