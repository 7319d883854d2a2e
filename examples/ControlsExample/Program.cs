using System;
using System.Drawing;
using System.Windows.Forms;
using BRIVIRIO.Controls;
using BRIVIRIO.FLUX;

namespace ControlsExample
{
    /// <summary>
    /// Example of the 005 library: the three controls in one window. A value changed on the FDX
    /// output timing panel goes through its controller into its store and comes back through the
    /// store event (a size of 100.5 comes back as 100); the values the MSD panel reports are listed.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "BRIVIRIO.Controls", ClientSize = new Size(1260, 980), AutoScroll = true };
            var fdx = new FDXOutputTimingPanel { Location = new Point(0, 0) };
            var input = new PanelInputSetting { Location = new Point(fdx.Right + 8, 0) };
            var msd = new MSDOutputTimingPanel { Location = new Point(0, fdx.Bottom + 8) };
            var log = new ListBox { Location = new Point(msd.Right + 8, msd.Top), Size = new Size(300, 200) };
            EventHandler show = (s, e) => log.Items.Insert(0, ((Control)s).Name + ": " + ((InputValueEventArgs)e).Value);
            msd.OutputResolutionChanged += show;
            msd.OutputAspectChanged += show;
            msd.OutputPositionChanged += show;
            msd.OutputSizeChanged += show;
            msd.OutputMaskingChanged += show;
            msd.BackgroundColorChanged += show;
            msd.TestPatternChanged += show;
            form.Controls.AddRange(new Control[] { fdx, msd, input, log });
            Application.Run(form);
        }
    }
}
