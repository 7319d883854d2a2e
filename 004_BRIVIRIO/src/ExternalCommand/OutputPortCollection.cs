/*
 * Holds output ports and derives one port number from them, where each port at a non-negative
 * position with its send flag set adds two to the power of that position. GetPortNumber builds a
 * table keyed by position, walks the positions from highest to lowest and sums the contributions;
 * the walk order does not change the sum. Clone rebuilds the collection from per-port clones, and
 * Create hands the work to OutputPortCollectionFactory.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.ExternalCommand
{
    public class OutputPortCollection
    {
        private List<OutputPort> OutputPorts { get; set; }

        public OutputPortCollection(List<OutputPort> outputPorts)
        {
            // Only null is rejected. Initialize starts an empty list, and the ports passed in are
            // then added to it.
            if (outputPorts == null) { throw new ArgumentNullException(); }

            this.Initialize();
            this.OutputPorts.AddRange(outputPorts);
        }

        public int PortNumber
        {
            // Recomputed from the current ports on every read; nothing is cached.
            get { return GetPortNumber(); }
        }

        public OutputPortCollection Clone()
        {
            List<OutputPort> oPorts = new List<OutputPort>();
            foreach (OutputPort port in this.OutputPorts)
            {
                oPorts.Add(port.Clone());
            }
            return new OutputPortCollection(oPorts);
        }

        public static OutputPortCollection Create(ProductModel model, int number)
        {
            OutputPortCollectionFactory factory = new OutputPortCollectionFactory(model);
            return factory.CreateInstance(number);
        }

        private void Initialize()
        {
            this.OutputPorts = new List<OutputPort>();
        }

        private int GetPortNumber()
        {
            // The same table is built again inside GetPortPositionsInDescendingOrder, so two ports
            // sharing a position throw from this first build.
            Dictionary<int, OutputPort> positionOutputPortDictionary = GetPortTableInKeyPosition();

            List<int> descendingOrderOfPositions = GetPortPositionsInDescendingOrder();

            int portNumber = 0;
            foreach (int position in descendingOrderOfPositions)
            {
                if (positionOutputPortDictionary.ContainsKey(position))
                {
                    if (positionOutputPortDictionary[position].IsSendPort)
                    {
                        // Example: send ports at positions 0, 2 and 4 give 1 + 4 + 16 = 21, and a
                        // port at position 3 with send off adds nothing.
                        portNumber += Convert.ToInt32(Math.Pow(2.00, position));
                    }
                }
            }

            return portNumber;
        }

        private List<int> GetPortPositionsInDescendingOrder()
        {
            List<int> descendingOrderOfPositions =
                new List<int>(GetPortTableInKeyPosition().Keys);

            // Subtraction sorts ascending, and since every key is non-negative, a - b cannot
            // overflow; Reverse then gives descending order.
            descendingOrderOfPositions.Sort((int a, int b) => { return a - b; });
            descendingOrderOfPositions.Reverse();
            return descendingOrderOfPositions;
        }

        private Dictionary<int, OutputPort> GetPortTableInKeyPosition()
        {
            Dictionary<int, OutputPort> positionOutputPortDictionary =
                new Dictionary<int, OutputPort>();

            foreach (OutputPort port in this.OutputPorts)
            {
                // Dictionary.Add throws if two ports share a position, so positions must be
                // unique. Unused ports at -1 are skipped.
                if (port.Position >= 0)
                {
                    positionOutputPortDictionary.Add(port.Position, port);
                }
            }
            return positionOutputPortDictionary;
        }
    }
}
