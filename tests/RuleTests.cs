using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MIBEVO.AmpControl;
using Xunit;
using static MIBEVO.AmpControl.AMPControl;

namespace AmpControl.Tests
{
    /// <summary>
    /// The conversions and the command queue that the live jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// A reading arrives as low byte then high byte: 520 is sent as 8 and 2. For an MPD6, 520 ×
        /// 10 / 52 = 100 V and 520 / 10 / 2 = 26 A. For the MPD3_5K, 3700 / 37 = 100 V.
        /// </summary>
        [Theory]
        [InlineData(AmplifierType.MPD6_2K, 520, 100, 26)]
        [InlineData(AmplifierType.MPD6_4K, 520, 100, 26)]
        [InlineData(AmplifierType.MPD6_6K, 520, 100, 26)]
        [InlineData(AmplifierType.MPD6_8K, 520, 100, 26)]
        [InlineData(AmplifierType.MPD3_5K, 370, 100, 21)]
        [InlineData((AmplifierType)9, 1000, 100, 5)]
        public void VoltageAndCurrentScaleByAmplifierType(AmplifierType Type, int Raw, int Volts, int Amps)
        {
            using (Ui ui = new Ui())
            {
                CurrentAmp.Type = (int)Type;
                Assert.Equal(Volts, ui.Main.CountVoltage((byte)(Raw % 256), (byte)(Raw / 256)));
                Assert.Equal(Amps, ui.Main.CountCurrenct((byte)(Raw % 256), (byte)(Raw / 256)));
            }
        }

        /// <summary>
        /// Each step below 191 is −0.5 dB, shown with one decimal: (171 − 191) / 2 = −10.0. Values
        /// of 191 and above show as "0 dB", and 0 gives −95.5.
        /// </summary>
        [Theory]
        [InlineData(191, "0 dB")]
        [InlineData(250, "0 dB")]
        [InlineData(190, "-0.5 dB")]
        [InlineData(172, "-9.5 dB")]
        [InlineData(171, "-10.0 dB")]
        [InlineData(0, "-95.5 dB")]
        public void DbValueClampsAndFormats(int Value, string Shown)
        {
            using (Ui ui = new Ui())
            {
                Assert.Equal(Shown, ui.Main.dbValue(Value));
            }
        }

        [Fact]
        public void TemperatureConversionsClampLowReadings()
        {
            using (Ui ui = new Ui())
            {
                // Readings below a floor give 30 for both sensors: PSU raw 0 and 159, amplifier
                // raw 0 and 86.
                Assert.Equal(new byte[] { 30, 30, 47, 71 }, ui.Main.ConvertPSUTemp(new byte[] { 0, 159, 198, 255 }));
                Assert.Equal(new byte[] { 30, 30, 80, 130 }, ui.Main.ConvertAMPTemp(new byte[] { 0, 86, 150, 214 }));
            }
        }

        [Fact]
        public void QueueKeepsTheNewestCommandOfEachKindPerAddress()
        {
            using (Ui ui = new Ui())
            {
                AmpSim.Amplifier a = ui.Sim("127.0.0.40");
                AmpSim.Amplifier b = ui.Sim("127.0.0.41", "AMP02");
                ui.AddAmp("127.0.0.40", "AMP01").Avaiable = true;
                ui.AddAmp("127.0.0.41", "AMP02").Avaiable = true;
                ui.Main.HTTP_Commands.Add(ui.Main.CreateHTTPCommand("127.0.0.40", "actual1?panelnr=1&value=10"));
                ui.Main.HTTP_Commands.Add(ui.Main.CreateHTTPCommand("127.0.0.41", "actual1?panelnr=1&value=10"));
                ui.Main.HTTP_Commands.Add(ui.Main.CreateHTTPCommand("127.0.0.40", "actual2?panelnr=1&value=30"));
                CommandTask Newest = ui.Main.CreateHTTPCommand("127.0.0.40", "actual1?panelnr=1&value=20");
                // The two actual1 commands for .40 can be created within one clock tick and share
                // a timestamp; the extra second makes this one the newest.
                Newest.Occured = Newest.Occured.AddSeconds(1);
                ui.Main.HTTP_Commands.Add(Newest);
                // The commands that went through stay queued after this call; only the older
                // duplicate is gone. They are dropped on the next call.
                ui.Main.Send_All_Command();

                Assert.Equal(new[] { "127.0.0.40 actual1?panelnr=1&value=20", "127.0.0.40 actual2?panelnr=1&value=30", "127.0.0.41 actual1?panelnr=1&value=10" },
                    ui.Main.HTTP_Commands.Select(c => c.TargetIP + " " + c.Cmd).OrderBy(c => c));
                Assert.Equal(20, a.VolumeA);
                Assert.Equal(30, a.SensA);
                Assert.Equal(10, b.VolumeA);
            }
        }

        [Fact]
        public void QueueDropsACommandAfterFiveFailedTries()
        {
            using (Ui ui = new Ui())
            {
                ui.AddAmp("127.0.0.42", "AMP01").Avaiable = true;
                ui.Main.HTTP_Commands.Add(ui.Main.CreateHTTPCommand("127.0.0.42", "muteall.html"));
                // Nothing listens at .42, so each call fails and counts one try; the queue sends
                // only to an available amplifier, hence Avaiable above.
                for (int i = 0; i < 5; i++) ui.Main.Send_All_Command();
                Assert.Equal(5, ui.Main.HTTP_Commands.Single().TryCounter);
                // The sixth call drops the command once it has five failed tries.
                ui.Main.Send_All_Command();
                Assert.Empty(ui.Main.HTTP_Commands);
            }
        }

        [Fact]
        public void PacketOfTheWrongLengthLeavesTheReadings()
        {
            using (Ui ui = new Ui())
            {
                ui.AddAmp("127.0.0.43", "AMP01");
                ui.PingRound();
                ui.Select("AMP01 MPD6_2K");
                string Before = ui.Get<System.Windows.Forms.Label>("CHA_Out_Label").Text;
                // The listener must be up on port 80 before the poll fires. It stands in for the
                // amplifier and answers one request.
                TcpListener Short = new TcpListener(IPAddress.Parse("127.0.0.43"), 80);
                Short.Start();
                _ = Task.Run(() =>
                {
                    using (TcpClient c = Short.AcceptTcpClient())
                    {
                        // The request is read before the reply is written.
                        c.GetStream().Read(new byte[4096], 0, 4096);
                        // A 3156-byte body is not a length the poll takes as a packet, so the
                        // label keeps its text and the meter stays at 0.
                        byte[] Reply = System.Text.Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 3156\r\nConnection: close\r\n\r\n" + new string('7', 3156));
                        c.GetStream().Write(Reply, 0, Reply.Length);
                    }
                });
                ui.Fire("GetPacketTimer_Tick");
                Short.Stop();
                Assert.Equal(Before, ui.Get<System.Windows.Forms.Label>("CHA_Out_Label").Text);
                Assert.Equal(0, ui.Main.ChA_PeakV.Value);
            }
        }
    }
}
