/*
 * Holds one aspect code per entry and builds the store nodes and display text for them.
 * CreateEntity makes an "ASPECT" node with one child per model output, and each child is seeded
 * with a fresh four-zero value from Empty and checked by IsValidValue. ConvertToString turns a
 * value into numbered labels. ConvertToAspectString splits that text back up to pick out one
 * entry's label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace BRIVIRIO
{
	public class BitmapAspect : IEnumerable<int>
	{
		/// <summary>
		/// Keeps the list passed to the constructor, not a copy, so later changes to that list show
		/// through the indexer and enumeration.
		/// </summary>
		List<int> Aspects { get; set; }

		public BitmapAspect(List<int> aspects)
		{
			this.Aspects = aspects;
		}

		public int this[int index]
		{
			get
			{
				return Aspects[index];
			}
		}

		/// <summary>
		/// Builds a new four-zero list on every read, so no two callers share one Empty instance.
		/// </summary>
		public static BitmapAspect Empty => new BitmapAspect(Enumerable.Repeat(0, 4).ToList());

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

					entity = new StoreNode("ASPECT");

					// Children are named "1" up to model.Output(). GetDefaultValue runs twice per
					// child, so each child gets two separate lists.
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

		public static string ConvertToString(ProductModel model, BitmapAspect value)
		{
			string format = string.Empty;

			// Entries become "n:label" joined by single spaces, with n counting from 1. For codes
			// 0, 1, 2, 0 the result is "1:" and the Auto text, then "2:" and the Full text, and so
			// on.
			for (int index = 1; index <= value.Count(); index++)
			{

				int aspect = value[index - 1];

				if (!string.IsNullOrEmpty(format))
				{
					format += " ";
				}
				format += (index.ToString() + ":");

				switch (aspect)
				{

					case 0:
						format += Properties.Resources.Auto;
						break;
					case 1:
						format += Properties.Resources.Full;
						break;
					case 2:
						format += Properties.Resources.Through;
						break;
					// Any -2 entry discards the text built so far, and the whole value shows as
					// "--". A code outside -2 and 0 to 2 throws ArgumentException.
					case -2:
						return "--";

					default:
						throw new ArgumentException();
				}
			}

			return format;
		}

		public static string ConvertToAspectString(ProductModel model, BitmapAspect value, int bitmapIndex)
		{
			var formats = ConvertToString(model, value).Split(' ');
			var count = formats.Count();
			// A single token comes back untouched, so "--" passes through and a one-entry value
			// keeps its "1:" prefix.
			if (count == 1)
			{
				return formats.First();
			}

			Console.WriteLine(count);
			// bitmapIndex is zero-based and picks the text after the last colon of that token. A
			// space inside a label would shift every later token.
			return formats.Select(s => s.Split(':').Last()).ToArray()[bitmapIndex];

		}

		static bool IsValidValue(object value)
		{
			if (!(value is BitmapAspect))
			{
				return false;
			}

			return true;
		}

		private static BitmapAspect GetDefaultValue()
		{
			return Empty;
		}

		public IEnumerator<int> GetEnumerator()
		{
			return Aspects.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return Aspects.GetEnumerator();
		}
	}

}
