/*
 * Maps menu paths to controls and toggles which control is visible for the selected path.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries
{
   internal class FDX2SeriesUnitSettingsController
    {
        private Dictionary< string, Control > Controls { get; set; }

        internal FDX2SeriesUnitSettingsController( )
        {
            Controls = new Dictionary< string, Control >();
        }

		/// <summary>
		/// Each menu path can be registered once; Dictionary.Add throws ArgumentException on a
		/// duplicate. One control may serve several paths.
		/// </summary>
		public void Register( string menuPath, Control control )
        {
            Controls.Add( menuPath, control );
        }

        /// <summary>
        /// An unregistered path changes nothing. Otherwise the selected path's control is shown,
        /// and every other path's control is hidden unless it is the same instance. With A and B
        /// both mapped to panel P and C mapped to Q, selecting A shows P and hides only Q.
        /// </summary>
        public void SwitchDisplay(string selectedMenuPath)
        {
            foreach ( string closeItem in Controls.Keys )
            {
                if ( Controls.ContainsKey( selectedMenuPath ) )
                    if ( closeItem == selectedMenuPath )
                        Controls[ closeItem ].Visible = true;
                    else if ( Controls[ closeItem ] != Controls[ selectedMenuPath ] )
                        Controls[ closeItem ].Visible = false;
            }
        }
    }
}
