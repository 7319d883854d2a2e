/*
 * Picks the workbook loader from the unit's model and passes the unit, dispatcher and workbook
 * through unchanged. Supporting another model means adding a case to this switch.
 */
using System;
using BRIVIRIO.Xlsx;
using BRIVIRIOFlux;

namespace BRIVIRIO.Repository
{
    public static class XlsxFileObjectLoader
    {
        public static void Load(ProductModelUnit unit, Dispatcher dispatcher, XlsxFileObject fileObject)
        {
            switch (unit.ProductModel)
            {
               case ProductModel.LANLAREL_01UHD:
               case ProductModel.LANLAREL_01HD:
                    LANLAREL01SeriesXlsxFileObjectLoader.Load(unit, dispatcher, fileObject);
                    break;
                default:
                    // Only the LANLAREL-01 series models have a loader, and any other model throws.
                    throw new ArgumentException();
            }
        }
    }
}
