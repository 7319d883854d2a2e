/*
 * Decides whether an input has a signal. It looks up the input-status value matching the number
 * across all unit IDs and tests it with InputSignal.IsNoSignal.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
    public class InputSignalValidater
    {
        List<MultiDisplayUnitID> UnitIDs { get; set; }
        ProductModelSettingQueryCreator QueryCreator { get; set; }

        public InputSignalValidater(List<MultiDisplayUnitID> unitIDs, ProductModelSettingQueryCreator queryCreator)
        {
            UnitIDs = unitIDs;
            QueryCreator = queryCreator;
        }

        public bool HasInputSignal(int number)
        {
            var query = QueryCreator.GetQuery("VIEW_STATUS,INPUT_STATUS");
            object actual = null;
            // Passes the whole unit list, unlike BoardValidater, which reads only the first unit.
            query.TryGetMatchValue(UnitIDs, number, ref actual);
            return !InputSignal.IsNoSignal((InputSignal)actual);
        }
    }
}
