/*
 * Creates hue values for product models through model-specific factories. Both InputHueFactory
 * methods send the four MSD540x models to a new MSD54SeriesInputHueFactory and return null for any
 * other model. Create reads the first parameter of the command string and throws ArgumentException
 * when the subclass rejects it; the MSD54 series accepts 0 to 359 inclusive, so 359 passes and 360
 * throws. CreateDefault returns 0 for every model and number.
 */
using System;

namespace BRIVIRIO.ImageEffect
{
    public class InputHueFactory
    {
        public object Create(ProductModel model, int number, string parameter)
        {
            object hue = null;

            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    hue = new MSD54SeriesInputHueFactory().Create(number, parameter);
                    break;
                default:
                    break;
            }
            return hue;
        }

        public object CreateDefault(ProductModel model, int number)
        {
            object hue = null;

            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    hue = new MSD54SeriesInputHueFactory().CreateDefault(model, number);
                    break;
                default:
                    break;
            }
            return hue;
        }
    }

    public class MSD54SeriesInputHueFactory : ProductModelInputHueFactoryAbstract
    {
        protected override bool IsValidValue(int number, int value)
        {
            if (value < 0) { return false; }
            if (359 < value) { return false; }

            return true;
        }
    }

    public abstract class ProductModelInputHueFactoryAbstract
    {
        protected ProductModelInputHueFactoryAbstract() { }

        public object Create(int number, string parameter)
        {
            // Only parameters[0] is read; anything after the first parameter in the string is
            // ignored.
            string[] parameters = new string[128];
            StringFormat.ConvertCommandToParameters(parameter, ref parameters);

            int value;
            // The TryParse result is ignored, so text such as "abc" leaves value at 0, which lies
            // inside the MSD54 range and is returned instead of throwing.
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
