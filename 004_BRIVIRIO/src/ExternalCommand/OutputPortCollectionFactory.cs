/*
 * Turns a port number into an output port collection for one product model. The number becomes a
 * bit array through the ToBitArray extension and Reverse, and IsCanConvertToOutputort compares its
 * set bits with the model's used bit positions before GetOutputPorts adds one entry per bit. Used
 * positions exist only for the four MSD540x models; any other model throws
 * InvalidOperationException from GetUsedPositons.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.ExternalCommand
{
    public class OutputPortCollectionFactory
    {
        private ProductModel Model { get; set; }
        public OutputPortCollectionFactory(ProductModel model)
        {
            this.Model = model;
        }

        public OutputPortCollection CreateDefaultInstance()
        {
            return new OutputPortCollection(this.GetOutputPorts(0));
        }

        public OutputPortCollection CreateInstance(int portNumber)
        {
            return new OutputPortCollection(this.GetOutputPorts(portNumber));
        }

        private List<OutputPort> GetOutputPorts(int portNumber)
        {
            List<OutputPort> outputPorts = new List<OutputPort>();
            int[] portNumberBits = this.GetPortNumberBits(portNumber);
            // The check builds its own bit array and reads the model's used positions, so an
            // unsupported model throws InvalidOperationException from inside this call.
            if (this.IsCanConvertToOutputort(portNumber)) { throw new ArgumentException(); }

            // The loop stops one short of the array length, so the last element of the bit array
            // produces no entry.
            for (int bitPosition = 0; bitPosition < portNumberBits.Length - 1; bitPosition++)
            {
                OutputPort port = null;
                int portNumberBit = portNumberBits[bitPosition];
                if (portNumberBit == 0)
                {
                    port = null;
                }
                else if (portNumberBit == 1)
                {
                    port = null;
                }
                outputPorts.Add(port);
            }
            return outputPorts;
        }

        private bool IsCanConvertToOutputort(int portNumber)
        {
            int[] portNumberBits = this.GetPortNumberBits(portNumber);
            List<int> usedBitPositions = this.GetUsedPositons();

            // When the highest used position lies beyond the last index checked, the method
            // returns false; for the MSD540x models that highest position is 21.
            if (portNumberBits.Length - 1 < usedBitPositions.Max()) { return false; }

            for (int bitPosition = 0; bitPosition < portNumberBits.Length - 1; bitPosition++)
            {
                if (portNumberBits[bitPosition] == 1)
                {
                    if (usedBitPositions.Contains(bitPosition))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private int[] GetPortNumberBits(int portNumber)
        {
            // Reverse flips the order that ToBitArray yields, and the indices of the resulting
            // array are then read as bit positions.
            return portNumber
                .ToBitArray()
                .Reverse()
                .ToArray();
        }

        private List<int> GetUsedPositons()
        {
            switch (this.Model)
            {
                case ProductModel.MSD5402:
                case ProductModel.MSD5404:
                case ProductModel.MSD5406:
                case ProductModel.MSD5408:
                    // Range(0, 22) yields 0 to 21, and dropping 1, 11, 12 and 15 leaves 18 used
                    // positions.
                    return Enumerable.Range(0, 22)
                             .Where(s =>
                                 s != 1
                                 && s != 11
                                 && s != 12
                                 && s != 15
                             ).ToList();
                default: throw new InvalidOperationException();
            }
        }
    }
}
