/*
 * Holds one position code per entry and builds the store nodes and display text for them.
 * CreateEntity makes a "POSITION" node with one child per model output, each seeded with a new
 * four-zero value. ConvertToString maps codes 0 to 4 to the centre and corner labels.
 * ConvertToPositionString splits that text to fetch one entry's label by zero-based index.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace BRIVIRIO
{
	public class BitmapPosition : IEnumerable<int>
	{
		/// <summary>
		/// The list passed to the constructor is kept as it is, not copied.
		/// </summary>
		List<int> Positions { get; set; }

		public BitmapPosition(List<int> positions)
		{
			this.Positions = positions;
		}

		public int this[int index]
		{
			get
			{
				return Positions[index];
			}
		}

		/// <summary>
		/// Four zeros, which ConvertToString shows as the centre label for every entry. A new list
		/// is made on each read.
		/// </summary>
		public static BitmapPosition Empty => new BitmapPosition(Enumerable.Repeat(0, 4).ToList());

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

					entity = new StoreNode("POSITION");

					// Children are named "1" up to model.Output(), and each gets its own pair of
					// default values.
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

		public static string ConvertToString(ProductModel model, BitmapPosition value)
		{
			string format = string.Empty;
			if (value == null)
                Console.WriteLine("Null");

			// Entries become "n:label" separated by spaces, with n starting at 1. Codes 0 and 3
			// give "1:" and the centre text, then "2:" and the top-right text.
			for (int index = 1; index <= value.Count(); index++)
			{
                Console.WriteLine(index);
				int position = value[index - 1];

				if (!string.IsNullOrEmpty(format))
				{
					format += " ";
				}

				format += (index.ToString() + ":");
                Console.WriteLine(position);
				switch(position)
                {
                    
                    case 0:
                        format += Properties.Resources.PositionCenter;
                        break;
                    case 1:
                        format += Properties.Resources.PositionTopLeft;
                        break;
                    case 2:
                        format += Properties.Resources.PositionBottomLeft;
                        break;
                    case 3:
                        format += Properties.Resources.PositionTopRight;
                        break;
                    case 4:
                        format += Properties.Resources.PositionBottomRight;
                        break;
                    // -2 anywhere drops the text built so far and returns "--" for the whole
                    // value. Codes outside -2 and 0 to 4 throw ArgumentException.
                    case -2:
                        return "--";

                    default:
                        throw new ArgumentException();
                }
			}

			return format;
		}
		public static string ConvertToPositionString(ProductModel model, BitmapPosition value, int bitmapIndex)
		{
			var formats = ConvertToString(model, value).Split(' ');
			var count = formats.Count();
			// A single token, such as "--", is returned whole, so a one-entry value keeps its "1:"
			// prefix.
			if (count == 1)
			{
				return formats.First();
			}

			Console.WriteLine(count);
			// Each token is cut to the text after its last colon, then indexed from zero. A
			// bitmapIndex past the last entry throws IndexOutOfRangeException.
			return formats.Select(s => s.Split(':').Last()).ToArray()[bitmapIndex];

		}

		/// <summary>
		/// Checks only the type. A null value fails the is test and is rejected.
		/// </summary>
		static bool IsValidValue(object value)
		{
			if (!(value is BitmapPosition))
			{
				return false;
			}

			return true;
		}

		private static BitmapPosition GetDefaultValue()
		{
			return Empty;
		}

		public IEnumerator<int> GetEnumerator()
		{
			return Positions.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return Positions.GetEnumerator();
		}
	}

}
