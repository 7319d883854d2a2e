/*
 * Shows one registered control at a time by path: Switch makes each control with a matching path
 * visible, hides all others and records the last match as SelectedPanel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
	public class PanelVisibleSwitcher
	{
		private List<KeyValuePair<string, Control>> PanelVisibleList = new List<KeyValuePair<string, Control>>();

		public Control SelectedPanel
		{
			get;
			private set;
		}

		public void Add(string path, Control panel)
		{
			PanelVisibleList.Add(new KeyValuePair<string, Control>(path, panel));
		}

		public void Switch(string path)
		{
			try
			{
				// An unknown path clears SelectedPanel, and the loop then hides every control.
				if (!ContainsKey(path))
				{
					SelectedPanel = null;
				}

				foreach (var pair in PanelVisibleList)
				{
					var panel = pair.Value;
					if (pair.Key == path)
					{
						panel.Visible = true;
						SelectedPanel = panel;
					}
					else
					{
						panel.Visible = false;
					}
				}
			}
			catch (Exception ErrorException)
			{
				// An exception is written to the console and stops the loop, which can leave
				// visibility partly updated.
				Console.WriteLine(ErrorException.Message);
			}
		}

		public bool ContainsKey(string path)
		{
			return PanelVisibleList.Any(s => { return s.Key == path; });
		}
	}
}
