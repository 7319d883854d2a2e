using System.Collections.Generic;
using System.Linq;
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using Xunit;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// Write to unit all in FDX2 mode (F15): the 004 command list for an FDX2 unit, against the
    /// stand-in unit as a peer.
    /// </summary>
    public class FDX2WriteAllTests
    {
        [Fact]
        public void WriteAllSendsTheStoredValuesToTheUnit()
        {
            using (new StandInUnits("127.0.0.60=FDX-S16"))
            {
                var unit = ProductModelUnitFactory.Create("U", ProductModel.FDX_S16, "01.05.00");
                var dispatcher = new Dispatcher();
                unit.Subscribe(dispatcher);
                dispatcher.Dispatch(new APIData("U,PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS,3", 110));
                dispatcher.Dispatch(new APIData("U,CROSS_POINT,VIDEO,2", 5));
                // The sync mode is held per board of four outputs: outputs 5 to 8 are board 2.
                foreach (var output in Enumerable.Range(5, 4))
                    dispatcher.Dispatch(new APIData($"U,OUTPUT_IMAGE,VIDEO_SYNC_MODE,{output}", 3));
                dispatcher.Dispatch(new APIData("U,BITMAP,POSITION,2", new BitmapPosition(new List<int> { 1, 2, 3, 4 })));

                var client = BRIVIRIOClientFactory.Create(SocketPool.GetSocketPool(nameof(FDX2WriteAllTests)), SerialPortPool.GetSocketPool(nameof(FDX2WriteAllTests)));
                client.ChangeLANSetting("127.0.0.60", 1100);
                client.CurrentConnection = ConnectionType.LAN;
                BRIVIRIOClientCommandFactory.Create(unit, client).ApplyAllSettingToUnit();

                Assert.Equal("@GOB,3,110", client.SendToUnit("@GOB,3").Message);
                Assert.Equal("@GSW,0,5," + string.Join(",", Enumerable.Repeat(0, 14)), client.SendToUnit("@GSW").Message);
                Assert.Equal("@GIM,0,3,0,0", client.SendToUnit("@GIM").Message);
                Assert.Equal("@GZP,2,1,2,3,4", client.SendToUnit("@GZP,2").Message);
            }
        }
    }
}
