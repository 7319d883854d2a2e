/*
 * Identifies a display unit by model, ID, IP address and port, and converts it to and from
 * comma-separated text. It also maps the ID to a product ID by model: LANLAREL models use the ID
 * as it is, while FDX models pass it to FDX2SeriesPath for extraction.
 */
namespace BRIVIRIO
{
    public class MultiDisplayUnitID
    {
        public ProductModel Model { get; private set; }
        public string ID { get; private set; }
        public string IPAddress { get; private set; }
        public int PortNumber { get; private set; }

        public MultiDisplayUnitID(ProductModel model, string id, string ipAddress, int portNumber)
        {
            this.Model = model;
            this.IPAddress = ipAddress;
            this.ID = id;
            this.PortNumber = portNumber;
        }

        public override string ToString()
        {
            // Writes the model ID, product ID, IP address and port in that order. For LANLAREL
            // models the product ID is the same as the raw ID.
            return Model.ToID() + "," + this.ProductID() + "," + this.IPAddress + "," + this.PortNumber;
        }

        public static MultiDisplayUnitID Parse(string text)
        {
            string[] elem = new string[4];
            // The four slots receive the fields in the order ToString writes them: model, ID,
            // address, port.
            StringFormat.GetParameterString(text, ref elem);

            int portNumber;
            // A port that fails to parse leaves portNumber at 0 rather than throwing.
            int.TryParse(elem[3], out portNumber);

            return new MultiDisplayUnitID(ProductModelExtension.Parse(elem[0]), elem[1], elem[2], portNumber);
        }
    }

    #region Extensions
    public static class MultiDisplayIDExtension
    {
        public static string ProductID(this MultiDisplayUnitID multiDisplayUnitID)
        {
            switch (multiDisplayUnitID.Model)
            {
                case ProductModel.LANLAREL_01UHD:
                case ProductModel.LANLAREL_01HD:
                    return multiDisplayUnitID.ID;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
                    return multiDisplayUnitID.IDToProductIDInFDX2Series();

                default:
                    // A model not listed here throws, so a new model must be added to this switch
                    // before ToString or ProductID works for it.
                    throw new System.NotImplementedException();
            }
        }
    }

    public static class FDX2SeriesMultiDisplayIDExtension
    {
        public static string IDToProductIDInFDX2Series(this MultiDisplayUnitID multiDisplayUnitID)
        {
            return LANLARELSeries.FDX2SeriesPath.ExtractProductID(multiDisplayUnitID.ID);
        }

        public static int IDTOutputChannelInFDX2Series(this MultiDisplayUnitID multiDisplayUnitID)
        {
            return LANLARELSeries.FDX2SeriesPath.ExtractOutputChannel(multiDisplayUnitID.ID);
        }
    }
    #endregion
}
