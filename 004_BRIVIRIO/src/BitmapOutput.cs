/*
 * Builds the "BITMAP_OUTPUT" node, one integer child per model output, each starting at 0, and
 * turns an output number into display text.
 */
using System;


namespace BRIVIRIO
{
	public class BitmapOutput
	{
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

					entity = new StoreNode("BITMAP_OUTPUT");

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

		public static string ConvertToString(ProductModel model, int value)
		{
			// -2 shows as "--" and 0 as the Off text. Any other number, negatives included, shows
			// as the Out text followed by the number, so 3 gives the Out text and "3".
			switch (value)
			{
				case (-2):
					return "--";
				case 0:
					return Properties.Resources.Off;
				default:
					return Properties.Resources.Out + value.ToString();
			}
		}

		/// <summary>
		/// Only the boxed type is checked, so any int is accepted, including negatives other than
		/// -2.
		/// </summary>
		static bool IsValidValue(object value)
		{
			if (!(value is int))
			{
				return false;
			}

			return true;
		}

		private static int GetDefaultValue()
		{
			return 0;
		}
	}

}
