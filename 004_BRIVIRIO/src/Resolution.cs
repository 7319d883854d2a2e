/*
 * Holds a resolution as an integer code plus a ResolutionType, with cloning, name-based parsing
 * and model-specific creation from codes. ToString and Parse pair up through the ResolutionType
 * member names. Parse then looks through the codes built by CreateInMSD62Series for one with the
 * matching type. Pixel counts and aspect ratio come from the type, and GetDPI combines them with a
 * diagonal size.
 */
using System;

namespace BRIVIRIO
{
    /// <summary>
    /// 解像度の情報を格納するクラス
    /// </summary>
    public class Resolution : ICloneable
    {   
       
        /// <summary>
        /// 解像度の値
        /// </summary>
        public int Value { get; private set; }

        /// <summary>
        /// 解像度の種類
        /// </summary>
        public ResolutionType Type { get; private set; }
   
        public Resolution(int value, ResolutionType type)
        {
            this.Value = value;
            this.Type = type;
        }

        /// <summary>
        /// Resolutionをコピーする。
        /// </summary>
        public virtual object Clone()
        {
            // Builds a new instance with the same fields. StoreNode.GetValue calls Clone on
            // ICloneable values, so a Resolution read from the store is this new object.
            return new Resolution(Value,Type);
        }

        public override string ToString()
        {
            return Type.ToString();
        }
        public static Resolution Parse(string text)
        {
            // Text that matches no member name leaves the type as Auto.
            var type = ResolutionType.Auto;
            
            foreach(ResolutionType t in Enum.GetValues(typeof(ResolutionType)))
            {
                if (t.ToString() == text)
                {
                    type = t;
                }
            }

            Resolution resolution = null;

            // Codes 0 to 45 are tried, skipping 29 to 39. The first code whose created resolution
            // has the wanted type is returned, or null if none does.
            for (int i = 0; i < 46; i++)
            {
                if (i <= 28 || 40 <= i)
                {
                    if (Resolution.CreateInMSD62Series(i).Type == type)
                    {
                        resolution = Resolution.CreateInMSD62Series(i);
                        break;
                    }
                }
            }

            return resolution;
        }
        
        #region Factroy

        public static Resolution Create(ProductModel model ,int value)
        {
            Resolution resolution = null;
            
            // Only the DST_MD models have a code table; other models throw ArgumentException.
            switch (model)
            {
                case ProductModel.DST_MD_U2I1:
                case ProductModel.DST_MD_U2I2:
                case ProductModel.DST_MD_U2I3:
                case ProductModel.DST_MD_U2B1:
                    resolution = CreateInMSD62Series(value);
                    break;
                default:
                    throw new ArgumentException();
            }
            return resolution;
        }

        /// <summary>
        /// 指定した値で初期化されたインスタンスを作成します。
        /// </summary>
        public static Resolution CreateInMSD62Series(int value)
        {
            // Only code 0 is handled, giving Auto with value 0; any other code throws
            // ArgumentException.
            if (value == 0)
            {
                return new Resolution(0, ResolutionType.Auto);
            }

            throw new ArgumentException();
        }
        #endregion
        /// <summary>
        /// ディスプレイ比を得る
        /// </summary>
        public DisplayRatio GetAspect()
        {
            return Type.GetAspect();
        }


        /// <summary>
        /// ディスプレイの1インチあたりのピクセル数(DPI)を取得します。
        /// </summary>
        /// <param name="visulalSize">ディスプレイサイズ</param>
        public DPI GetDPI(int visulalSize)
        {
            // Pixels per inch on each axis, taken from the diagonal size and the aspect ratio.
            DisplayRatio aspect = this.Type.GetAspect();

            double hInch = aspect.GetHorizontalInch(visulalSize);
            double vInch = aspect.GetVerticalInch(visulalSize);
            
            // For example, 1920 horizontal pixels over 20 horizontal inches gives 96.
            return new DPI(
                this.Type.GetHorizontal()/hInch,
                this.Type.GetVertical()/vInch
                );
                
        }

    }
}
