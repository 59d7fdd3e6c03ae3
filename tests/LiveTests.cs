using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MIBEVO.AmpControl;
using Xunit;
using static MIBEVO.AmpControl.AMPControl;

namespace AmpControl.Tests
{
    /// <summary>
    /// The jobs that talk to a running amplifier, each against its own stand-in.
    /// </summary>
    public class LiveTests
    {
        /// <summary>
        /// Lists an amplifier with a running stand-in, makes it available and selects it.
        /// </summary>
        private static AmpSim.Amplifier Selected(Ui ui, string IP, string Name = "AMP01")
        {
            AmpSim.Amplifier sim = ui.Sim(IP, Name);
            ui.AddAmp(IP, Name);
            ui.PingRound();
            ui.Select(Name + " MPD6_2K");
            return sim;
        }

        /// <summary>
        /// The user holds the slider and moves it; the screen and focus timers then tick.
        /// </summary>
        private static dBTrackBar Move(Ui ui, dB_SettingType Tp, int Value)
        {
            dBTrackBar Slider = ui.Slider(Tp);
            // The focus is set before the value, as while the user holds the slider. The later
            // test leaves channel B's sliders focused the same way so that they follow channel A.
            Slider.OnFocus = true;
            Slider.Value = Value;
            ui.Fire("timer1_Tick");
            // By the end of this focus tick the amplifier holds the new value. The mute test shows
            // commands going out on this tick.
            ui.Fire("FocusTimer_Tick");
            return Slider;
        }

        private static string Text(Ui ui, string Label)
        {
            return ui.Get<Control>(Label).Text;
        }

        [Fact]
        public void AvailableAmplifierTurnsGreenAndUnreachableStaysRed()
        {
            using (Ui ui = new Ui())
            {
                ui.Sim("127.0.0.20");
                ui.AddAmp("127.0.0.20", "AMP01");
                // 300 is outside the 0–255 range of an IPv4 octet, so nothing can ever answer at
                // this address.
                ui.AddAmp("127.0.0.300", "AMP02");
                ui.PingRound();
                Assert.Equal(Color.Green, ui.Node("AMP01 MPD6_2K").ForeColor);
                Assert.Equal(Color.Red, ui.Node("AMP02 MPD6_2K").ForeColor);
            }
        }

        [Fact]
        public void PollFillsLabelsMetersAndSlidersFromThePacket()
        {
            using (Ui ui = new Ui())
            {
                AmpSim.Amplifier sim = Selected(ui, "127.0.0.21");
                sim.VolumeA = 180;
                sim.MuteB = true;
                ui.Fire("GetPacketTimer_Tick");

                // Peak raw 720 on an MPD6: 7200 / 52 = 138 V; current raw 180 / 10 / 2 = 9 A.
                Assert.Equal("Output Peak Voltage: 138 V", Text(ui, "CHA_Out_Label"));
                Assert.Equal(138, ui.Main.ChA_PeakV.Value);
                Assert.Equal("Output Average Voltage: 97 V", Text(ui, "Out_AVGA_Label"));
                Assert.Equal("Output Current: 9 A", Text(ui, "Out_CurrA_Label"));
                Assert.Equal("Output Peak Voltage: 0 V", Text(ui, "CHB_Out_Label"));
                Assert.Equal("45 C", Text(ui, "PSU_Temp_label"));
                Assert.Equal("38 C", Text(ui, "Amp_temp_Label"));
                Assert.Equal(45, ui.Main.PSU_Temp.Value);
                Assert.Equal(38, ui.Main.AMP_Temp.Value);
                Assert.Equal("230 V", Text(ui, "ACIN_Label"));
                Assert.Equal(230, ui.Main.ACIN_Bar.Value);
                Assert.Equal("50 %", Text(ui, "FanSpeed_Label"));
                Assert.StartsWith("Speaker Impedance: 8", Text(ui, "Speaker_Cha_Label"));
                Assert.Equal("OK", Text(ui, "ChA_State_Label"));
                Assert.Equal(Color.Green, ui.Get<Control>("ChA_StatePanel").BackColor);
                // A muted channel's button turns green and an unmuted one red; channel A is not
                // muted here.
                Assert.Equal(Color.Red, ui.Get<Control>("ChannelA_btn").BackColor);
                Assert.Equal(Color.Green, ui.Get<Control>("ChanneB_mute_btn").BackColor);
                Assert.Equal(180, ui.Slider(dB_SettingType.Volume_CHA).Value);
            }
        }

        [Fact]
        public void SliderChangeReachesTheAmplifierAndItsGroup()
        {
            using (Ui ui = new Ui())
            {
                Program.AmpGroup g = ui.AddGroup("GRP01");
                AmpSim.Amplifier member = ui.Sim("127.0.0.23", "AMP02");
                ui.AddAmp("127.0.0.23", "AMP02", 0, g.Id);
                AmpSim.Amplifier sim = ui.Sim("127.0.0.22");
                // 90 is set for channel A's volume and limiter so that channel B on the group
                // member can be checked against these values once the channels are locked.
                sim.VolumeA = sim.LimiterA = 90;
                ui.AddAmp("127.0.0.22", "AMP01", 0, g.Id);
                ui.PingRound();
                ui.Select("AMP01 MPD6_2K");
                ui.Fire("GetPacketTimer_Tick");

                // One move reaches every amplifier of the selected one's group, not only the one
                // on screen.
                dBTrackBar Slider = Move(ui, dB_SettingType.Sensitivity_CHA, 180);
                Assert.Equal(180, sim.SensA);
                Assert.Equal(180, member.SensA);
                CustomLabel Label = ui.Main.DbLabelList.Cast<CustomLabel>().First(l => l.Tp == (int)dB_SettingType.Sensitivity_CHA);
                // Yellow marks a value that has been sent but not yet confirmed by a packet.
                Assert.Equal(Color.Yellow, Label.ForeColor);

                // The slider loses the focus: the next packet confirms the value.
                Slider.OnFocus = false;
                Slider.RefreshHold = true;
                ui.Fire("FocusTimer_Tick");
                ui.Fire("GetPacketTimer_Tick");
                ui.Fire("timer1_Tick");
                Assert.Equal(Color.White, Label.ForeColor);
                // 180 is 11 steps below 191, at 0.5 dB each: −5.5 dB.
                Assert.Equal("-5.5 dB", Label.Text);

                // With the channels locked, channel B, holding the focus as the user left it,
                // follows channel A on the group's other amplifier too.
                ui.Main.DbButtonList.Cast<DbButton>().ToList().ForEach(b => b.ChA.PerformClick());
                // A click on each lock button locks all three settings; the screen takes it on the
                // next timer1 tick.
                ui.Fire("timer1_Tick");
                foreach (dB_SettingType Tp in new[] { dB_SettingType.Volume_CHB, dB_SettingType.Sensitivity_CHB, dB_SettingType.Limiter_CHB })
                    ui.Slider(Tp).OnFocus = true;
                ui.Fire("FocusTimer_Tick");
                Assert.Equal(new[] { 90, 180, 90 }, new[] { member.VolumeB, member.SensB, member.LimiterB });
                // The member's own volume and limiter (171 and 100) are untouched since it was
                // created. Only the sensitivity set above went to the whole group.
                Assert.Equal(new[] { 171, 180, 100 }, new[] { member.VolumeA, member.SensA, member.LimiterA });
            }
        }

        [Fact]
        public void LockedChannelsHideChannelBWhichFollowsChannelA()
        {
            using (Ui ui = new Ui())
            {
                AmpSim.Amplifier sim = Selected(ui, "127.0.0.24");
                ui.Fire("GetPacketTimer_Tick");
                DbButton Lock = ui.Main.DbButtonList.Cast<DbButton>().First(b => b.Tp == (int)GangingType.LimiterGanging);
                Lock.ChA.PerformClick();
                ui.Fire("timer1_Tick");
                Assert.Equal("Channels AB", Lock.ChA.Text);
                Assert.False(ui.Slider(dB_SettingType.Limiter_CHB).Visible);

                Move(ui, dB_SettingType.Limiter_CHA, 60);
                Assert.Equal(60, sim.LimiterA);
                Assert.Equal(60, sim.LimiterB);
            }
        }

        [Fact]
        public void EachSelectedAmplifierShowsItsOwnChannelLock()
        {
            using (Ui ui = new Ui())
            {
                // The channel lock is stored on each amplifier, so selection restores it.
                ui.AddAmp("127.0.0.33", "AMP01").GangingChannelsVol = true;
                ui.AddAmp("127.0.0.34", "AMP02");
                DbButton Lock = ui.Main.DbButtonList.Cast<DbButton>().First(b => b.Tp == (int)GangingType.VolumeGanging);
                ui.Select("AMP01 MPD6_2K");
                Assert.Equal("Channels AB", Lock.ChA.Text);
                ui.Select("AMP02 MPD6_2K");
                // The unlocked amplifier shows "CH A" and brings back channel B's lock button and
                // slider.
                Assert.Equal("CH A", Lock.ChA.Text);
                Assert.True(Lock.ChB.Visible);
                Assert.True(ui.Slider(dB_SettingType.Volume_CHB).Visible);
            }
        }

        [Fact]
        public void MuteButtonsReachTheirAmplifiers()
        {
            using (Ui ui = new Ui())
            {
                Program.AmpGroup g = ui.AddGroup("GRP01");
                AmpSim.Amplifier sim = Selected(ui, "127.0.0.25");
                AmpSim.Amplifier member = ui.Sim("127.0.0.26", "AMP02");
                ui.AddAmp("127.0.0.26", "AMP02", 0, g.Id);
                AmpSim.Amplifier other = ui.Sim("127.0.0.27", "AMP03");
                ui.AddAmp("127.0.0.27", "AMP03", 0, g.Id);
                ui.PingRound();

                ui.Fire("ChanneB_mute_btn_Click");
                ui.Fire("FocusTimer_Tick");
                Assert.True(sim.MuteB);
                Assert.False(sim.MuteA);
                // The next tick drops the command that went through; the poll then goes ahead.
                ui.Fire("FocusTimer_Tick");
                ui.Fire("GetPacketTimer_Tick");
                Assert.Equal(Color.Green, ui.Get<Control>("ChanneB_mute_btn").BackColor);

                ui.Select("GROUP -GRP01");
                ui.Fire("button2_Click");
                ui.Fire("FocusTimer_Tick");
                // The group's mute reaches only its members; AMP01 is outside the group and stays
                // unmuted.
                Assert.True(member.MuteA && member.MuteB && other.MuteA && other.MuteB);
                Assert.False(sim.MuteA);

                ui.Fire("button5_Click");
                ui.Fire("FocusTimer_Tick");
                Assert.True(sim.MuteA);
            }
        }

        [Fact]
        public void GroupChoiceAndNewNameAreSent()
        {
            using (Ui ui = new Ui())
            {
                ui.AddGroup("GRP01");
                AmpSim.Amplifier other = ui.Sim("127.0.0.29", "OLDNM");
                other.Group = "OLDGR";
                ui.AddAmp("127.0.0.29", "AMP02");
                AmpSim.Amplifier sim = Selected(ui, "127.0.0.28");
                ui.Get<ComboBox>("GroupCmb").SelectedItem = "GRP01";
                ui.Fire("FocusTimer_Tick");
                Assert.Equal("GRP01", sim.Group);
                // The same tick writes the listed name and group to the other amplifier, with
                // NOGRP for one that has no group.
                Assert.Equal("NOGRP", other.Group);
                Assert.Equal("AMP02", other.Name);
                Assert.NotNull(ui.Node("GROUP -GRP01").Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == "AMP01 MPD6_2K"));

                ui.Get<Control>("AmpNameTxt").Text = "NEWNM";
                Application.DoEvents();
                ui.Fire("FocusTimer_Tick");
                Assert.Equal("NEWNM", sim.Name);

                // A typed character leaves the caret after it, where backspace takes it away.
                TextBox Box = ui.Get<TextBox>("AmpNameTxt");
                Box.Text = "NEWN";
                // A lower-case key is entered as upper case, as "grp01" is stored as "GRP01" when
                // a group is added.
                ui.Fire("AmpNameTxt_KeyPress", new KeyPressEventArgs('x'));
                Assert.Equal("NEWNX", Box.Text);
                Assert.Equal(5, Box.SelectionStart);
            }
        }

        [Fact]
        public void RenamedAmplifierIsListedAndSelectedUnderItsNewName()
        {
            using (Ui ui = new Ui())
            {
                ui.AddAmp("127.0.0.35", "AMP01");
                ui.AddAmp("127.0.0.36", "AMP02");
                ui.Select("AMP01 MPD6_2K");
                ui.Get<Control>("AmpNameTxt").Text = "NEWNM";
                Application.DoEvents();
                // timer1 rebuilds the tree under the new name without moving the selection to
                // another amplifier.
                ui.Fire("timer1_Tick");
                Assert.NotNull(ui.Node("NEWNM MPD6_2K"));
                // The rebuild leaves the renamed amplifier the one shown.
                Assert.Equal("127.0.0.35", CurrentAmp.IP);
                // Selecting away and back reloads the name box from the amplifier, which proves
                // the new name was stored.
                ui.Tree.SelectedNode = ui.Node("AMP02 MPD6_2K");
                ui.Tree.SelectedNode = ui.Node("NEWNM MPD6_2K");
                Assert.Equal("NEWNM", ui.Get<Control>("AmpNameTxt").Text);
            }
        }

        [Fact]
        public void TypedDescriptionIsKeptForTheAmplifier()
        {
            using (Ui ui = new Ui())
            {
                Program.Amplifier a = ui.AddAmp("127.0.0.37", "AMP01");
                ui.AddAmp("127.0.0.38", "AMP02");
                ui.Select("AMP01 MPD6_2K");
                Application.DoEvents();
                ui.Get<Control>("AmpDsc").Text = "Left stack";
                Application.DoEvents();
                ui.Select("AMP02 MPD6_2K");
                ui.Select("AMP01 MPD6_2K");
                Assert.Equal("Left stack", ui.Get<Control>("AmpDsc").Text);
                // The typed description is stored on the amplifier itself, not only kept in the
                // box.
                Assert.Equal("Left stack", a.NameDetails);
            }
        }

        [Fact]
        public void ChartChoicePlotsTheSeriesOfTheLastPacket()
        {
            using (Ui ui = new Ui())
            {
                Selected(ui, "127.0.0.30");
                ui.Fire("GetPacketTimer_Tick");
                GraphLib.PlotterGraphPaneEx PaneA = ui.Get<GraphLib.PlotterGraphPaneEx>("plotterGraphPaneEx1");
                GraphLib.PlotterGraphPaneEx PaneB = ui.Get<GraphLib.PlotterGraphPaneEx>("plotterGraphPaneEx2");
                ui.Get<ComboBox>("comboBox1").SelectedIndex = 0;
                // Each pane holds a single series of its own, so choosing one for pane B leaves
                // pane A's in place.
                Assert.DoesNotContain(PaneA.Sources.Single(), PaneB.Sources);
                ui.Get<ComboBox>("comboBox2").SelectedIndex = 2;
                GraphLib.DataSource Plotted = PaneB.Sources.Single();
                // One point per sample of the packet series: 508 of them.
                Assert.Equal(508, Plotted.Length);
                Assert.All(Plotted.Samples, p => Assert.Equal(45f, p.y));
                // Channel A's current (peak 684 / 4, capped at 255) stays in its own pane.
                Assert.All(PaneA.Sources.Single().Samples, p => Assert.Equal(171f, p.y));
            }
        }

        [Fact]
        public void SteadySeriesIsDrawnInsideThePane()
        {
            using (Ui ui = new Ui())
            {
                ui.Main.FillChart(Enumerable.Repeat((byte)120, 508).ToArray());
                GraphLib.PlotterGraphPaneEx Pane = ui.Get<GraphLib.PlotterGraphPaneEx>("plotterGraphPaneEx1");
                using (Bitmap Shot = new Bitmap(Pane.Width, Pane.Height))
                {
                    // The rows checked, 2 to Height − 3, leave out two pixels at each edge, where
                    // the frame lies; at a height of 100 these are rows 2 to 97.
                    Pane.DrawToBitmap(Shot, new Rectangle(0, 0, Pane.Width, Pane.Height));
                    // The anti-aliased line blends its grey (160) about half into the dark background,
                    // which stays under 40 away from the frame.
                    Assert.Contains(Enumerable.Range(2, Pane.Height - 4), y => Shot.GetPixel(Pane.Width / 2, y).R > 80);
                }
            }
        }
    }
}
