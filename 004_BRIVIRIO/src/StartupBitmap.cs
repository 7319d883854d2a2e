/*
 * Builds the "POWER_ON_BITMAP" node for the FDX models, with one integer child per output starting
 * at 0, and turns a value into On/Off text.
 */
using System;


namespace BRIVIRIO
{
	public class StartupBitmap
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

					entity = new StoreNode("POWER_ON_BITMAP");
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
            // 0 maps to the Off text, 1 to On and -2 to "--". Any other value throws
            // ArgumentException.
            switch (value)
            {
                case 0:
                    return Properties.Resources.Off;
                case 1:
                    return Properties.Resources.On;

                case -2:
                    return "--";

                default:
                    throw new ArgumentException();
            }

        }

		/// <summary>
		/// Accepts any int, so a value such as 2 passes here but throws in ConvertToString.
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
