/*
 * Exposes a list of InFirmwareVersionFunction entries for enumeration only.
 */
using System.Collections.Generic;

namespace BRIVIRIO.Product
{
    public class InFirmwareVersionFunctionGroup : IEnumerable<InFirmwareVersionFunction>
    {
        #region Private Properties

        private List<InFirmwareVersionFunction> InFirmwareVersionFunctions { get; set; }

        #endregion

        #region Public Methods

        public IEnumerator<InFirmwareVersionFunction> GetEnumerator()
        {
            return this.InFirmwareVersionFunctions.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.InFirmwareVersionFunctions.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// The list is stored as given. Unlike CrossPointGroup, a null list is not replaced, so
        /// enumerating it then throws NullReferenceException.
        /// </summary>
        public InFirmwareVersionFunctionGroup(List<InFirmwareVersionFunction> inFirmwareVersionFunctions)
        {
            this.InFirmwareVersionFunctions = inFirmwareVersionFunctions;
        }
    }
}
