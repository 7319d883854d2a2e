/*
 * Sets a display unit's IP address, subnet mask and control port by dispatching one APIData item
 * through the Dispatcher taken from the series object. Only the first unit ID is addressed, and
 * nothing goes through the client group.
 */
using BRIVIRIO.IO;
using System.Collections.Generic;
using System.Linq;
using BRIVIRIOFlux;

namespace BRIVIRIO.LANLARELSeries
{
    public class LANController
    {
        private Dispatcher Dispatcher { get; set; }

        private List<MultiDisplayUnitID> UnitIDs { get; set; }

        private ProductModelClientGroup Clients { get; set; }

        public LANController(IEnumerable<MultiDisplayUnitID> unitIDs, LANLARELSeriesMultiObject lanlarelSeriesObject)
        {
            UnitIDs = unitIDs.ToList();
            Dispatcher = lanlarelSeriesObject.Dispatcher;
            Clients = lanlarelSeriesObject.Clients;
        }

        public void SetIPAddress(int address1, int address2, int address3, int address4)
        {
            // The four parts are joined into a dotted string with no range check, so a value such
            // as 300 or -1 passes into the value object unchanged.
            var valueObject = new IPAddressValueObject($"{address1}.{address2}.{address3}.{address4}");
            // UnitIDs[0] throws when the list is empty.
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(UnitIDs[0].ID, LANMenu.IPAddress), valueObject);
            Dispatcher.Dispatch(apiData);
        }

        public void SetSubnetMask(int address1, int address2, int address3, int address4)
        {
            var valueObject = new SubnetMaskValueObject($"{address1}.{address2}.{address3}.{address4}");
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(UnitIDs[0].ID, LANMenu.SubnetMask), valueObject);
            Dispatcher.Dispatch(apiData);
        }

        public void SetControlPort(int portNumber, int eightConnection)
        {
            // Only the value 1 turns the flag on; 0, 2 or any other value gives false.
            var valueObject = new ControlPort(portNumber, eightConnection == 1);
            var apiData = new APIData(BRIVIRIOAsidePath.CreatePath(UnitIDs[0].ID, LANMenu.ControlPort), valueObject);
            Dispatcher.Dispatch(apiData);
        }
    }
}
