using System;

namespace BRIVIRIO.LANLARELSeries
{

    /// <summary>
    /// Describes a priority change: output, 1-based window number within that output, and the new
    /// priority.
    /// </summary>
    internal class WindowPriorityUpdaterEventArgs : EventArgs
    {
        /// <summary>Gets or sets output number.</summary>
        public int Output { get; private set; }

        /// <summary>Gets or sets window number.Configure it from 1.</summary>
        public int WindowNumberByOutput { get; private set; }

        /// <summary>Gets or sets Priority order of window.</summary>
        public int Priority { get; private set; }

        /// <summary>Initializes a new instance of the WindowPriorityUpdaterEventArgs class.</summary>
        /// <param name="output">Sets output number.</param>
        /// <param name="windowNumberByOutput">Sets window number.Configure it from 1.</param>
        /// <param name="priority">Sets Priority order of window.</param>
        public WindowPriorityUpdaterEventArgs(int output, int windowNumberByOutput, int priority)
        {
            this.Output = output;
            this.WindowNumberByOutput = windowNumberByOutput;
            this.Priority = priority;
        }
    }
}
