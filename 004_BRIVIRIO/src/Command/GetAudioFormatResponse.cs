/*
 * Parses a device reply carrying seven audio format entries, checks each index and value, and
 * hands the seven values to the Dispatcher as one AudioFormat. Response picks one of two parsers
 * from the ProductModel stored by the constructor and throws ArgumentException for any other
 * model. The FDX2 parser expects a leading path number followed by seven index and value pairs,
 * which is 15 parameters, and accepts values from -1 to 8. The LANLAREL01 parser expects the seven
 * pairs alone and accepts 0 to 8. Both return PARAMETER_ERROR at the first bad parameter, before
 * anything is dispatched, and return Success after a single dispatch.
 */
namespace BRIVIRIO.Command
{
    using System;
    using BRIVIRIOFlux;

    /// <summary>
    ///  GetAudioFormatResponse protocol command class.
    /// 
    /// BRIVIRIO.Command.GetAudioFormatResponse
    ///     {Flux Store
    ///         [Post] -> (path:, apiData:)
    ///      }
    /// </summary>
    public class GetAudioFormatResponse : IResponse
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
                // Fixed keyword exposed through IResponse; it is the same for every model this
                // class handles.
                return "@GAF";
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
                // Read-only view of the ID copied in the constructor; it becomes the first path
                // segment in both parsers.
                return this._ProductID;
            }
        }

        /// <summary>
        ///  初期化
        /// </summary>
        public GetAudioFormatResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // Model and product ID are copied once here, and Response reads Model on every call,
            // so an instance stays bound to the model it was built with.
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
            // Twelve models share the FDX2 parser and two share the LANLAREL01 parser, and the two
            // parsers differ in parameter count, in the lower value bound and in how the store
            // path is built.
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
                case ProductModel.FDX2720SH_CG:
                case ProductModel.FDX2720M_CG:
                case ProductModel.FDX2720M_SES:
                case ProductModel.FDX2720SH_SES:
                    return this.ResponseInFDX2Series(brivirioCommand);

                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    return this.ResponseInLANLAREL01UHD(brivirioCommand);

                // An unlisted model raises an exception instead of returning an error result, so
                // the caller must handle it apart from PARAMETER_ERROR.
                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult ResponseInLANLAREL01UHD(string brivirioCommand)
        {
            string[] data = new string[256];
            // len is the count returned by ConvertCommandToParameters, and it is checked against
            // 14 before any slot of data is read.
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            System.Console.WriteLine(1);
            // A LANLAREL01 reply is exactly seven pairs of index and channel count, which makes 14
            // parameters. It carries no leading path number.
            if (len != 14)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            System.Console.WriteLine(2);
            int[] bitrates = new int[7];
            for (int i = 0; i <= 6; ++i)
            {
                // Index and value alternate at even and odd offsets; for i = 3, data[6] must parse
                // to 3 and data[7] holds that entry's value.
                int parametor_i = 2 * i + 0;
                int parametor_range = 2 * i + 1;

                //インデックスは0から始まる
                if (int.TryParse(data[parametor_i], out int index) == false)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                //インデックスが合わない
                if (index != i)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                //チャンネル数の範囲
                if (int.TryParse(data[parametor_range], out int bitrate) == false)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // LANLAREL01 accepts channel counts from 0 to 8.
                if (bitrate < 0)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // Together with the lower check this keeps 0 through 8; a value of 9 is rejected
                // here.
                if (8 < bitrate)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // A slot is filled only after its index and value both pass, so all seven slots
                // are set by the time the loop ends.
                bitrates[i] = bitrate;
            }

            //Fluxに登録
            var audioFormat = new AudioFormat(bitrates[0], bitrates[1], bitrates[2], bitrates[3], bitrates[4], bitrates[5], bitrates[6]);
            // LANLAREL01 always stores under entry 1 of the EDID audio format menu path.
            APIData apiData = new APIData(EDIDMenuExtension.ToPath(EDIDMenu.AudioFormat, this.ProductID, 1), audioFormat);
            // This is the only dispatch, and it runs after all seven pairs pass, so an early
            // return leaves the Dispatcher untouched.
            Dispatcher.Dispatch(apiData);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] data = new string[256];
            // Unlike the LANLAREL01 parser, data[0] here is a path number and not the first index.
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            // 引数チェック(パラメータ数の判定)
            if (len != 15)
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            // 表示パスの設定
            if (!int.TryParse(data[0], out int PathNumber))
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

            int[] bitrates = new int[7];
            for (int i = 0; i <= 6; ++i)
            {
                // Offsets are shifted by one to step past the path number; for i = 0 the index is
                // data[1] and the value data[2], and for i = 6 they are data[13] and data[14], the
                // last of the 15 parameters.
                int parametor_i = 2 * i + 1;
                int parametor_range = 2 * i + 2;

                //インデックスは0から始まる
                if (int.TryParse(data[parametor_i], out int index) == false)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                //インデックスが合わない
                if (index != i)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                //チャンネル数の範囲
                if (int.TryParse(data[parametor_range], out int bitrate) == false)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // FDX2 accepts -1 as well as 0 to 8, while LANLAREL01 starts at 0.
                if (bitrate < -1)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // Same upper bound as the LANLAREL01 parser, so 8 passes and 9 fails.
                if (8 < bitrate)
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);

                // Values of -1 are stored as they are, with no mapping before they reach
                // AudioFormat.
                bitrates[i] = bitrate;
            }

            var audioFormat = new AudioFormat(bitrates[0], bitrates[1], bitrates[2], bitrates[3], bitrates[4], bitrates[5], bitrates[6]);
            // The last segment comes from the parsed path number and not from the raw text, so a
            // parameter of "02" becomes segment "2".
            string path = BRIVIRIOAsidePath.CreatePath(new string[]
            {
                this.ProductID,
                "EDID",
                "AUDIO_FORMAT",
                PathNumber.ToString()
            });
            // This branch dispatches a path and value pair directly, while the LANLAREL01 branch wraps
            // them in APIData first.
            Dispatcher.Dispatch(path, audioFormat);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
