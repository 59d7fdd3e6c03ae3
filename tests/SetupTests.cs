using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MIBEVO.AmpControl;
using Xunit;
using static MIBEVO.AmpControl.AMPControl;

namespace AmpControl.Tests
{
    /// <summary>
    /// The windows that build the set-up, and the set-up jobs of the main window.
    /// </summary>
    public class SetupTests
    {
        private static T Opened<T>() where T : Form
        {
            // Single throws unless exactly one window of that type is open.
            return Application.OpenForms.OfType<T>().Single();
        }

        [Fact]
        public void AddGroupAddsAFiveCharacterNameAndRefusesAShortOne()
        {
            using (Ui ui = new Ui())
            {
                // The group node appears only after timer1 rebuilds the tree.
                ui.Fire("groupToolStripMenuItem_Click");
                AddGroup Add = Opened<AddGroup>();
                Add.NameTxt.Text = "grp01";
                Add.DescTxt.Text = "Front";
                Add.OkBtn.PerformClick();
                Program.AmpGroup g = Program.GlobalInfo.Groups.Single();
                Assert.Equal("GRP01", g.Group);
                Assert.Equal("Front", g.GroupDescription);
                ui.Fire("timer1_Tick");
                Assert.NotNull(ui.Node("GROUP -GRP01"));

                ui.Fire("groupToolStripMenuItem_Click");
                Add = Opened<AddGroup>();
                Add.NameTxt.Text = "ABCD";
                // The answer is set before the click so that the refusal's message box closes at
                // once instead of blocking the test.
                Ui.Answer("OK");
                Add.OkBtn.PerformClick();
                Assert.Single(Program.GlobalInfo.Groups);
                // A refused name leaves the window open for another try.
                Assert.False(Add.IsDisposed);
            }
        }

        [Fact]
        public void AddNewDeviceAddsTheAmplifierWithItsTypeAndGroup()
        {
            using (Ui ui = new Ui())
            {
                Program.AmpGroup g = ui.AddGroup("GRP01");
                ui.Fire("amplifierToolStripMenuItem_Click");
                AddNewDevice Add = Opened<AddNewDevice>();
                Add.NameTxt.Text = "AMP07";
                // Without an IP address the amplifier is refused and nothing is added.
                Ui.Answer("OK");
                Add.OkBtn.PerformClick();
                Assert.Empty(Program.GlobalInfo.Amplifiers);

                Add.IpTxt.Text = "127.0.0.60";
                // The model list follows the type numbers, so index 4 is MPD3_5K, stored as type
                // 4.
                Add.ModelCmb.SelectedIndex = (int)AmplifierType.MPD3_5K;
                Add.DescTxt.Text = "Stage left";
                Add.GroupCmb.SelectedItem = "GRP01";
                Add.OkBtn.PerformClick();
                Program.Amplifier a = Program.GlobalInfo.Amplifiers.Single();
                Assert.Equal(new object[] { "127.0.0.60", "AMP07", 4, "MPD3_5K", "Stage left", g.Id }, new object[] { a.IP, a.Name, a.Type, a.Model, a.NameDetails, a.GroupId });
                ui.Fire("timer1_Tick");
                TreeNode Node = ui.Node("GROUP -GRP01").Nodes[0];
                Assert.Equal("AMP07 MPD3_5K", Node.Text);
                // Under the amplifier node, in this order: model, address, description.
                Assert.Equal(new[] { "Model: MPD3_5K", "IP Address: 127.0.0.60", "Description: Stage left" }, Node.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void SearchListsTheAmplifiersThatAnswerInTheRange()
        {
            using (Ui ui = new Ui())
            {
                ui.Sim("127.0.0.50", "AMP05", "TEST5");
                ui.Sim("127.0.0.52", "AMP06", "TEST6");
                ui.AddAmp("127.0.0.50", "AMP05");
                ui.Fire("button1_Click");
                AmpSearch Search = (AmpSearch)Application.OpenForms["AmpSearch"];
                Search.FirstIpTxt.Text = "127.0.0.49";
                Search.LastIpTxt.Text = "127.0.0.53";
                Search.SearchBtn.PerformClick();
                Assert.Equal(new[] { "127.0.0.50 TEST5 Yes", "127.0.0.52 TEST6 No" }, Program.DetectedAmps.Select(d => d.IPAddress + " " + d.Model + " " + d.Attached));
                Assert.Equal(2, Search.ResultList.Items.Count);

                // This range crosses into another third octet and is refused with a message, so
                // nothing is searched.
                Search.LastIpTxt.Text = "127.0.1.53";
                Program.DetectedAmps.Clear();
                Ui.Answer("OK");
                Search.SearchBtn.PerformClick();
                Assert.Empty(Program.DetectedAmps);
            }
        }

        [Fact]
        public void SelectingNodesFillsTheAmplifierAndGroupControls()
        {
            using (Ui ui = new Ui())
            {
                Program.AmpGroup g = ui.AddGroup("GRP01");
                g.GroupDescription = "Front";
                Program.Amplifier a = ui.AddAmp("127.0.0.61", "AMP01", (int)AmplifierType.MPD6_8K, g.Id);
                a.NameDetails = "Stage left";
                a.SetVolumeCHA = 150;
                a.SetLimiterCHA = 160;
                ui.Select("AMP01 MPD6_8K");
                Assert.Equal("AMP01", ui.Get<Control>("AmpNameTxt").Text);
                Assert.Equal("GRP01", ui.Get<Control>("GroupCmb").Text);
                Assert.Equal("Stage left", ui.Get<Control>("AmpDsc").Text);
                Assert.Equal("Front", ui.Get<Control>("GroupDsc").Text);
                Assert.Equal(150, ui.Slider(dB_SettingType.Volume_CHA).Value);
                // The limiter's maximum depends on the amplifier type: 170 for the MPD6_8K.
                Assert.Equal(170, ui.Slider(dB_SettingType.Limiter_CHA).Maximum);
                Assert.Equal(160, ui.Slider(dB_SettingType.Limiter_CHA).Value);

                ui.Get<Control>("GroupTxt").Text = "";
                ui.Select("GROUP -GRP01");
                Assert.Equal("GRP01", ui.Get<Control>("GroupTxt").Text);
                Assert.Equal("Front", ui.Get<Control>("textBox1").Text);

                // A loaded set-up may hold names of another length.
                ui.AddGroup("FR");
                // A 10-character amplifier name and a 2-character group name are shown whole.
                ui.AddAmp("127.0.0.66", "AMPLIFIER7");
                ui.Select("AMPLIFIER7 MPD6_2K");
                Assert.Equal("AMPLIFIER7", ui.Get<Control>("AmpNameTxt").Text);
                ui.Select("GROUP -FR");
                Assert.Equal("FR", ui.Get<Control>("GroupTxt").Text);
            }
        }

        [Fact]
        public void DeletingAGroupUngroupsItsMembers()
        {
            using (Ui ui = new Ui())
            {
                Program.AmpGroup g = ui.AddGroup("GRP01");
                Program.Amplifier a = ui.AddAmp("127.0.0.62", "AMP01", 0, g.Id);
                ui.Select("GROUP -GRP01");
                Ui.Answer("Yes");
                // Delete on a group node asks first; "Yes" confirms.
                ui.Fire("treeView1_KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Empty(Program.GlobalInfo.Groups);
                // Members of a deleted group keep their entries, with Guid.Empty as the group, and
                // move to the top of the tree.
                Assert.Equal(Guid.Empty, a.GroupId);
                Assert.Null(ui.Node("GROUP -GRP01"));
                Assert.Contains(ui.Tree.Nodes.Cast<TreeNode>(), n => n.Text == "AMP01 MPD6_2K");

                ui.AddAmp("127.0.0.65", "AMP");
                ui.Select("AMP MPD6_2K");
                Ui.Answer("Yes");
                ui.Fire("treeView1_KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Null(Program.GlobalInfo.Amplifiers.Find(f => f.Name == "AMP"));
            }
        }

        [Fact]
        public void DebugListsTheQueueAgainAfterItWasClosed()
        {
            using (Ui ui = new Ui())
            {
                ui.Main.HTTP_Commands.Add(ui.Main.CreateHTTPCommand("127.0.0.67", "muteall.html"));
                ui.Fire("button4_Click");
                // A window that has been closed is disposed, so button4 must open a new one.
                ui.Main.dB1.Close();
                ui.Fire("button4_Click");
                ui.Fire("DebugTimer_Tick");
                Assert.True(ui.Main.dB1.Visible);
                // The debug timer lists each queued command as the command text, then " - ".
                Assert.Contains(ui.Main.dB1.listBox1.Items.Cast<string>(), i => i.StartsWith("muteall.html - "));
            }
        }

        [Fact]
        public void SavedSetUpLoadsBackWithItsDescriptions()
        {
            // The file name is unique, so runs never read each other's set-up.
            string File = Path.Combine(Path.GetTempPath(), "amp-test-" + Guid.NewGuid().ToString("N") + ".mibevo");
            Program.AmpGroup g;
            using (Ui ui = new Ui())
            {
                g = ui.AddGroup("GRP01");
                ui.AddAmp("127.0.0.63", "AMP01", 2, g.Id);
                ui.AddAmp("127.0.0.64", "AMP02", 4);
                ui.Select("GROUP -GRP01");
                ui.Get<Control>("textBox1").Text = "Front";
                ui.Select("AMP01 MPD6_6K");
                ui.Get<Control>("AmpDsc").Text = "Stage left";
                // The file dialog's answer is set before the menu item opens it, so the test does
                // not block.
                Ui.AnswerFile("Save", File);
                ui.Fire("saveToolStripMenuItem_Click");
            }
            using (Ui ui = new Ui())
            {
                Ui.AnswerFile("Open", File);
                ui.Fire("loadToolStripMenuItem_Click");
                ui.Fire("timer1_Tick");
                // An empty description leaves two spaces between the model and the group id. An
                // amplifier without a group loads back with Guid.Empty.
                Assert.Equal(new[] { "127.0.0.63 AMP01 2 MPD6_6K Stage left " + g.Id, "127.0.0.64 AMP02 4 MPD3_5K  " + Guid.Empty },
                    Program.GlobalInfo.Amplifiers.Select(a => a.IP + " " + a.Name + " " + a.Type + " " + a.Model + " " + a.NameDetails + " " + a.GroupId));
                // The group keeps its id, so the amplifiers still point to it after loading.
                Assert.Equal("GRP01 Front " + g.Id, string.Join(";", Program.GlobalInfo.Groups.Select(r => r.Group + " " + r.GroupDescription + " " + r.Id)));
                Assert.Equal("AMP01 MPD6_6K", ui.Node("GROUP -GRP01").Nodes[0].Text);
                Assert.NotNull(ui.Node("AMP02 MPD3_5K"));
            }
            System.IO.File.Delete(File);
        }
    }
}
