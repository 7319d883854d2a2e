/*
 * Runs the core without forms. A unit is built by ProductModelUnitFactory with a Dispatcher
 * subscribed to it. Replies go through a responser into the unit's store, set commands are built
 * back from that store, and one LAN exchange runs against a local TcpListener. Each test builds
 * its own unit and dispatcher, so no store is shared between tests. The one shared state is
 * ApplicationMode, which the emulate test switches and puts back in a finally block.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BRIVIRIO;
using BRIVIRIO.Command;
using BRIVIRIO.IO;
using BRIVIRIOFlux;
using Xunit;

namespace BRIVIRIO.Tests
{
    /// <summary>
    /// The 004 core as the program joins it: a unit made by ProductModelUnitFactory, its responser,
    /// the IO command builders and the reply parsers.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// Wires the responser to the same dispatcher the unit subscribes to, so a reply handed to
        /// the responser is dispatched into this unit's store. Callers then read that store back
        /// through GetValue or a command's Create.
        /// </summary>
        static ProductModelUnit CreateUnit(string id, ProductModel model, out BRIVIRIOCommandResponser responser)
        {
            var unit = ProductModelUnitFactory.Create(id, model, "1.05.00");
            var dispatcher = new Dispatcher();
            unit.Subscribe(dispatcher);
            responser = BRIVIRIOCommandResponserFactory.Create(unit, dispatcher);
            return unit;
        }

        /// <summary>
        /// Wraps reply text as a received, successful MessageResult, which is the form Response2
        /// takes in these tests.
        /// </summary>
        static MessageResult Reply(string text) => new MessageResult(text, MessageType.Receive, true);

        [Fact]
        public void GivReplyIdentifiesLanlarelAndFdx2UnitsAndRefusesAnUnknownModel()
        {
            Assert.Equal(ProductModel.LANLAREL_01UHD, VersionInfomationCommand.Parse("@GIV,LANLAREL-01UHD,1.00").Model);
            var fdx = VersionInfomationCommand.Parse("@GIV,FDX-S16,01.05.00");
            Assert.Equal(ProductModel.FDX_S16, fdx.Model);
            Assert.Equal("01.05.00", fdx.FirmwareVersion);
            // The five-field form carries the model in the fourth field.
            Assert.Equal(ProductModel.FDX_S64U, VersionInfomationCommand.Parse("@GIV,a,b,c,FDX-S64U,1.00.00").Model);
            // A model name the parser does not know is rejected with ArgumentException instead of
            // being mapped to some model.
            Assert.Throws<ArgumentException>(() => VersionInfomationCommand.Parse("@GIV,XYZ-100,1.00"));
        }

        [Fact]
        public async Task ALANReplySplitAcrossPacketsIsReadWhole()
        {
            // The listener reads the query once, then writes the reply in two pieces with a pause
            // after each. The second piece therefore arrives after the first has already been
            // read.
            var listener = new TcpListener(IPAddress.Parse("127.0.0.61"), 1100);
            listener.Start();
            var unit = Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    stream.Read(new byte[64], 0, 64);
                    foreach (var part in new[] { "@GIV,LANLAR", "EL-01UHD,1.00\r\n" })
                    {
                        stream.Write(Encoding.ASCII.GetBytes(part), 0, part.Length);
                        Thread.Sleep(300);
                    }
                }
            });
            // For the assertion to pass, SendMessage must join both pieces into one reply, which
            // comes back without its line ending.
            var result = new LANConnection("127.0.0.61").SendMessage("@GIV", true, 3, true);
            // Awaiting the server task before stopping the listener makes sure the accept and both
            // writes have finished, and an exception in that task surfaces here.
            await unit;
            listener.Stop();
            Assert.Equal((true, "@GIV,LANLAREL-01UHD,1.00"), (result.IsSuccess, result.Message));
        }

        [Fact]
        public void BrightnessReplyReachesTheStoreAndTheSetCommandIsBuiltFromIt()
        {
            var lanlarel = CreateUnit("L1", ProductModel.LANLAREL_01UHD, out var lanlarelResponser);
            // The reply reaches the store through the responser, and Create reads the stored value
            // back, so a matching @SOB shows that 110 arrived.
            lanlarelResponser.Response2(Reply("@GOB,110"));
            Assert.Equal("@SOB,110", OutputBrightnessCommand.Create(lanlarel));
            // Out of the LANLAREL range 80..120: the stored value stays.
            lanlarelResponser.Response2(Reply("@GOB,130"));
            Assert.Equal("@SOB,110", OutputBrightnessCommand.Create(lanlarel));

            var fdx = CreateUnit("F1", ProductModel.FDX_S16, out var fdxResponser);
            // In the FDX2 form the output number comes first: 3 is the output and 90 the
            // brightness, stored under the output-indexed path read below.
            fdxResponser.Response2(Reply("@GOB,3,90"));
            Assert.Equal(90, fdx.GetValue("F1,PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS,3"));
            // The LANLAREL form (no output number) does not fit the FDX2 parser.
            fdxResponser.Response2(Reply("@GOB,100"));
            Assert.Equal(90, fdx.GetValue("F1,PICTURE_ADJUSTMENT,OUTPUT_BRIGHTNESS,3"));
        }

        [Fact]
        public void LanSetCommandsAreBuiltFromTheirOwnSettings()
        {
            var unit = CreateUnit("L3", ProductModel.LANLAREL_01UHD, out _);
            var dispatcher = new Dispatcher();
            unit.Subscribe(dispatcher);
            // These values are dispatched by path straight into the store. The set commands below
            // are built only from them: mask 255,255,0,0 gives @SSB,255,255,0,0, and port 1200
            // with true gives @SLP,1200,1.
            dispatcher.Dispatch(BRIVIRIOAsidePath.CreatePath("L3", LANMenu.SubnetMask), new SubnetMaskValueObject(255, 255, 0, 0));
            dispatcher.Dispatch(BRIVIRIOAsidePath.CreatePath("L3", LANMenu.ControlPort), new ControlPort(1200, true));
            Assert.Equal("@SSB,255,255,0,0", SubnetMaskCommand.Create(unit));
            Assert.Equal("@SLP,1200,1", ControlPortCommand.Create(unit));
        }

        [Fact]
        public void MSD62RepliesAreParsedByTheirModelAndAShortMACReplyIsAParameterError()
        {
            // The MSD62EX unit is built by hand with one COM_PORT node, which holds a
            // forwarding-channel entity made for ProductModel.N_FDX, instead of through the
            // factory.
            var port = new StoreNode("COM_PORT") { Nodes = { RS232CFowardTxChannel.CreateEntity(ProductModel.N_FDX) } };
            var unit = new ProductModelUnit("M1", ProductModel.MSD62EX, new StoreNodeCollection(null, new[] { port }));
            var dispatcher = new Dispatcher();
            unit.Subscribe(dispatcher);
            Assert.Equal(BRIVIRIOCommandErrorCode.Success, new GetRS232CFowardingTxChannelResponse(unit, dispatcher).Response("@GCQ,1,2").ErrorCode);
            Assert.Equal(new[] { 1, 2 }, (RS232CFowardTxChannel)unit.GetValue("M1,COM_PORT,FWD_TX_CH,1"));
            // A MAC reply with too few fields is reported through the error code, not thrown.
            Assert.Equal(BRIVIRIOCommandErrorCode.PARAMETER_ERROR, new GetMACAddressResponse(unit, dispatcher).Response("@GMC,00,11,22").ErrorCode);
        }

        [Fact]
        public void EmulateModeRefusesValuesOutsideTheUnitRangeThatOtherModesAccept()
        {
            var unit = CreateUnit("L2", ProductModel.LANLAREL_01UHD, out _);
            var dispatcher = new Dispatcher();
            unit.Subscribe(dispatcher);
            var path = BRIVIRIOAsidePath.CreatePath("L2", EDIDMenu.EDIDData, 1);
            // The mode is global, so the finally block puts Synchronize back even when an
            // assertion fails, keeping later tests out of Emulate.
            try
            {
                ApplicationMode.SetCurrentMode(ApplicationModeType.Emulate);
                // In Emulate the dispatch itself throws for 30 and nothing is stored, while 42 is
                // accepted.
                Assert.Throws<ArgumentException>(() => dispatcher.Dispatch(path, 30));
                dispatcher.Dispatch(path, 42);
                Assert.Equal(42, unit.GetValue(path));
            }
            finally
            {
                ApplicationMode.SetCurrentMode(ApplicationModeType.Synchronize);
            }
            // Back in Synchronize, the same 30 is stored without complaint.
            dispatcher.Dispatch(path, 30);
            Assert.Equal(30, unit.GetValue(path));
        }
    }
}
