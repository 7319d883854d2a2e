/*
 * Turns a bitmap-aspect reply into one BitmapAspect update per parameter and hands each to the
 * Dispatcher. Response picks the parser from the unit's ProductModel and throws ArgumentException
 * for any model it does not list. The parser walks the parameters in order. It checks that each
 * one is an integer from -2 to 2 and dispatches it under BITMAP/ASPECT, numbered from 1. Checking
 * and dispatching alternate, so a bad parameter ends the walk after the earlier items have already
 * been sent.
 */
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// アスペクトを取得応答クラスです。
    /// </summary>
    public class GetBitmapAspectResponse : IResponse
    {
        #region Public Properties
        /// <summary>
        /// 装置のタイプを取得します。
        /// </summary>
        public ProductModel Model { get; private set; }
        #endregion

        /// <summary>
        /// Receives every parsed item; set once in the constructor and used by the parser.
        /// </summary>
        private BRIVIRIOFlux.Dispatcher Dispatcher { get; set; }

        private string _ProductID { get; set; }

        #region Interface properties
        /// <summary>
        /// 固有番号を取得します
        /// </summary>
        public string CommandFormat { get { return "@GBT"; } }
        /// <summary>
        /// UnitIDを取得します。
        /// </summary>
        public string ProductID { get { return _ProductID; } }
        #endregion

        #region Constructor
        /// <summary>
        /// 生成する。
        /// </summary>
        public GetBitmapAspectResponse(ProductModelUnit unit, BRIVIRIOFlux.Dispatcher dispatcher)
        {
            // The model and ID are copied out of the unit here, so later changes to the unit's
            // properties are not seen by this object.
            Model = unit.ProductModel;
            _ProductID = unit.ProductID;
            Dispatcher = dispatcher;
        }
        #endregion Constructor

        /// <summary>
        /// Chooses the parser by model. A model missing from the case list throws instead of
        /// returning a PARAMETER_ERROR result, so callers must only build this for the listed
        /// models.
        /// </summary>
        public ReceivedBRIVIRIOCommandResult Response(string brivirioCommand)
        {
            ReceivedBRIVIRIOCommandResult result = null;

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
                    result = ResponseInFDX2Series(brivirioCommand);
                    break;
                default:
                    throw new ArgumentException();
            }

            return result;
        }

        public ReceivedBRIVIRIOCommandResult ResponseInFDX2Series(string brivirioCommand)
        {
            //コマンドのパラメータを抽出する
            string[] splitted_commands = new string[256];

            //パラメーター.
            var dummyint_id = StringFormat.ConvertCommandToParameters(brivirioCommand, ref splitted_commands);

            // i runs from 1 to the parameter count, so splitted_commands[i - 1] is the value and i
            // becomes the ASPECT index. A count of 0 dispatches nothing and still returns Success.
            for (int i = 1; i <= dummyint_id; i++)
            {
                // A new list is made on each pass, so every BitmapAspect carries exactly one
                // value.
                List<int> values = new List<int>();

                int value;
                if (!int.TryParse(splitted_commands[i - 1], out value))
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                // Together with the next check this keeps values in -2..2 inclusive; for example,
                // -3 or 3 returns PARAMETER_ERROR.
                if (value < -2)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                if (2 < value)
                {
                    return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
                }

                values.Add(value);

                //BitmapAspectデータの作成
                var bitmapAspect = new BitmapAspect(values);

                //BRIVIRIOFluxにデータを投げる
                string path = BRIVIRIOAsidePath.CreatePath(this.ProductID, "BITMAP", "ASPECT", i.ToString());
                var data = new BRIVIRIOFlux.APIData(path, bitmapAspect);

                // Sent before the next parameter is checked. With parameters 1 and 5, item 1 is
                // already dispatched when item 2 fails.
                Dispatcher.Dispatch(data);
            }

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
