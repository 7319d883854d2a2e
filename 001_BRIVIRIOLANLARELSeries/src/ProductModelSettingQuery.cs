/*
 * Base class for setting queries that read cached unit values and request fresh ones from the
 * unit. Subclasses supply a key, menu paths and a get-command builder. Reads combine a product ID,
 * a menu path and a number into a path and look it up in ProductModelUnits, while a refresh only
 * sends a command through Clients.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	public class ProductModelSettingQuery
	{
		public string Key { get; protected set; }

		/// <summary>
		/// GetValue picks a path by menuIndex, while both TryGetMatchValue overloads use only index
		/// 0.
		/// </summary>
		public List<string> MenuPathes { get; protected set; }

		protected Func<object[], string> CreateGetCommand { get;  set; }

		protected ProductModelClientGroup Clients { get; set; }

		protected ProductModelUnitGroup ProductModelUnits { get; set; }

		public ProductModelSettingQuery(string key, IEnumerable<string> menuPathes, Func<object[], string> createSendCommand, ProductModelUnitGroup productModelUnits, ProductModelClientGroup clients)
		{
			Key = key;
			MenuPathes = menuPathes.ToList();
			CreateGetCommand = createSendCommand;
			ProductModelUnits = productModelUnits;
			Clients = clients;
		}

		public virtual object GetValue(MultiDisplayUnitID unitID, int number, int menuIndex = 0)
		{
			var productID = unitID.IDToProductIDInFDX2Series();
			// The unit ID is first mapped to an FDX2Series product ID; a menuIndex past the end of
			// MenuPathes throws ArgumentOutOfRangeException.
			var path = BRIVIRIOAsidePath.CreatePath(productID, MenuPathes[menuIndex], number.ToString());
			return ProductModelUnits[productID].GetValue(path);
		}

		public virtual object GetValue(string productID, int number, int menuIndex = 0)
		{
			var path = BRIVIRIOAsidePath.CreatePath(productID, MenuPathes[menuIndex], number.ToString());
			return ProductModelUnits[productID].GetValue(path);
		}

		public virtual bool TryGetMatchValue(IEnumerable<MultiDisplayUnitID> unitIDs, int number, ref object value)
		{
			var productIds = unitIDs.ToProductIDsPartInFDX2Series();
			// The path is the joined product-ID part, a comma, then menu path 0 with the number;
			// ProductModelUnits.TryGetMatchValue does the comparison across units.
			var path = productIds + "," + BRIVIRIOAsidePath.CreatePath(MenuPathes[0], number.ToString());
			return ProductModelUnits.TryGetMatchValue(path, out value);
		}

		public virtual bool TryGetMatchValue(IEnumerable<MultiDisplayUnitID> unitIDs, ref object value)
		{
			// Every unit is read under the first unit's product ID, each with its own output
			// channel number; an empty unitIDs makes First throw.
			var productID = unitIDs.First().IDToProductIDInFDX2Series();
			var needValue = true;
			foreach(var unitID in unitIDs)
			{
				var number = unitID.IDTOutputChannelInFDX2Series();
				var path = BRIVIRIOAsidePath.CreatePath(productID, MenuPathes[0], number.ToString());
				var v = ProductModelUnits[productID].GetValue(path);
				// The first read sets value; a later unequal value returns false, with value still
				// holding the first unit's value.
				if(needValue)
				{
					value = v;
					needValue = false;
				}
				else if(!value.Equals(v))
				{
					return false;
				}
			}		
			return true;
		}

		/// <summary>
		/// Returns false unless a subclass overrides it with its own refresh numbers.
		/// </summary>
		public virtual bool UpdateValueAllFromUnit(string productID)
		{
			return false;
		}

		/// <summary>
		/// Sends the get command built from number. The cached value is not changed here. The call
		/// returns false without sending anything unless the application is in Synchronize mode.
		/// </summary>
		public bool UpdateValueFromUnit(string productID, int number = 1)
		{
			if(ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
			{
				return false;
			}
			var param = new List<object>();
			param.Add(number);
			var command = CreateGetCommand(param.ToArray());
			return Clients.SendToUnit(productID, command).IsSuccess;
		}
	}
}
