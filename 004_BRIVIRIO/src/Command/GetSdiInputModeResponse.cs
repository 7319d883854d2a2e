/*
 * Parses the @GIG reply for FDX models, where each parameter holds one SDI input mode shared by a
 * group of four SDI inputs. ResponseInFDX2Series checks each value and then dispatches it four
 * times, once per input in its group, to INPUT_SETTINGS/SDI_INPUT_MODE. Response routes by the
 * model set in the constructor and throws for any other model.
 */
using System;
using BRIVIRIOFlux;
namespace BRIVIRIO.Command
{
    //--- FDX2用：SDIチャンネル入力モードの設定の取得
    class GetSDIInputModeResponse : IResponse
    {
        //--- プロダクトモデル取得
        public ProductModel Model { get; private set; }

        //--- ディスパッチャ
        private Dispatcher Dispatcher { get; set; }

        //--- プロダクトID
        private string _ProductID { get; set; }

        //--- コマンド形式
        public string CommandFormat { get { return "@GIG"; } }

        //--- プロダクトID
        public string ProductID { get { return _ProductID; } }

        //-----------------------------------------------------------------------------------
        // 説明：コンストラクタ
        // 引数：unit ProductModelUnitインスタンス
        //       dispatcher フラックスメソッド
        // 戻値：void
        //-----------------------------------------------------------------------------------
        public GetSDIInputModeResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // Model is fixed here and decides whether Response parses or throws.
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
                    // Any model that is not FDX gets an exception instead of a result code.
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

            // Each parameter stands for one group of four inputs; zero parameters dispatch nothing
            // and return Success.
            int parametersCount = StringFormat.ConvertCommandToParameters(
                            brivirioCommand,
                            ref commands);

            for (int sdiPairId = 1; sdiPairId <= parametersCount; sdiPairId++)
            {
                //--- コマンドのパラメータ部を数値に変換する
                int sdiInputMode;
                if (int.TryParse(commands[sdiPairId - 1], out sdiInputMode) == false)
                {
                    return new ReceivedBRIVIRIOCommandResult(
                        brivirioCommand,
                        BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                //--- パラメータの範囲チェック
                if (sdiInputMode != -1 && sdiInputMode != 0 && sdiInputMode != 1 &&
                    sdiInputMode != 2 && sdiInputMode != 3 && sdiInputMode != 4)
                {
                    // The accepted modes are -1 and 0 through 4; unlike the output-mode command, 0
                    // and -1 are allowed here and -2 is not.
                    return new ReceivedBRIVIRIOCommandResult(
                        brivirioCommand,
                        BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // The inner loop spreads one parameter across four consecutive SDI indexes.
                for (int channelId = 1; channelId <= 4; channelId++)
                {
                    // Group k covers indexes 4k-3 to 4k; for example, the second parameter gives
                    // (2 - 1) * 4 + 1..4, which is indexes 5 to 8.
                    int sdiid = ( sdiPairId - 1 ) * 4 + channelId;

                    //--- フラックスのパス文字列作成
                    string path = BRIVIRIOAsidePath.CreatePath(
                        new string[]
                        {
                            ProductID,
                            "INPUT_SETTINGS",
                            "SDI_INPUT_MODE",
                            sdiid.ToString()
                        });

                    //--- フラックスのメソッドを呼び出す
                    var apidata = new APIData(path, sdiInputMode);
                    // Dispatch happens once per index, so a later invalid parameter leaves all
                    // four indexes of every earlier group already updated.
                    Dispatcher.Dispatch(apidata);
                }
            }

            return new ReceivedBRIVIRIOCommandResult(
                    brivirioCommand,
                    BRIVIRIOCommandErrorCode.Success);
        }
    }
}
