/*
 * Builds a command from a number plus extra values and sends it to one unit, returning that unit's
 * MessageResult.
 */
using System;
using System.Collections.Generic;
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	public class ProductModelExecuter
	{
		public string Key { get; protected set; }

		protected Func<object[], string> CreateExcecuteCommand { get;  set; }

		protected ProductModelClientGroup Clients { get; set; }

		public ProductModelExecuter(string key, Func<object[], string> createExcecuteCommand, ProductModelClientGroup clients)
		{
			Key = key;
			CreateExcecuteCommand = createExcecuteCommand;
			Clients = clients;
		}

		public MessageResult Excecute(string productID, int number, params object[] values)
		{
			// Outside Synchronize mode this throws, where the setting queries return false
			// instead.
			if(ApplicationMode.CurrentMode != ApplicationModeType.Synchronize)
			{
				throw new System.InvalidOperationException();
			}
			// The number always comes first: Excecute(id, 2, "a") hands the builder {2, "a"}.
			var param = new List<object>();
			param.Add(number);
			param.AddRange(values);
			var command = CreateExcecuteCommand(param.ToArray());
			return Clients.SendToUnit(productID, command);
		}
	}
}
