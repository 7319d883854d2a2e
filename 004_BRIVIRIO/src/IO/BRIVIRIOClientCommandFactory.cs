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

            // Both LANLAREL models share one implementation. A new model needs its own case here, or
            // Create throws.
            switch (model)
            {
                case ProductModel.LANLAREL_01HD:
                case ProductModel.LANLAREL_01UHD:
                    return new LANLARELSeriesClientCommand(unit, client);
            }

            // Reached for any model without a case. The exception carries no message.
            throw new ArgumentException();
        }
    }
}
