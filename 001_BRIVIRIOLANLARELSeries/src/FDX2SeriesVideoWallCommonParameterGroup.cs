/*
 * Maps each multi-display group to its shared video wall parameters, with plain dictionary
 * behaviour.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries {
    public class FDX2SeriesVideoWallCommonParameterGroup : Dictionary<MultiDisplayGroup, FDX2SeriesVideoWallCommonParameter> {

        public FDX2SeriesVideoWallCommonParameterGroup() {
        }


    }
}
