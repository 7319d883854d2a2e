/*
 * Parses serial port settings from a reply and dispatches them under this product's COM_PORT
 * PARAMETERS path, in a layout that depends on the model family. FDX_S models need exactly four
 * fields, which are checked one by one and dispatched together as a single RS232CParameter at
 * entry 1. MSD62EX models send any number of values from 0 to 47, and each one is dispatched as an
 * int at entry n, counting from 1. Both families therefore write under the same PARAMETERS path,
 * though the value types differ. Any other model makes Response throw ArgumentException.
 */
namespace BRIVIRIO.Command
{
    using System;
    using BRIVIRIOFlux;

    /// <summary>
    ///  GetRS232CParameterResponse protocol command class.
    /// 
    /// BRIVIRIO.Command.GetRS232CParameterResponse
    ///     {BRIVIRIOFlux.Store
    ///         [Post] -> (path:, apiData:)
    ///      }
    /// </summary>
    public class GetRS232CParameterResponse : IResponse
    {
        /// <summary>
        ///  機種名取得
        /// </summary>
        public ProductModel Model { get; private set; }
        /// <summary>
        ///  データ格納枠
        /// </summary>
        private Dispatcher Dispatcher { get; set; }
        /// <summary>
        ///  製品ID
        ///  製品出荷時に設定する341フォーマットの機種の識別番号
        /// </summary>
        private string _ProductID { get; set; }
        /// <summary>
        ///  コマンド
        /// </summary>
        public string CommandFormat
        {
            get
            {
                return "@GCT";
            }
        }
        /// <summary>
        ///  製品ID
        ///  製品出荷時に設定する341フォーマットの機種の識別番号
        /// </summary>
        public string ProductID
        {
            get
            {
                return this._ProductID;
            }
        }

        /// <summary>
        ///  初期化
        /// </summary>
        public GetRS232CParameterResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            this.Model = unit.ProductModel;
            this._ProductID = unit.ProductID;
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            // The eight FDX_S models and the four MSD62EX variants go to different parsers with
            // different parameter layouts.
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
                    return this.ResponseInFDX2Series(brivirioCommand);

                case ProductModel.MSD62EX:
                case ProductModel.MSD62EX_RE1:
                case ProductModel.MSD62EX_RE2:
                case ProductModel.MSD62EX_RE3:
                    return this.ResponseInMSD62Series(brivirioCommand);

                // An unlisted model raises an exception rather than returning an error result.
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            // An FDX2 reply is exactly four parameters in the order @SCT sends them: baud rate,
            // data bits (0-1, held in parity below), parity (0-2, held in dataCount) and stop bit.
            string[] data = new string[256];
            // len is checked against 4 before any slot of data is read.
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            // 引数チェック(パラメータ数の判定)
            if (len != 4)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!int.TryParse(data[0], out int baudRate))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (baudRate < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // The baud rate arrives as a code from 0 to 4, so a literal rate such as 9600 fails
            // here.
            if (4 < baudRate)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // The data bits value must be 0 or 1.
            if (!int.TryParse(data[1], out int parity))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (parity < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // With the check above, 0 and 1 are the only values that pass.
            if (1 < parity)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // The parity value must be between 0 and 2.
            if (!int.TryParse(data[2], out int dataCount))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (dataCount < 0)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // With the check above, 0, 1 and 2 pass and 3 fails.
            if (2 < dataCount)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (!int.TryParse(data[3], out int stopBit))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            if (stopBit < -2)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // A stop bit value of 2 fails at this upper bound.
            if (1 < stopBit)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // 記録
            RS232CParameter parameter = new RS232CParameter(baudRate, parity, dataCount, stopBit);
            // Constructor arguments follow the reply order, data[0] to data[3]. The entry is fixed
            // at 1 and wrapped in APIData.
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(new[] { this.ProductID, "COM_PORT", "PARAMETERS", "1" }), parameter);
            // This single dispatch runs only after all four fields pass.
            Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] data = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            // Asideにデータの記録
            for (int i = 1; i <= len; ++i)
            {
                // Parameter i - 1 goes to entry i, so a reply with three values fills entries 1 to
                // 3; when a later value fails, the earlier ones have already been dispatched.
                if (!int.TryParse(data[i - 1], out int rs232cParameter))
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // Both ends are inclusive: 0 and 47 pass, 48 fails.
                if (rs232cParameter < 0 || 47 < rs232cParameter)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                //表示パスの作成
                string path = BRIVIRIOAsidePath.CreatePath(new[] { this.ProductID, "COM_PORT", "PARAMETERS", i.ToString() });

                // 記録
                Dispatcher.Dispatch(path, rs232cParameter);
            }

            // With zero parameters nothing is dispatched and Success is still returned.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
