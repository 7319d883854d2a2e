using System;
using System.Drawing;
using System.Windows.Forms;
using VideoWallCreator;

namespace VideoWallCreatorExample
{
    /// <summary>
    /// Example of the 006 library: a window with a LinkButton that shows the ApplicationAbout
    /// name and version when its text is clicked.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var about = new ApplicationAbout();
            var form = new Form { Text = about.Name, ClientSize = new Size(360, 120) };
            var label = new Label { Location = new Point(12, 60), AutoSize = true };
            var link = new LinkButton { Text = "About", Location = new Point(12, 12), Size = new Size(200, 32) };
            link.LinkedClick += (s, e) =>
                label.Text = string.Format("{0}  Ver.{1} {2}  {3}", about.Name, about.Version, about.Revision, about.Date);
            form.Controls.Add(link);
            form.Controls.Add(label);
            Application.Run(form);
        }
    }
}
