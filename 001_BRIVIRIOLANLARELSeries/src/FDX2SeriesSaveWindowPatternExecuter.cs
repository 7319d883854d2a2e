/*
 * Binds the multi-window pattern-save action as an executer; the builder reads two ints from the
 * input and always passes a fixed third argument.
 */
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class FDX2SeriesSaveWindowPatternExecuter : ProductModelExecuter
    {
        public FDX2SeriesSaveWindowPatternExecuter(ProductModelClientGroup clients)
            : base(InitKey, InitFunc, clients)
        { }

        private static string InitKey { get; set; } = "MULTI_WINDOW,SAVE_PATTERN";
        private static Func<object[], string> InitFunc { get; set; } = (s) =>
             SaveWindowMemoryCommand.CreateExecutionCommand((int)s[0], (int)s[1], "");
    }
}
