using System;

namespace BRIVIRIO.IO
{
    /// <summary>
    /// Maps a unit's model to the command class that writes its settings.
    /// </summary>
    public static class BRIVIRIOClientCommandFactory
    {
        public static BRIVIRIOClientCommand Create(ProductModelUnit unit, BRIVIRIOClient client)
        {
            var model = unit.ProductModel;

            // Both LANLAREL models share one implementation, and the FDX2 models another. A new model
            // needs its own case here, or Create throws.
            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                case ProductModel.LANLAREL_01UHD:
                    return new LANLARELSeriesClientCommand(unit, client);
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return new FDX2SeriesClientCommand(unit, client);
            }

            // Reached for any model without a case. The exception carries no message.
            throw new ArgumentException();
        }
    }
}
