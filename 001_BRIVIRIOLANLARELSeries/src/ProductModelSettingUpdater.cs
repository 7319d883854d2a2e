/*
 * Pushes one numbered setting of a product to its unit and then publishes each value locally
 * through the dispatcher. Update optionally sends a built command to the unit first, and
 * dispatches one APIData per menu path only after that send succeeds or is skipped.
 * UpdateToDefault reuses Update with the stored default values.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class ProductModelSettingUpdater
    {
        public string Key { get; protected set; }
        public List<string> MenuPathes { get; protected set; }
        protected Dispatcher Dispatcher { get; set; }
        protected Func<object[], string> CreateSendCommand { get; set; }
        protected ProductModelClientGroup Clients { get; set; }
        protected object[] DefaultValues { get; set; }

        public ProductModelSettingUpdater(string key, IEnumerable<string> menuPathes, Dispatcher dispatcher, Func<object[], string> createSendCommand, ProductModelClientGroup clients, object[] defaultValues)
        {
            Key = key;
            MenuPathes = menuPathes.ToList();
            Dispatcher = dispatcher;
            CreateSendCommand = createSendCommand;
            Clients = clients;
            DefaultValues = defaultValues;
        }

        /// <summary>
        /// Outside Synchronize mode nothing is sent. A failed send returns false before anything is
        /// dispatched. Menu path i is paired with values[i], so values needs at least as many
        /// entries as MenuPathes.
        /// </summary>
        public virtual bool Update(string productID, int number, params object[] values)
        {
            if(ApplicationMode.CurrentMode == ApplicationModeType.Synchronize)
            {
                var commandValues = ConvertToCommandValues(number, values);
                var sendCommand = CreateSendCommand(commandValues.ToArray());

                if (!Clients.SendToUnit(productID, sendCommand).IsSuccess)
                {
                    return false;
                }
            }

            for (var i = 0; i <= MenuPathes.Count - 1; i++)
            {
                var menuPath = MenuPathes[i];
                // For example, productID "P1", menuPath "M" and number 3 give "P1,M,3".
                var apiPath = string.Join(",", productID, menuPath, number) ;
                var apiValue = values[i];
                var data = new APIData(apiPath, apiValue);
                this.Dispatcher.Dispatch(data);
            }

            return true;
        }

        public bool UpdateToDefault(string productID, int number)
        {
            // DefaultValues is passed as the params array itself, so it must line up with
            // MenuPathes.
            return this.Update(productID, number, DefaultValues) ;
        }

        protected virtual List<object> ConvertToCommandValues(int number, params object[] values)
        {
            // The number goes first, so number 2 with values a, b gives [2, a, b].
            var commandValues = new List<object> { number };
            commandValues.AddRange(values);

            return commandValues;
        }
    }
}
