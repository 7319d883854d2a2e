/*
 * Holds fixed strings that describe the tool: its name, version, revision and release date.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class ApplicationAbout
    {
        public readonly string Name = "Videowall Configuration Tool";
        public readonly string Version = "3.10";
        public readonly string Revision = "R1";
        public readonly string Date = "2022/05/01";
    }
}
