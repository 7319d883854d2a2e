/*
 * Collects a reply's parameters as strings and dispatches the first six as a MACAddressValueObject
 * under this product's LAN MAC_ADDRESS entry 1, for MSD62EX models only. The parameter count is
 * the only check: there must be at least six, and the strings reach the value object without being
 * parsed. Response throws ArgumentException for any other model.
 */
namespace BRIVIRIO.Command
{
    using System;
    using System.Collections.Generic;
    using BRIVIRIOFlux;

    /// <summary>
    ///  GetMACAddressResponse protocol command class.
    /// 
    /// BRIVIRIO.Command.GetMACAddressResponse
    ///     {BRIVIRIOFlux.Store
    ///         [Post] -> (path:, apiData:)
    ///      }
    /// </summary>
    public class GetMACAddressResponse : IResponse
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
                return "@GMC";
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
        public GetMACAddressResponse(ProductModelUnit unit, Dispatcher dispatcher)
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
            // Only the four MSD62EX variants are accepted here.
            switch (this.Model)
            {
                case ProductModel.MSD62EX:
                case ProductModel.MSD62EX_RE1:
                case ProductModel.MSD62EX_RE2:
                case ProductModel.MSD62EX_RE3:
                    return this.ResponseInMSD62Series(brivirioCommand);

                default:
                    throw new ArgumentException();
            }
        }

        /// <summary>
        /// コマンド受信時に呼び出します。
        /// </summary>
        /// <param name="brivirioCommand"></param>
        public ReceivedBRIVIRIOCommandResult ResponseInMSD62Series(string brivirioCommand)
        {
            string[] data = new string[256];
            int len = StringFormat.ConvertCommandToParameters(brivirioCommand, ref data);

            // 引数チェック(パラメータ数の判定)
            if (len < 6)
            {
                // Fewer than six is the only case rejected, and the check runs before list[5] is
                // read, which would otherwise go out of range.
                return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.PARAMETER_ERROR);
            }
            List<string> list = new List<string>();
            // All len parameters are copied in order, so list[0] is data[0] and list[5] is
            // data[5].
            for (int i = 1; i <= len; ++i)
            {
                list.Add(data[i - 1]);
            }

            //表示パスの作成
            string path = BRIVIRIOAsidePath.CreatePath(new[] { this.ProductID, "LAN", "MAC_ADDRESS", 1.ToString() });

            // 記録
            var macAddressValueObject = new MACAddressValueObject(list[0], list[1], list[2], list[3], list[4], list[5]);
            // Passed as a path and value pair instead of being wrapped in APIData, and only once,
            // after the count check.
            Dispatcher.Dispatch(path, macAddressValueObject);

            return new ReceivedBRIVIRIOCommandResult(brivirioCommand, BRIVIRIOCommandErrorCode.Success);
        }
    }
}
