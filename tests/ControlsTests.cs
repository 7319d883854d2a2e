/*
 * Tests that output-timing panels send control changes through their controller and store and show
 * what comes back. Values return as whole numbers, store events change only the control of their
 * own item, and the MSD panel reports its position as a single string.
 */
using System.Windows.Forms;
using BRIVIRIO.Controls;
using BRIVIRIO.FLUX;
using BRIVIRIOFlux;
using Xunit;
using static BRIVIRIO.Tests.Shared;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// The 005 controls: a change on a panel goes through its controller and store and comes back.
    /// </summary>
    public class ControlsTests
    {
        [Fact]
        public void FdxPanelValueGoesThroughItsStoreAndComesBackTruncated()
        {
            var panel = new FDXOutputTimingPanel();
            var sizeH = Find<NumericUpDown>(panel, "NumSizeH");
            var positionH = Find<NumericUpDown>(panel, "NumPositionH");

            // The controller keeps whole values; the store event writes them back to the panel.
            sizeH.Value = 150.5m;
            positionH.Value = -12.7m;

            // Both values are cut toward zero rather than rounded: 150.5 becomes 150 and -12.7
            // becomes -12.
            Assert.Equal(150m, sizeH.Value);
            Assert.Equal(-12m, positionH.Value);
        }

        [Fact]
        public void FdxPanelStoreEventsReachOnlyTheControlOfTheirItem()
        {
            var panel = new FDXOutputTimingPanel();
            var pattern = Find<ComboBox>(panel, "cmbPattern");
            var aspect = Find<ComboBox>(panel, "cmbAspect");

            panel.OnTestPatternChanged(null, new StoreEventArgs("OutputTiming,Test Pattern,0", 3));
            // The aspect handler is given the test pattern item's key, so the aspect combo must
            // not take the value 2.
            panel.OnOutputAspectChanged(null, new StoreEventArgs("OutputTiming,Test Pattern,0", 2));
            Assert.Equal(3, pattern.SelectedIndex);
            Assert.NotEqual(2, aspect.SelectedIndex);
        }

        [Fact]
        public void MsdPanelReportsPositionAsHorizontalCommaVertical()
        {
            var panel = new MSDOutputTimingPanel();
            string reported = null;
            panel.OutputPositionChanged += (s, e) => reported = ((InputValueEventArgs)e).Value;

            // Vertical is set first and horizontal last, so the last report holds both values:
            // "12,-4".
            Find<NumericUpDown>(panel, "NumPosV").Value = -4;
            Find<NumericUpDown>(panel, "NumPosH").Value = 12;

            Assert.Equal("12,-4", reported);
        }
    }
}
