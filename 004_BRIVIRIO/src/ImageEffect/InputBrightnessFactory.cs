/*
 * Creates input brightness defaults and parses brightness values for product models.
 * InputBrightnessFactory.CreateDefault sends the four MSD540x models to
 * MSD54SeriesInputBrightnessFactory and returns null for any other model. CreateValue reads the
 * first parameter of a command string and returns it as an int only if the subclass's IsValidValue
 * accepts it; the MSD54 series accepts 80 to 120 inclusive, so 100 passes and 121 throws.
 */
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.ImageEffect
{
    public class InputBrightnessFactory
    {
        public object CreateDefault(ProductModel model, int number, Dispatcher dispatcher)
        {
            object brightness = null;

            switch (model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    brightness = new MSD54SeriesInputBrightnessFactory(dispatcher).CreateDefaultEntity(model, number);
                    break;
                default:
                    break;
            }
            return brightness;
        }
    }

    public class MSD54SeriesInputBrightnessFactory : ProductModelInputBrightnessFactory
    {
        public MSD54SeriesInputBrightnessFactory(Dispatcher dispatcher)
            : base(dispatcher)
        { }

        protected override bool IsValidValue(int number, int value)
        {
            if (value < 80) { return false; }
            if (120 < value) { return false; }

            return true;
        }
    }

    public abstract class ProductModelInputBrightnessFactory
    {
        private Dispatcher Dispatcher { get; set; }

        public ProductModelInputBrightnessFactory(Dispatcher dispatcher)
        {
            this.Dispatcher = dispatcher;
        }

        public object CreateValue(int number, string parameter)
        {
            string[] parameters = new string[128];
            StringFormat.ConvertCommandToParameters(parameter, ref parameters);

            int value;
            // The TryParse result is ignored, so unparsable text leaves value at 0, which the
            // MSD54 range then rejects with ArgumentException.
            int.TryParse(parameters[0], out value);
            if (!this.IsValidValue(number, value))
            {
                throw new ArgumentException();
            }

            return value;
        }

        public object CreateDefaultEntity(ProductModel model, int number)
        {
            // Model and number are not consulted: each call makes a new Store holding 100, tied to
            // the dispatcher given at construction.
            return new Store("", 100, this.Dispatcher);
        }

        protected abstract bool IsValidValue(int number, int value);
    }
}
