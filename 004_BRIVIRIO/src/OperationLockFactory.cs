/*
 * Builds the operation-lock store nodes and converts their values to and from the On/Off resource
 * text. OperationLockFactory handles the single lock switch: the LANLAREL models get one leaf
 * node, and the FDX models get a "BUTTON_LOCK" parent with one child "1".
 * OperationLockTargetFactory builds "BUTTON_LOCK_TARGET" for the FDX models only. Its value is an
 * OperationLockTarget of three switches for channel, menu and preset. In both, 0 stands for Off
 * and 1 for On.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRIVIRIO
{
	public class OperationLockFactory
	{
		public static StoreNode CreateEntity(ProductModel model)
		{
			StoreNode entity = null;

			switch (model)
			{
				case ProductModel.LANLAREL_01UHD:                
				case ProductModel.LANLAREL_01HD:

					// The node id comes from OthersMenu.OperationLock.ToID(), and the value sits
					// directly on this node with no children.
					entity = new StoreNode(OthersMenu.OperationLock.ToID(), GetDefaultValue(), IsValidValue, GetDefaultValue());
					break;

                case ProductModel.FDX_S16U:
                case ProductModel.FDX_S16:
                case ProductModel.FDX_S32U:                
                case ProductModel.FDX_S32:
                case ProductModel.FDX_S08U:
                case ProductModel.FDX_S08:
                case ProductModel.FDX_S64U:
                case ProductModel.FDX_S64:
					entity = new StoreNode("BUTTON_LOCK");

					var control = new StoreNode("1", GetDefaultValue(), IsValidValue, GetDefaultValue());
					entity.Nodes.Add(control);
					break;

				default:
					throw new ArgumentException();
			}

			return entity;
		}

		/// <summary>
		/// A non-int is always rejected. Outside Emulate mode any int passes, while in Emulate mode
		/// only 0 or 1 do.
		/// </summary>
		static bool IsValidValue(object value)
		{
			if (!(value is int))
			{
				return false;
			}

			if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
			{
				var state = (int)value;

				if ((state != 0) && (state != 1))
				{
					return false;
				}
			}

			return true;
		}

		static int GetDefaultValue()
		{
			return 0;
		}

		public static string ConvertToString(ProductModel model, int value)
		{
			switch (value)
			{
				case 0:
					return Properties.Resources.Off;
				case 1:
					return Properties.Resources.On;
			}

			// Values other than 0 and 1 throw ArgumentException instead of falling back to a
			// default.
			throw new ArgumentException();
		}

		/// <summary>
		/// Compares against the resource strings with ordinal, case-sensitive equality, so it
		/// inverts ConvertToString. The Off text gives 0, the On text gives 1, and anything else
		/// throws.
		/// </summary>
		public static int Parse(string text)
		{
			if (text == Properties.Resources.Off)
			{
				return 0;
			}
			else if (text == Properties.Resources.On)
			{
				return 1;
			}

			throw new ArgumentException();
		}
	}

	public class OperationLockTargetFactory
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

					entity = new StoreNode("BUTTON_LOCK_TARGET");

					var control = new StoreNode("1", GetDefaultValue(), IsValidValue, GetDefaultValue());
					entity.Nodes.Add(control);
					break;

				default:
					throw new ArgumentException();
			}

			return entity;
		}

		/// <summary>
		/// Outside Emulate mode any OperationLockTarget passes, whatever its contents. In Emulate
		/// mode every entry must be 0 or 1.
		/// </summary>
		static bool IsValidValue(object value)
		{
			if (!(value is OperationLockTarget))
			{
				return false;
			}

			if (ApplicationMode.CurrentMode == ApplicationModeType.Emulate)
			{
				if (!((OperationLockTarget)value).All(s => (s == 0) || (s == 1)))
				{
					return false;
				}
			}

			return true;
		}

		public static OperationLockTarget GetDefaultValue()
		{
			// Three entries, all 1, so channel, menu and preset all start as On.
			return new OperationLockTarget(Enumerable.Repeat(1, 3).ToList());
		}

		public static string ConvertToString(ProductModel model, OperationLockTarget value)
		{
			Func<int, string> valueConveter = lockValue =>
			{
				switch (lockValue)
				{
					case 0:
						return Properties.Resources.Off;
					case 1:
						return Properties.Resources.On;
				}

				throw new ArgumentException();
			};


			// Names are matched to entries by position, so a value with more than three entries
			// makes the list indexer throw.
			var buttonLockNames = new List<string>()
			{
				Properties.Resources.ButtonLockChannel,
				Properties.Resources.ButtonLockMenu,
				Properties.Resources.ButtonLockPreset,
			};

			// [1, 0, 1] gives the channel name with the On text, the menu name with the Off text
			// and the preset name with the On text, joined by commas with no spaces.
			return string.Join(",", value.Select((s, index) => buttonLockNames[index] + ":" + valueConveter(s)));
		}

		/// <summary>
		/// index is zero-based: 0 is channel, 1 is menu and 2 is preset. Entries other than 0 or 1
		/// throw ArgumentException.
		/// </summary>
		public static string OperationLockTargetString(ProductModel model,OperationLockTarget value, int index)
		{
			switch (value[index])
			{
				case 0:
					return Properties.Resources.Off;
				case 1:
					return Properties.Resources.On;
			}

			throw new ArgumentException();
		}

		/// <summary>
		/// Uses the same exact string match as OperationLockFactory.Parse.
		/// </summary>
		public static int Parse(string text)
		{
			if (text == Properties.Resources.Off)
			{
				return 0;
			}
			else if (text == Properties.Resources.On)
			{
				return 1;
			}

			throw new ArgumentException();
		}
	}
}
