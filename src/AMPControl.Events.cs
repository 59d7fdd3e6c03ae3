/*
 * Event handlers for the amplifier control window: an online check, name and description editing,
 * group and global mute buttons, per-channel mute toggles and a debug list. Reachability runs in
 * rounds. GetOnlineDevices fills AmplifierOnlinesShadow with one offline entry per amplifier IP
 * and starts one ping task per entry. OnlinePingTimer_Tick waits until every task has completed,
 * then copies the results onto each amplifier's Avaiable flag and starts the next round. Handlers
 * here do not send requests themselves; they append commands built by CreateHTTPCommand to the
 * shared HTTP_Commands list, which the debug timer displays.
 */
using GraphLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace MIBEVO.AmpControl
{
    public partial class AMPControl : Form
    {
        private void DebugTimer_Tick(object sender, EventArgs e)
        {
            // The list is rebuilt from scratch on every tick, so it shows the queue's current
            // contents, one line per command, as Cmd, Occured and TryCounter joined by " - ".
            dB1.listBox1.Items.Clear();

            HTTP_Commands.ForEach(v =>
            {
                dB1.listBox1.Items.Add(v.Cmd + " - " + v.Occured + " - " + v.TryCounter+" - ");
            });
        }

        public void GetOnlineDevices()
        {
            // Every round starts from a new list with all entries offline, and a ping only ever
            // raises Online to true, so an amplifier that does not answer stays false without a
            // write of its own.
            List<AmplifierOnline> Bck = new List<AmplifierOnline>();
            Program.GlobalInfo.Amplifiers.ForEach(f =>
            {
                AmplifierOnline add = new AmplifierOnline();
                add.IPAddress = f.IP;
                add.Online = false;
                Bck.Add(add);
            });

            // Replacing the reference, rather than clearing the list, leaves the previous round's
            // list, already published to AmplifierOnlines, untouched while the new pings write
            // into this one.
            AmplifierOnlinesShadow = Bck;

            OnlineTasks = new List<Task>();

            foreach (AmplifierOnline Unit in AmplifierOnlinesShadow)
            {
                // Task.Run with an async lambda returns a task for the whole ping, not just its
                // start, so the timer sees IsCompleted only once the reply or failure is in. The
                // foreach variable is fresh on each iteration, so each lambda pings its own entry.
                OnlineTasks.Add(Task.Run(() => PingAsyncAmp(Unit)));
            }
 
        }

        private void OnlinePingTimer_Tick(object sender, EventArgs e)
        {
            // OnlineTasks must have been set by GetOnlineDevices before the first tick. With no
            // amplifiers the task list is empty, scs stays true and a round completes at once.
            bool scs = true;

            OnlineTasks.ForEach(g =>
            {
                if (!g.IsCompleted)
                {
                    scs = false;
                }
            });
            if (scs)
            {
                // The finished shadow list is now shared by reference; GetOnlineDevices below
                // assigns a new shadow, so this list is not written to again.
                AmplifierOnlines = AmplifierOnlinesShadow;
                AmplifierOnlines.ForEach(f =>
                {
                    // Results are matched back by IP; an entry whose amplifier is no longer in
                    // GlobalInfo finds nothing and is skipped.
                    Program.Amplifier AM = Program.GlobalInfo.Amplifiers.Find(g => g.IP == f.IPAddress);
                    if (AM != null)
                    {
                        AM.Avaiable = f.Online;
                    }
                });
               if (Program.GlobalInfo.Amplifiers.Count > 0) RefreshNodes();
                GetOnlineDevices();
            }
        }

        public async Task<int> PingAsyncAmp(AmplifierOnline Needed)
        {
            // The entry is looked up again by IP in the shadow list current at run time. With
            // duplicate IPs, Find returns the first match, so only that entry is updated and later
            // duplicates stay offline.
            AmplifierOnline IsOnline = AmplifierOnlinesShadow.Find(i => i.IPAddress == Needed.IPAddress);

            try
            {
                PingReply reply;
                using (Ping ping = new Ping()) reply = await ping.SendPingAsync(Needed.IPAddress);
                // A completed ping with any other status, such as a timeout, leaves Online as
                // GetOnlineDevices set it, which is false.
                if (reply.Status == IPStatus.Success)
                {
                    if (IsOnline != null)
                    {
                        IsOnline.Online = true;
                    }
                }
                // Every path returns 1; the timer only checks whether the task has completed.
                return 1;
            }
            catch
            {
                // SendPingAsync throws for addresses it cannot use or resolve. Catching the
                // exception here lets the task still complete, so the round is not held up.
                if (IsOnline != null)
                {
                    IsOnline.Online = false;
                }
                return 1;
            }
        }


        public void CollectExpanded(List<TreeNode> nodes)
        {
            List<int> NodeIds = new List<int>();
            // Index is the node's position among its siblings, so nodes under different parents
            // can give the same value.
            foreach (TreeNode n in nodes)
            {
                if (n.IsExpanded) NodeIds.Add(n.Index);
            }

        }

        private void AmpNameTxt_TextChanged(object sender, EventArgs e)
        {
            // A lighter background marks a name of full length, five characters; a full name is
            // sent from the state panel's next repaint.
            if (AmpNameTxt.Text.Length == 5)
            {
                AmpNameTxt.BackColor = System.Drawing.Color.FromArgb(114, 114, 114);
                ChA_StatePanel.Invalidate();
            }
            else
            {
                AmpNameTxt.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            }
        }

        private void AmpDsc_TextChanged(object sender, EventArgs e)
        {
            // A typed description is kept from the state panel's next repaint.
            ChA_StatePanel.Invalidate();
        }

        private void ChA_StatePanel_Paint(object sender, PaintEventArgs e)
        {
            if (CurrentAmp.Active)
            {
                // The panel repaint is where edits from the name and description boxes are written
                // to the amplifier matched by CurrentAmp's IP.
                Program.Amplifier SelectedAmp = Program.GlobalInfo.Amplifiers.Find(k=>k.IP == CurrentAmp.IP);

                if(SelectedAmp != null)
                {
                    // Comparing against the stored name means repeated repaints queue the "name="
                    // command only once per change. Both the CurrentAmp copy and the GlobalInfo
                    // entry receive the new name.
                    if (CurrentAmp.Name != AmpNameTxt.Text)
                    {
                        CurrentAmp.Name = AmpNameTxt.Text;
                        SelectedAmp.Name = AmpNameTxt.Text;

                        HTTP_Commands.Add(CreateHTTPCommand(CurrentAmp.IP, "name=" + CurrentAmp.Name));
                        Program.RefreshNodes = true;
                    }

                    // Unlike the name, the description is copied on every repaint and queues no
                    // command.
                    SelectedAmp.NameDetails = AmpDsc.Text;    
                }

            }
        }

        /// <summary>
        /// All keys are swallowed except backspace, and accepted characters are appended by hand.
        /// This limits names to five characters from A to Z and 0 to 9, with lowercase turned into
        /// uppercase. Appending always puts the character at the end, whatever the caret position,
        /// and the caret after it, as setting Text puts it at the start.
        /// </summary>
        private void AmpNameTxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;

            if (e.KeyChar >= 'A' && e.KeyChar <= 'Z' && AmpNameTxt.Text.Length < 5)
            {
                AmpNameTxt.Text += e.KeyChar;
                AmpNameTxt.SelectionStart = AmpNameTxt.Text.Length;
            }
            else if (e.KeyChar >= 'a' && e.KeyChar <= 'z' && AmpNameTxt.Text.Length < 5)
            {
                AmpNameTxt.Text += e.KeyChar.ToString().ToUpperInvariant();
                AmpNameTxt.SelectionStart = AmpNameTxt.Text.Length;
            }
            // Digits are tested in a separate if, but the three character ranges do not overlap,
            // so at most one branch appends per key.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' && AmpNameTxt.Text.Length < 5) 
            {
                AmpNameTxt.Text +=  e.KeyChar;
                AmpNameTxt.SelectionStart = AmpNameTxt.Text.Length;
            }
            // Backspace is the one key left for the text box to handle itself.
            if (e.KeyChar == (char)Keys.Back) 
            {
                
                e.Handled = false;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // The group is looked up by the name in GroupTxt; if no group has that name, the typed
            // description is not stored anywhere.
            Program.AmpGroup Update = Program.GlobalInfo.Groups.Find(i => i.Group == GroupTxt.Text);
            if (Update != null)
            { 
             Update.GroupDescription = textBox1.Text;
                // The description shown next to the combo box is updated only when the combo shows
                // the group being edited.
                if (GroupCmb.Text == GroupTxt.Text)
                    GroupDsc.Text = textBox1.Text;
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Queues muteall.html for each amplifier whose GroupId equals the group's Id; an
            // unknown group name queues nothing.
            Program.AmpGroup ActGrp = Program.GlobalInfo.Groups.Find(i => i.Group == GroupTxt.Text);
            if (ActGrp != null)
            {
                List<Program.Amplifier> GroupAmps = Program.GlobalInfo.Amplifiers.FindAll(k => k.GroupId == ActGrp.Id);
                GroupAmps.ForEach(v =>
                {
                    HTTP_Commands.Add(CreateHTTPCommand(v.IP, "muteall.html"));
                });

            }
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            // Does the same as button2_Click: muteall.html for every amplifier in the group named
            // in GroupTxt.
            Program.AmpGroup ActGrp = Program.GlobalInfo.Groups.Find(i => i.Group == GroupTxt.Text);
            if (ActGrp != null)
            {
                List<Program.Amplifier> GroupAmps = Program.GlobalInfo.Amplifiers.FindAll(k => k.GroupId == ActGrp.Id);
                GroupAmps.ForEach(v =>
                {
                    HTTP_Commands.Add(CreateHTTPCommand(v.IP, "muteall.html"));
                });

            }
        }

        private void button4_Click_1(object sender, EventArgs e)
        {
            // Queues muteall.html for every amplifier in GlobalInfo, whatever its group or
            // Avaiable flag.
            Program.GlobalInfo.Amplifiers.ForEach(v =>
            {
                HTTP_Commands.Add(CreateHTTPCommand(v.IP, "muteall.html"));
            });
        }

        private void button5_Click(object sender, EventArgs e)
        {
            // Does the same as button4_Click_1, queuing muteall.html for every amplifier.
            Program.GlobalInfo.Amplifiers.ForEach(v =>
            {
                HTTP_Commands.Add(CreateHTTPCommand(v.IP, "muteall.html"));
            });
        }

        private void button6_Click(object sender, EventArgs e)
        {
            dB1.Show();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChannelA_btn_Click(object sender, EventArgs e)
        {
            if (CurrentAmp.Active)
            {
                Program.Amplifier SelectedAmp = Program.GlobalInfo.Amplifiers.Find(h => h.IP == CurrentAmp.IP);

                if (SelectedAmp != null)
                {
                    // The local flag chooses which page is requested and is flipped before
                    // queuing, so it records the requested state, not one confirmed by the device.
                    // Example: MuteStateCHA true queues mute_a_off.html and leaves the flag false.
                    if (SelectedAmp.MuteStateCHA)
                    {
                        SelectedAmp.MuteStateCHA = false;
                        HTTP_Commands.Add(CreateHTTPCommand(CurrentAmp.IP, "mute_a_off.html"));
                    }
                    else
                    {
                        SelectedAmp.MuteStateCHA = true;
                        HTTP_Commands.Add(CreateHTTPCommand(CurrentAmp.IP, "mute_a_on.html"));
                    }
                }
            }
        }

        private void ChanneB_mute_btn_Click(object sender, EventArgs e)
        {
            if (CurrentAmp.Active)
            {
                Program.Amplifier SelectedAmp = Program.GlobalInfo.Amplifiers.Find(h => h.IP == CurrentAmp.IP);

                if (SelectedAmp != null)
                {
                    // The same toggle for channel B, using MuteStateCHB and the mute_b pages.
                    if (SelectedAmp.MuteStateCHB)
                    {
                        SelectedAmp.MuteStateCHB = false;
                        HTTP_Commands.Add(CreateHTTPCommand(CurrentAmp.IP, "mute_b_off.html"));
                    }
                    else
                    {
                        SelectedAmp.MuteStateCHB = true;
                        HTTP_Commands.Add(CreateHTTPCommand(CurrentAmp.IP, "mute_b_on.html"));
                    }
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            // components is non-null only when the designer created components that need
            // disposing; base.Dispose runs in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
