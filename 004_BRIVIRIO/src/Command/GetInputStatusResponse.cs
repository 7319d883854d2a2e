/*
 * Handles the "@GIS" input status reply by building an InputSignal from the parameters and
 * dispatching it for the unit's product ID. Response uses the LANLAREL01 layout for the two
 * LANLAREL models and the FDX layout for the eight FDX models, and throws ArgumentException for
 * any other model. Both layouts carry a system code that selects either all inputs or a single
 * one. A single value goes into the InputSignal argument for that input, and the other arguments
 * are null. The LANLAREL layout always dispatches to input 1 through OthersMenu.InputStatus, while
 * the FDX layout takes a window number from its first parameter and builds a
 * VIEW_STATUS/INPUT_STATUS path from it.
 */
using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// <para>入力情報要求応答応答 (LANLAREL01_UHD)</para>
    /// </summary>
    public class GetInputStatusResponse : IResponse
    {
        /// <summary>
        /// 商品番号
        /// </summary>
        public ProductModel Model { get; private set; }

        /// <summary>
        /// ディスパッチャー
        /// </summary>
        Dispatcher Dispatcher { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        private string _ProductID { get; set; }
                
        /// <summary>
        /// BRIVIRIOCommand
        /// </summary>
        public string CommandFormat
        {
            get
            {
                // The responder picks this module when this text occurs in the incoming message.
                return "@GIS";
            }
        }        

        /// <summary>
        /// 商品ID
        /// </summary>
        public string ProductID
        {
            get
            {
                return _ProductID;
            }
        }           

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unit">ProductModelUnit</param>
        /// <param name="dispatcher">Dispatcher</param>
        public GetInputStatusResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // Model decides which of the two parsers Response runs, and ProductID is the first
            // path segment of the dispatched data.
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        /// <summary>
        /// 応答関数
        /// </summary>
        /// <param name="brivirioCommand">BRIVIRIOCommand</param>
        /// <returns>応答結果</returns>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult ret = null;

            // The two layouts differ in shape. LANLAREL uses a four-input InputSignal with no
            // window number, while FDX puts a window number first and uses a five-input
            // InputSignal with an extra SDI-12G value.
            switch (Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                     ret = ResponseInLANLAREL01UHD(brivirioCommand);
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    ret = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }

            return ret;
        }

        /// <summary>
        /// 応答関数 ※LANLAREL01UHD用
        /// </summary>
        /// <param name="brivirioCommand">BRIVIRIOCommand</param>
        /// <returns>応答結果</returns>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] parameters = new string[256];

            // The returned count drives the exact-count checks below; a valid system code alone is
            // not enough to accept a message.
            int readParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // LANLAREL01 layout: system code first, then one value for a single input, or four values
            // for code 0.
            int systemCode;
            // 引数検査(システム)
            if (!Int32.TryParse(parameters[0], out systemCode))
            {
                // A first value that is not an integer ends here, before the count is checked.
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // 引数検査(システムの範囲)
            if(systemCode != 0 &&
                    systemCode != 1 &&
                    systemCode != 2 &&
                    systemCode != 3 &&
                    systemCode != 4)
            {
                // Only codes 0 to 4 pass: 0 carries all four inputs, and 1 to 4 carry one input
                // each, as the cases below show.
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            InputSignal inputSignal = null;
            // Slots 1 to 4 are read before the count is known. Only code 0 uses all four; the
            // single-input codes use slot 1 alone.
            string sdi = parameters[1];
            string hdmi = parameters[2];
            string dviD = parameters[3];
            string displayPort = parameters[4];

            // 入力方式により分岐
            switch (systemCode)
            {
                // SDI, HDMI, DVI-D, DP
                case 0:

                    // Code 0 needs exactly 5 values: the code, then the four inputs in SDI, HDMI,
                    // DVI-D, DisplayPort order.
                    if (readParameterCount != 5)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    inputSignal = new InputSignal(sdi, hdmi, dviD, displayPort); 
                    break;

                // SDI
                case 1:

                    // Each single-input code needs exactly 2 values, the code and one input. "1,A"
                    // gives an InputSignal with only SDI set, while "1,A,B" fails this count.
                    if (readParameterCount != 2)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    inputSignal = new InputSignal(sdi, null, null, null);
                    break;

                // HDMI
                case 2:

                    if (readParameterCount != 2)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    // This is the same slot 1 value that sdi holds, placed in the HDMI position.
                    // Codes 3 and 4 likewise move slot 1 into the DVI-D and DisplayPort positions.
                    inputSignal = new InputSignal(null, parameters[1], null, null);

                    break;

                // DVI-D
                case 3:

                    if (readParameterCount != 2)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    inputSignal = new InputSignal(null, null, parameters[1], null);

                    break;

                // DP
                case 4:

                    if (readParameterCount != 2)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    inputSignal = new InputSignal(null, null, null, parameters[1]);

                    break;
                default:
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // The LANLAREL01 path always uses index 1, because this layout carries no window number.
            APIData apiData = new APIData(OthersMenu.InputStatus.ToPath(this.ProductID, 1), inputSignal);
            System.Console.WriteLine("Response_GetInputStatusResponse");
            // Dispatched only after both code and count matched; every rejected message returns
            // earlier, so nothing partial is sent.
            Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);

        }

        /// <summary>
        /// 応答関数 ※FDX2Series用
        /// </summary>
        /// <param name="brivirioCommand">BRIVIRIOCommand</param>
        /// <returns>応答結果</returns>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            // Logs the raw command here, then the parameter count and the built path, to the
            // console.
            System.Console.WriteLine("Response_Start:" + brivirioCommand);
            string[] parameters = new string[256];

            int readParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            System.Console.WriteLine("Response_ParameterCount:" + readParameterCount);

            int windowIndex;
            // 引数検査(ウインドウ番号)
            if (!Int32.TryParse(parameters[0], out windowIndex))
            {
                // The window number may be any integer; no range is checked, so 0 or a negative
                // value goes into the path as given.
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            int systemCode;
            // 引数検査(システム)
            if (!Int32.TryParse(parameters[1], out systemCode))
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            // The FDX layout adds code 5: 0 carries all five inputs, and 1 to 5 carry a single
            // input.
            if (systemCode != 0 &&
                    systemCode != 1 &&
                    systemCode != 2 &&
                    systemCode != 3 &&
                    systemCode != 4 &&
                    systemCode != 5)
            {
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            InputSignal inputSignal = null;
            // Slots 2 to 6 follow the window number and code; the single-input codes read slot 2
            // only.
            string sdi = parameters[2];
            string sdi_12g = parameters[3];
            string hdmi = parameters[4];
            string dviD = parameters[5];
            string displayPort = parameters[6];

            // 入力方式により分岐
            switch (systemCode)
            {
                // SDI, SDI-12, HDMI, DVI-D, DP
                case 0:

                    // Code 0 requires 7 parameters (window, code and five inputs); codes 1 to 5
                    // require 3, so the single input is in slot 2. Each of codes 1 to 5 reads
                    // its value from that slot.
                    if (readParameterCount != 7)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    // Arguments are in SDI, SDI-12G, HDMI, DVI-D, DisplayPort order. For example,
                    // "2,0,a,b,c,d,e" puts a to e in those positions for window 2.
                    inputSignal = new InputSignal(sdi, sdi_12g, hdmi, dviD, displayPort);
                    break;

                // SDI
                case 1:

                    if (readParameterCount != 3)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    inputSignal = new InputSignal(sdi, null, null, null, null);
                    break;

                // SDI-12G
                case 2:

                    if (readParameterCount != 3)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    // The one value in slot 2 moves to the argument matching the code: code 2 to
                    // SDI-12G here, 3 to HDMI, 4 to DVI-D and 5 to DisplayPort.
                    inputSignal = new InputSignal(null, parameters[2], null, null, null);

                    break;

                // HDMI
                case 3:

                    if (readParameterCount != 3)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    inputSignal = new InputSignal(null, null, parameters[2], null, null);

                    break;

                // DVI-D
                case 4:

                    if (readParameterCount != 3)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    inputSignal = new InputSignal(null, null, null, parameters[2], null);

                    break;

                // DP
                case 5:

                    if (readParameterCount != 3)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }

                    inputSignal = new InputSignal(null, null, null, null, parameters[2]);

                    break;
                default:
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }

            // For "4,3,X", the path is ProductID/VIEW_STATUS/INPUT_STATUS/4 and the InputSignal
            // carries X in its HDMI position only.
            string path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "VIEW_STATUS", "INPUT_STATUS", windowIndex.ToString() });
            System.Console.WriteLine("Response_Path:"+path);
            APIData apiData = new APIData(path, inputSignal);
            System.Console.WriteLine("Response_GetInputStatusResponse");
            Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);

        }
    }
}
