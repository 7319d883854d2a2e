/*
 * Scales points between a control's pixel size and an output's video resolution. Ratio is
 * recomputed on every access from the control's current Width and Height, so resizing the control
 * changes later conversions. CreateConverter reads the output resolution from the settings query.
 */
using System.Windows.Forms;

namespace BRIVIRIO.MultiView.Controls
{
    public class ApplicationFormPixelConverter
    {
        public Control Control { get; set; }
        public XYValueObjectDouble VideoPixel { get; set; }

        public ApplicationFormPixelConverter(Control targetControl, XYValueObjectDouble initVideoPixel)
        {
            Control = targetControl;
            VideoPixel = initVideoPixel;
        }

        public XYValueObjectDouble Ratio
        {
            get
            {
                // The int Width is divided by a double, so the division is floating-point. For
                // example, a 960-wide control over 1920 video pixels gives 0.5, and a zero
                // resolution gives infinity rather than an exception.
                double width = Control.Width / VideoPixel.X;
                double height = Control.Height / VideoPixel.Y;
                return new XYValueObjectDouble(width, height);
            }
        }

        public static ApplicationFormPixelConverter CreateConverter(IMultiViewSettingQuery multiViewSettingQuery, Control targetControl, int combinationVideoOutputNumber)
        {
            int width = multiViewSettingQuery.GetOutputHPixel(combinationVideoOutputNumber);
            int height = multiViewSettingQuery.GetOutputVPixel(combinationVideoOutputNumber);
            XYValueObjectDouble videoPixel = new XYValueObjectDouble(width, height);
            return new ApplicationFormPixelConverter(targetControl, videoPixel);
        }

        public XYValueObject ConvertToFormPixel(XYValueObject videoPixel)
        {
            // Video to form multiplies by the ratio and truncates, so with a ratio of 0.5, 1001
            // video pixels become 500.
            return new XYValueObject(Ratio.CaliculateX(videoPixel.X), Ratio.CaliculateY(videoPixel.Y));
        }

        public XYValueObject ConvertToVideoPixel(XYValueObject formPixel)
        {
            return new XYValueObject(ConvertToVideoHorizontalPixel(formPixel.X), ConvertToVideoVerticalPixel(formPixel.Y));
        }

        public int ConvertToVideoHorizontalPixel(int videoHorizontalPixel)
        {
            // The argument is a form-pixel value, as ConvertToVideoPixel passes it. Dividing by
            // the ratio and truncating turns 333 form pixels at ratio 0.5 into 666 video pixels.
            return (int)(videoHorizontalPixel / Ratio.X);
        }

        public int ConvertToVideoVerticalPixel(int videoVerticalPixel)
        {
            return (int)(videoVerticalPixel / Ratio.Y);
        }


    }
}
