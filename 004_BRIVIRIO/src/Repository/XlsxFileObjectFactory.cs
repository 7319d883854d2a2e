/*
 * Picks the workbook builder for a unit from its product model. Two models go to one series
 * factory, eight go to another, and any other model throws, so Create never returns null to its
 * caller. The Convert region walks a workbook's sheets and compares each sheet name with the menu
 * IDs the builders use.
 */
using BRIVIRIO.Xlsx;
using System;

namespace BRIVIRIO.Repository
{
    public static class XlsxFileObjectFactory
    {
        #region Create
        public static XlsxFileObject Create(ProductModelUnit unit)
        {
            // The switch assigns fileObject or throws, so this initial null is never what gets
            // returned.
            XlsxFileObject fileObject = null;
            var model = unit.ProductModel;
            switch (model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    fileObject = LANLAREL01UHDSeriesXlsxFileObjectFactory.Create(unit);
                    break;
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:

                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:

                    fileObject = FDX2SeriesXlsxFileObjectFactory.Create(unit);
                    break;
                // Any model not listed in a case above ends here with an ArithmeticException.
                // Adding a model needs a new case pointing at a builder.
                default:
                    throw new ArithmeticException();
            }
            return fileObject;
        }
        #endregion
        #region Convert
        public static ProductModelUnit ConvertToProductModelUnit(XlsxFileObject fileObject)
        {
            // Sheets are identified by comparing their Name with the same ProductModelMenu ID
            // strings the builders use to name their sheets.
            foreach (XlsxSheet sheet in fileObject)
            {
                if (sheet.Name == ProductModelMenu.OutputTiming.ToID())
                {

                }
                if (sheet.Name == ProductModelMenu.OutputSetting.ToID())
                {

                }
                if (sheet.Name == ProductModelMenu.InputTiming.ToID())
                {

                }
                if (sheet.Name == ProductModelMenu.InputSetting.ToID())
                {

                }
                if (sheet.Name == ProductModelMenu.VideoWall.ToID())
                {

                }
                if (sheet.Name == ProductModelMenu.Audio.ToID())
                {

                }
                if (sheet.Name == ProductModelMenu.EDID.ToID())
                {

                }

            }
            return null;
        }
        #endregion
    }
}
