using System;
using BRIVIRIOFlux;

namespace BRIVIRIO.Command
{
    /// <summary>
    /// BRIVIRIOCommand応答のファクトリークラス
    /// </summary>
    /// <remarks>
    /// 商品ごとの定義
    /// </remarks>
    public static class BRIVIRIOCommandResponserFactory
    {
        /// <summary>
        /// <para>BRIVIRIOCommand応答の作成</para>
        /// 商品種別の値によって作成する
        /// </summary>
        /// <param name="unit">商品種別で使われるクラス</param>
        /// <param name="dispatcher">ディスパッチャー</param>
        /// <returns>応答クラスのインスタンス</returns>
        public static BRIVIRIOCommandResponser Create(ProductModelUnit unit, Dispatcher dispatcher)
        {
            // Only the LANLAREL01_UHD variants and the FDX1 models are supported; any other model
            // throws ArgumentException.
            switch (unit.ProductModel)
            {
                case ProductModel.LANLAREL_01UHD:    case ProductModel.LANLAREL_01HD:
                    return LANLAREL01UHDIDKCommandResponserFactory.Create(unit, dispatcher);
                // 以下は、FDX2Seriesの商品
                case ProductModel.FDX_S16U:       case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:       case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:       case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:       case ProductModel.FDX_S64:
                    return FDX2SeriesBRIVIRIOCommandResponserFactory.Create(unit, dispatcher);
                default:
                    throw new ArgumentException();
            }
        }
    }

}
