/*
 * Holds fixed application identity values, namely name, version, revision and date, as read-only
 * public fields set at construction.
 */
using System;

namespace VideoWallCreator
{
    public class ApplicationAbout
    {
        public readonly string Name = "Videowall Configuration Tool";
        public readonly string Version = "3.40";
        public readonly string Revision = "R1";
        public readonly string Date = "2022/12/01";

        public ApplicationAbout()
        {

        }
    }
}
