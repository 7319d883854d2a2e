/*
 * Creates saturation values for product models through model-specific factories. Both
 * InputSaturationFactory methods send the four MSD540x models to a new
 * MSD54SeriesInputSaturationFactory and return null for any other model. Create reads the first
 * parameter of the command string and throws ArgumentException when the subclass rejects it; the
 * MSD54 series accepts 0 to 200 inclusive, so 200 passes and 201 throws. CreateDefault returns 100
 * for every model and number.
 */
using System;

namespace BRIVIRIO.ImageEffect
{
    public class InputSaturationFactory
    {
        public object Create(ProductModel model, int number, string parameter)
        {
            object saturation = null;

            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    saturation = new MSD54SeriesInputSaturationFactory().Create(number, parameter);
                    break;
                default:
                    break;
            }
            return saturation;
        }

        public object CreateDefault(ProductModel model, int number)
        {
            object saturation = null;

            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    saturation = new MSD54SeriesInputSaturationFactory().CreateDefault(model, number);
                    break;
                default:
                    break;
            }
            return saturation;
        }
    }

    public class MSD54SeriesInputSaturationFactory : ProductModelInputSaturationFactoryAbstract
    {
        protected override bool IsValidValue(int number, int value)
        {
            if (value < 0) { return false; }
            if (200 < value) { return false; }

            return true;
        }
    }

    public abstract class ProductModelInputSaturationFactoryAbstract
    {
        protected ProductModelInputSaturationFactoryAbstract() { }

        public object Create(int number, string parameter)
        {
            // Only parameters[0] is read; anything after the first parameter in the string is
            // ignored.
            string[] parameters = new string[128];
            StringFormat.ConvertCommandToParameters(parameter, ref parameters);

            int value;
            // A failed parse leaves value at 0, inside the 0 to 200 range, so unparsable text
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
            // The default of 100 sits at the midpoint of the MSD54 range of 0 to 200.
            return 100;
        }

        protected abstract bool IsValidValue(int number, int value);
    }
}
