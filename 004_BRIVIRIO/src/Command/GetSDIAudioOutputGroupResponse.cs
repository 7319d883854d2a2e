/*
 * Handles the "@GGO" reply for FDX models. It reads the parameters as pairs of SDI audio group
 * values and dispatches each pair as an SDIAudioGroup for the output numbered by its position.
 * Response throws ArgumentException for models outside the eight FDX variants. Each value must be
 * -2 or an integer from 1 to 4. Pairs are checked and dispatched one at a time, so a bad value in
 * a later pair returns PARAMETER_ERROR after earlier pairs have been sent.
 */
using System;
using BRIVIRIOFlux;
using BRIVIRIO.IO;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly, unlike the public
    /// responders beside it.
    /// </summary>
    class GetSDIAudioOutputGroupResponse : IResponse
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
                return "@GGO";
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
        public GetSDIAudioOutputGroupResponse(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // The model chosen here decides in Response whether parsing happens at all; non-FDX
            // models throw.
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

            switch (Model)
            {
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
        /// 応答関数 ※FDX2Series用
        /// </summary>
        /// <param name="brivirioCommand">BRIVIRIOCommand</param>
        /// <returns>応答結果</returns>
        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            string[] parameters = new string[256];

            int readParameterCount = StringFormat.ConvertCommandToParameters(brivirioCommand, ref parameters);

            // Counts pairs from 1; an odd trailing value is ignored, so 5 parameters give 2 pairs.
            for (int index = 1; index <= readParameterCount / 2; index++)
            {
                // index_2 is the 0-based pair number, so pair n reads slots 2n-2 and 2n-1.
                int index_2 = index - 1;

                // 引数検査(グループ1)
                int audioGroup1;
                if (!Int32.TryParse(parameters[index_2 * 2], out audioGroup1))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // -2 is let through as a value of its own; every other value must be 1 to 4, so 0
                // or 5 fail. For example, "1,2,-2,4" gives output 1 the pair (1,2) and output 2
                // the pair (-2,4).
                if (audioGroup1 != -2)
                {
                    if (1 > audioGroup1 || audioGroup1 > 4)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }
                }

                // 引数検査(グループ2)
                int audioGroup2;
                if (!Int32.TryParse(parameters[index_2 * 2 + 1], out audioGroup2))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }
                // The second group value follows the same rule: -2, or 1 to 4.
                if (audioGroup2 != -2)
                {
                    if (1 > audioGroup2 || audioGroup2 > 4)
                    {
                        return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                    }
                }

                // 保存先
                string path = BRIVIRIOAsidePath.CreatePath(new string[] { this.ProductID, "OUTPUT_AUDIO_SETTINGS", "SDI_AUDIO_GROUP", index.ToString() });

                // 保存データ
                APIData apiData = new APIData(path, new SDIAudioGroup(audioGroup1, audioGroup2));

                // 通知
                Dispatcher.Dispatch(apiData);
            }

            // Reached after every pair was dispatched, or at once when fewer than two parameters
            // arrived.
            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
