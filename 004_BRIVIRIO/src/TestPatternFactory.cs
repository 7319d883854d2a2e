/*
 * Builds the stored test-pattern setting for a product model as a StoreNode with one child per
 * output. It also converts numeric pattern codes to and from their display text. Codes 0 to 10 map
 * one to one between ConvertToString and Parse, with 0 shown as the Off resource string.
 */
namespace BRIVIRIO
{
	public static class TestPatternFactory
	{
		public static StoreNode CreateEntity(ProductModel model)
		{
			StoreNode menu = null;
			switch (model)
			{
				case ProductModel.IPExtender80:
				case ProductModel.MSD501M:
				case ProductModel.IWMU_2H10:
				case ProductModel.SmartUSV_HE_TxSmartUSV_HE_10:
					// The root takes the TestPattern menu ID and a null value; each child's value
					// starts at 0.
					menu = new StoreNode(OutputTimingMenu.TestPattern.ToID(), null);
					// Children are named "1" up to model.Output(), so a four-output model gets "1"
					// to "4"; an Output() of 0 leaves the menu without children.
					for (int i = 1; i <= model.Output(); i++)
					{
						var submenu = new StoreNode(i.ToString(), 0);
						menu.Nodes.Add(submenu);
					}
					break;
				case ProductModel.LANLAREL_01UHD:
				case ProductModel.LANLAREL_01HD:
					menu = new StoreNode(OutputTimingMenu.TestPattern.ToID(), null);
					for (int i = 1; i <= model.Output(); i++)
					{
						// This group also records 0 as each node's default value, passed by name.
						var submenu = new StoreNode(i.ToString(), 0, defaultValue: GetDefaultValue());
						menu.Nodes.Add(submenu);
					}
					break;
				case ProductModel.FDX_S16U:
				case ProductModel.FDX_S16:
				case ProductModel.FDX_S32U:
				case ProductModel.FDX_S32:
				case ProductModel.FDX_S08U:
				case ProductModel.FDX_S08:
				case ProductModel.FDX_S64U:
				case ProductModel.FDX_S64:
					// The FDX models use the key "TEST_PATTERN" rather than the TestPattern menu
					// ID.
					menu = new StoreNode("TEST_PATTERN", null);
					for (int i = 1; i <= model.Output(); i++)
					{
						var submenu = new StoreNode(i.ToString(), GetDefaultValue(), defaultValue: GetDefaultValue());
						menu.Nodes.Add(submenu);
					}
					break;
				// Models outside these three groups throw ArgumentException.
				default: throw new System.ArgumentException();
			}
			return menu;
		}
		private static int GetDefaultValue()
		{
			return 0;
		}

		public static string ConvertToString(ProductModel model, int value)
		{
			switch (value)
			{
				case 0: return Properties.Resources.Off;
				case 1: return "COLOR BAR";
				case 2: return "16STEP GRAY SCALE";
				case 3: return "256STEP GRAY SCALE";
				case 4: return "100 % WHITE RASTER";
				case 5: return "100 % RED RASTER";
				case 6: return "100 % GREEN RASTER";
				case 7: return "100 % BLUE RASTER";
				case 8: return "CROSS HATCH";
				case 9: return "VERTICAL STRIPE";
				case 10: return "OUTPUT FRAME";
				// -2 is shown as "--"; Parse has no branch for that text and throws on it.
				case -2: return "--";
				default: throw new System.ArgumentException();
			}
		}

		public static int Parse(string text)
		{
			// string == is an exact, case-sensitive comparison, so the text must match these
			// strings character for character.
			if (text == Properties.Resources.Off)
			{
				return 0;
			}
			else if (text == "COLOR BAR")
			{
				return 1;
			}
			else if (text == "16STEP GRAY SCALE")
			{
				return 2;
			}
			else if (text == "256STEP GRAY SCALE")
			{
				return 3;
			}
			else if (text == "100 % WHITE RASTER")
			{
				return 4;
			}
			else if (text == "100 % RED RASTER")
			{
				return 5;
			}
			else if (text == "100 % GREEN RASTER")
			{
				return 6;
			}
			else if (text == "100 % BLUE RASTER")
			{
				return 7;
			}
			else if (text == "CROSS HATCH")
			{
				return 8;
			}
			else if (text == "VERTICAL STRIPE")
			{
				return 9;
			}
			else if (text == "OUTPUT FRAME")
			{
				return 10;
			}

			throw new System.ArgumentException();
		}
	}
}
