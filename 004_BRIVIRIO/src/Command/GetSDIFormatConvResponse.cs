/*
 * Parses the @GDF reply for FDX models and dispatches each SDI color space conversion setting to
 * OUTPUT_SETTINGS under the segment SDI_COLOR_SPACE_CONV., indexed by the parameter's 1-based
 * position. The constructor captures the model, product ID and dispatcher. Response rejects models
 * that are not FDX with an exception. ResponseInFDX2Series checks and dispatches the values in
 * order and stops at the first bad one.
 */
using System;
using BRIVIRIOFlux;
namespace BRIVIRIO.Command
{
    //--- FDX2用：SDIカラースペース変換の設定の取得
    class GetSDIFormatConvResponse : IResponse
    {
        //--- プロダクトモデル取得
        public ProductModel Model { get; private set; }

        //--- ディスパッチャ
        private Dispatcher Dispatcher { get; set; }

        //--- プロダクトID
        private string _ProductID { get; set; }

        //--- コマンド形式
        public string CommandFormat { get { return "@GDF"; } }

        //--- プロダクトID
        public string ProductID { get { return _ProductID; } }

        //-----------------------------------------------------------------------------------
        // 説明：コンストラクタ
        // 引数：unit ProductModelUnitインスタンス
        //       dispatcher フラックスメソッド
        // 戻値：void
        //-----------------------------------------------------------------------------------
        public GetSDIFormatConvResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // Model is set only here and decides whether Response parses or throws.
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }

        //-----------------------------------------------------------------------------------
        // 説明：入力解析
        // 引数：brivirioCommand 受信したコマンド
        // 戻値：ReceivedBRIVIRIOCommandResult 解析結果
        //-----------------------------------------------------------------------------------
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

            switch (Model)
            {
                case ProductModel.FDX_S16U:     //--- FALLTHROUGH
                case ProductModel.FDX_S16:    //--- FALLTHROUGH
                case ProductModel.FDX_S32U:     //--- FALLTHROUGH
                case ProductModel.FDX_S32:    //--- FALLTHROUGH
                case ProductModel.FDX_S08U:     //--- FALLTHROUGH
                case ProductModel.FDX_S08:    //--- FALLTHROUGH
                case ProductModel.FDX_S64U:     //--- FALLTHROUGH
                case ProductModel.FDX_S64:
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    // Models outside the FDX list cause an exception here, not a PARAMETER_ERROR
                    // result.
                    throw new ArgumentException();
            }

            return result;
        }

        //-----------------------------------------------------------------------------------
        // 説明：入力解析
        // 引数：brivirioCommand 受信したコマンド
        // 戻値：ReceivedBRIVIRIOCommandResult 解析結果
        //-----------------------------------------------------------------------------------
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] commands = new string[256];

            // The returned count sets how many entries are handled; zero dispatches nothing and
            // still returns Success.
            int parametersCount = StringFormat.ConvertCommandToParameters(
                            brivirioCommand,
                            ref commands);

            // colorSpaceId is the path index, and commands[colorSpaceId - 1] holds its value, so
            // the second parameter sets index 2.
            for (int colorSpaceId = 1; colorSpaceId <= parametersCount; colorSpaceId++)
            {
                //--- コマンドのパラメータ部を数値に変換する
                int colorSpaceConv;
                if (int.TryParse(commands[colorSpaceId - 1], out colorSpaceConv) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(
                        brivirioCommand,
                        BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                //--- パラメータの範囲チェック
                if (colorSpaceConv != -2 && colorSpaceConv != 0 && colorSpaceConv != 1)
                {
                    // Only -2, 0 and 1 are accepted; any other value, for example 2, returns
                    // PARAMETER_ERROR with the earlier entries already dispatched.
                    return new ReceivedBRIVIRIOCommandResult(
                        brivirioCommand,
                        BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                //--- フラックスのパス文字列作成
                string path = BRIVIRIOAsidePath.CreatePath(
                    new string[]
                    {
                        ProductID,
                        "OUTPUT_SETTINGS",
                        "SDI_COLOR_SPACE_CONV.",
                        colorSpaceId.ToString()
                    });

                //--- フラックスのメソッドを呼び出す
                var apidata = new APIData(path, colorSpaceConv);
                // Each value is sent as its own APIData, so the store sees one dispatch per
                // parameter instead of a single batch.
                Dispatcher.Dispatch(apidata);
            }

            return new ReceivedBRIVIRIOCommandResult(
                    brivirioCommand,
                    BRIVIRIOCommandErrorCode.Success);
        }
    }
}
