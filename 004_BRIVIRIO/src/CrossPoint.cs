using System;

namespace BRIVIRIO
{
    /// <summary>
    /// 入力クロスポイント設定テーブル．
    /// </summary>
    public class CrossPoint
    {
        /// <summary>
        /// デフォルトのクロスポイントを生成する．
        /// </summary>
        public static StoreNode CreateDefault(ProductModel model)
        {
            // Selects the cross-point tree by series. MSD62 gets an empty "Cross Point" node, LANLAREL
            // gets "CROSS_POINT" with a video table, and anything else throws ArgumentException.
            StoreNode retval = null;

            switch (model)
            {
                // FDX1 Series
                case ProductModel.MSD62_01RX:
                case ProductModel.MSD62_02RX:
                case ProductModel.MSD62_04RX:
                case ProductModel.MSD62_08RX:
                    retval = CreateDefaultInMSD62Series(model);
                    break;

                // FDX2 Series
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                    retval = CreateDefaultInFDX2Series(model);
                    break;

                default:
                    throw new ArgumentException();
            }

            return retval;
        }

        private static StoreNode CreateDefaultInMSD62Series(ProductModel model)
        {
            // This node is created with no children.
            StoreNode retval = new StoreNode(
                                "Cross Point",
                                null, null, null, null, null);

            return retval;
        }

        private static StoreNode CreateDefaultInFDX2Series(ProductModel model)
        {
            // The LANLAREL tree currently holds only the VIDEO table. VideoCrossPoint throws for models
            // outside the LANLAREL list.
            StoreNode retval = new StoreNode(
                                "CROSS_POINT",
                                null, null, null, null, null)
            {
                Nodes =
                 {
                    VideoCrossPoint.CreateEntity(model)
                 }
            };

            return retval;
        }
    }
}
