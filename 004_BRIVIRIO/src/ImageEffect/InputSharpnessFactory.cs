/*
 * Creates sharpness values for product models through model-specific factories. Both
 * InputSharpnessFactory methods send the four MSD540x models to a new
 * MSD54SeriesInputSharpnessFactory and return null for any other model. Create reads the first
 * parameter of the command string and throws ArgumentException when the subclass rejects it; the
 * MSD54 series accepts -5 to 15 inclusive. CreateDefault returns 0 for every model and number.
 */
using System;

namespace BRIVIRIO.ImageEffect
{
    public class InputSharpnessFactory
    {
        public object Create(ProductModel model, int number, string parameter)
        {
            object sharpness = null;

            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    sharpness = new MSD54SeriesInputSharpnessFactory().Create(number, parameter);
                    break;
                default:
                    break;
            }
            return sharpness;
        }

        public object CreateDefault(ProductModel model, int number)
        {
            object sharpness = null;

            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    sharpness = new MSD54SeriesInputSharpnessFactory().CreateDefault(model, number);
                    break;
                default:
                    break;
            }
            return sharpness;
        }
    }

    public class MSD54SeriesInputSharpnessFactory : ProductModelInputSharpnessFactory
    {
        protected override bool IsValidValue(int number, int value)
        {
            // Both bounds are inclusive: -5 and 15 pass, while -6 and 16 make Create throw.
            if (value < -5) { return false; }
            if (15 < value) { return false; }

            return true;
        }
    }

    public abstract class ProductModelInputSharpnessFactory
    {
        protected ProductModelInputSharpnessFactory() { }

        public object Create(int number, string parameter)
        {
            string[] parameters = new string[128];
            StringFormat.ConvertCommandToParameters(parameter, ref parameters);

            int value;
            // A failed parse leaves value at 0, which lies inside -5 to 15, so unparsable text
            // returns 0 rather than throwing.
            int.TryParse(parameters[0], out value);

            if (!this.IsValidValue(number, value))
            {
                throw new ArgumentException();
            }

            return value;
        }

        public object CreateDefault(ProductModel model, int number)
        {
            return 0;
        }

        protected abstract bool IsValidValue(int number, int value);
    }
}
