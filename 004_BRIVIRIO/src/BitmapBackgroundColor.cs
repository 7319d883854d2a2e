/*
 * Holds a list of RGB colours and builds the store nodes and display text for them. CreateEntity
 * makes a "BACKGROUND_COLOR" node with one child per model output, each seeded with four black
 * colours from Empty. ConvertToString writes every colour as "n:" followed by the colour's own
 * text. The red, green and blue helpers split that text on spaces and keep every third token to
 * pull one channel for one entry. Equals compares the colour lists entry by entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;



namespace BRIVIRIO
{
    public class BitmapBackgroundColor : IEnumerable<RGBColor>
    {
        /// <summary>
        /// The constructor stores the caller's list itself, so later changes to it are visible
        /// here. A null list makes the indexer and enumeration throw.
        /// </summary>
        List<RGBColor> RGBColors { get; set; }

        public BitmapBackgroundColor(List<RGBColor> rGBColors)
        {
            this.RGBColors = rGBColors;
        }

        public RGBColor this[int index]
        {
            get
            {
                return RGBColors[index];
            }
        }

        /// <summary>
        /// Each read makes four new RGBColor(0, 0, 0) entries in a new list, so no two defaults
        /// share state.
        /// </summary>
        static public BitmapBackgroundColor Empty
        {
            get
            {
                var colors = new List<RGBColor>();
                for (int index = 1; index <= 4; index++)
                    colors.Add(new RGBColor(0, 0, 0));

                return new BitmapBackgroundColor(colors);
            }
        }

        public static StoreNode CreateEntity(ProductModel model)
        {
            StoreNode entity = null;

            switch (model)
            {
                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:

                    entity = new StoreNode("BACKGROUND_COLOR");

                    // One child per output, named "1" to model.Output(). GetDefaultValue is called
                    // twice, giving two independent values.
                    for (int index = 1; index <= model.Output(); index++)
                    {
                        var control = new StoreNode(index.ToString(), GetDefaultValue(), IsValidValue, GetDefaultValue());
                        entity.Nodes.Add(control);
                    }
                    break;

                default:
                    throw new ArgumentException();
            }

            return entity;
        }

        public static string ConvertToString(ProductModel model, BitmapBackgroundColor value)
        {
            string format = string.Empty;

            // The loop counts from 1 for the "n:" prefix but reads entry index - 1.
            for (int index = 1; index <= value.Count(); index++)
            {

                var color = value[index - 1];

                // A colour whose text is "--" turns the whole result into "--" and drops anything
                // already built.
                if (color.ToString() == "--")
                    return "--";

                if (!string.IsNullOrEmpty(format))
                {
                    format += " ";
                }
                format += (index.ToString() + ":");

                format += color.ToString();
            }

            return format;
        }
        public static string ConvertToRedString(ProductModel model, BitmapBackgroundColor value, int bitmapIndex)
        {
            var formats = ConvertToString(model, value).Split(' ');
            var count = formats.Count();
            // A one-token string, such as "--", is returned as it is, with any prefix included.
            if (count == 1)
            {
                return formats.First();
            }

            Console.WriteLine(count);
            // After the split on spaces, each token is cut to the text after its last colon.
            // Tokens 0, 3, 6 and so on are kept, so with twelve tokens and bitmapIndex 2 the
            // result is token 6.
            var rgbs = formats.Select(s => s.Split(':').Last()).ToArray().Where((s, index) => (index + 1) % 3 == 1).ToArray();
            Console.WriteLine(rgbs.Count());
            Console.WriteLine(bitmapIndex);

            return rgbs[bitmapIndex];

        }
        public static string ConvertToGreenString(ProductModel model, BitmapBackgroundColor value, int bitmapIndex)
        {
            var formats = ConvertToString(model, value).Split(' ');
            var count = formats.Count();
            if (count == 1)
            {
                return formats.First();
            }

            Console.WriteLine(count);
            // Keeps tokens 1, 4, 7 and so on. With twelve tokens, bitmapIndex 0 gives token 1.
            return formats.Select(s => s.Split(':').Last()).ToArray().Where((s, index) => (index + 1) % 3 == 2).ToArray()[bitmapIndex];


        }
        public static string ConvertToBlueString(ProductModel model, BitmapBackgroundColor value, int bitmapIndex)
        {
            var formats = ConvertToString(model, value).Split(' ');
            var count = formats.Count();
            if (count == 1)
            {
                return formats.First();
            }

            Console.WriteLine(count);
            // Keeps tokens 2, 5, 8 and so on. With twelve tokens, bitmapIndex 3 gives token 11.
            return formats.Select(s => s.Split(':').Last()).ToArray().Where((s, index) => (index + 1) % 3 == 0).ToArray()[bitmapIndex];
        }

        /// <summary>
        /// Checks only the type, so a BitmapBackgroundColor of any length is accepted. A null value
        /// fails the is test and is rejected.
        /// </summary>
        static bool IsValidValue(object value)
        {
            if (!(value is BitmapBackgroundColor))
            {
                return false;
            }

            return true;
        }

        private static BitmapBackgroundColor GetDefaultValue()
        {
            return Empty;
        }

        public IEnumerator<RGBColor> GetEnumerator()
        {
            return RGBColors.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return RGBColors.GetEnumerator();
        }

        /// <summary>
        /// Compares the colours entry by entry, so two values with equal colours in separate
        /// lists are equal. GetHashCode is not overridden to match.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is BitmapBackgroundColor color &&
                    (ReferenceEquals(RGBColors, color.RGBColors) ||
                     (RGBColors != null && color.RGBColors != null && RGBColors.SequenceEqual(color.RGBColors)));
        }
    }
}
