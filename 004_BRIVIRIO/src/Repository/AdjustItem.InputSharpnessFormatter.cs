/*
 * Turns a three-argument function into a formatter by fixing the product unit and number when
 * built and supplying the value when formatting.
 */
using System;

namespace BRIVIRIO.Repository
{
    class InputSharpnessFormatter : IFormatter
    {
        private ProductModelUnit ProductModelUnit { get; set; }
        private int Number { get; set; }
        private Func<ProductModelUnit, int, int, string> Func { get; set; }
        public InputSharpnessFormatter(ProductModelUnit productModelUnit, int number, Func<ProductModelUnit, int, int, string> func)
        {
            ProductModelUnit = productModelUnit;
            Number = number;
            Func = func;
            Console.WriteLine("set_Number:" + Number);
        }
        public string Format(object value)
        {
            // The value is unboxed to int, so null or any other boxed type, such as a long, throws
            // here.
            return Func(ProductModelUnit, Number, (int)value);
        }
    }
}
