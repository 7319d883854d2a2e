/*
 * Builds the "BORDER_COLOR" store node for the FDX models, with one child per output holding an
 * RGBColor default from RGBColor.CreateDefault. Any value that is not an RGBColor is rejected, and
 * other models throw ArgumentException.
 */
using System;

namespace BRIVIRIO
{
	class BorderColor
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

					entity = new StoreNode("BORDER_COLOR");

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

		static bool IsValidValue(object value)
		{
			if (!(value is RGBColor))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Called twice per child: once for the value and once for the separate default argument.
		/// </summary>
		static RGBColor GetDefaultValue()
		{
			return RGBColor.CreateDefault();
		}
	}
}
