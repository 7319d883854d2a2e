/*
 * Binds the EDID copy action as an executer: the base gets a key, a builder for the copy command
 * and the client group, with no dispatcher or defaults.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesEDIDCopyExecuter : ProductModelExecuter
    {
        public FDX2SeriesEDIDCopyExecuter(ProductModelClientGroup clients)
            : base(InitKey, InitFunc, clients)
        { }
        private static string InitKey { get; set; } = "EDID,EDID_COPY";
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             EDIDCopyCommand.CreateExecutionCommand((int)s[0], (int)s[1]);
    }
}
