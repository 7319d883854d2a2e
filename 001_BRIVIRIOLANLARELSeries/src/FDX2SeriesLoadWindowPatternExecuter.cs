/*
 * Binds the multi-window pattern-load action as an executer: the base gets a key, a builder taking
 * two ints and the client group, with no dispatcher or defaults.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesLoadWindowPatternExecuter : ProductModelExecuter
    {
        public FDX2SeriesLoadWindowPatternExecuter(ProductModelClientGroup clients)
            : base(InitKey, InitFunc, clients)
        { }
        private static string InitKey { get; set; } = "MULTI_WINDOW,LOAD_PATTERN";
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             ReadWindowMemoryCommand.CreateExecutionCommand((int)s[0], (int)s[1]);
    }
}
