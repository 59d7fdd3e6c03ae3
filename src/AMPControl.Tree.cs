/*
 * Keeps a tree view of amplifier groups and amplifiers in step with Program.GlobalInfo, loads and
 * saves those lists as XML .mibevo files, loads the selected amplifier into CurrentAmp and the
 * edit controls, plots channel data and, on a timer, queues HTTP commands for ganged channels.
 * OpenFile and GroupCmb_SelectedIndexChanged set Program.RefreshNodes, which makes RefreshNodes
 * rebuild the whole tree instead of only recolouring nodes by availability. Selecting a node runs
 * treeView1_AfterSelect, which turns the node text back into an amplifier name and hands it to
 * FillSelectedAmp. GroupCmb's change handler is detached while the tree is rebuilt or a node is
 * loaded, so the combo changes made by that code do not reassign groups. Amplifiers are matched by
 * Name when selected but by IP when their group changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using GraphLib;

namespace MIBEVO.AmpControl
{
    public partial class AMPControl : Form
    {
        #region Methods
        /// <summary>
        /// Works in one of two modes. When the tree already has nodes and Program.RefreshNodes is
        /// false, it only recolours existing nodes by availability. Otherwise it clears the tree
        /// and rebuilds every node. Nothing in this method sets Program.RefreshNodes back to false.
        /// </summary>
        public void RefreshNodes()
        {
            if ((treeView1.Nodes.Count > 0) && (Program.RefreshNodes == false))
            {
                // BeginUpdate and EndUpdate bracket the recolouring, so the tree repaints once
                // rather than once per changed node.
                treeView1.BeginUpdate();
                Program.GlobalInfo.Amplifiers.ForEach(d =>
                {
                    // Amplifier nodes are matched by their text: name and model joined by one
                    // space, the same form the rebuild gives them. For amplifier "A1" of model
                    // "M", only a node reading "A1 M" is recoloured. Availability shows as Green
                    // here but as YellowGreen after a rebuild.
                    var Passport = d.Name + " " + d.Model;
                    foreach (TreeNode Ampl in treeView1.Nodes)
                    {
                        if (Ampl.Text == Passport)
                        {
                            if (d.Avaiable)
                                Ampl.ForeColor = Color.Green;
                            else
                                Ampl.ForeColor = Color.Red;
                        }
                        else
                        {
                            // Only the top level and one level below are searched. That covers
                            // both places the rebuild puts amplifier nodes: directly at the root
                            // when ungrouped, or under a group node.
                            if (Ampl.Nodes.Count > 0)
                            {
                                foreach (TreeNode Amp in Ampl.Nodes)
                                {
                                    if (Amp.Text == Passport)
                                    {
                                        if (d.Avaiable)
                                            Amp.ForeColor = Color.Green;
                                        else
                                            Amp.ForeColor = Color.Red;
                                    }
                                }
                            }
                        }
                    }
                });
                treeView1.Invalidate();
                treeView1.EndUpdate();
            }
            else
            {
                // The handler is detached during the rebuild so that changes to the combo box made
                // while the tree is rebuilt do not reassign groups and call back into
                // RefreshNodes. The selection is cleared first, so that removing the selected node
                // does not select and load another amplifier.
                GroupCmb.SelectedIndexChanged -= GroupCmb_SelectedIndexChanged;
                treeView1.SelectedNode = null;
                treeView1.Nodes.Clear();
                // Groups come first, in the order of Program.GlobalInfo.Groups. Each holds the
                // amplifiers whose GroupId equals its Id. A group with no amplifiers still gets a
                // node.
                Program.GlobalInfo.Groups.ForEach(r =>
                {
                    TreeNode Group = new TreeNode();
                    // The "GROUP -" prefix is what treeView1_AfterSelect relies on to tell group
                    // nodes from amplifier nodes, so the two must change together.
                    Group.Text = "GROUP -" + r.Group;
                    List<Program.Amplifier> ListAmp = Program.GlobalInfo.Amplifiers.Where(z => z.GroupId == r.Id).ToList();
                    ListAmp.ForEach(d =>
                    {
                        var AmpNode = new TreeNode();
                        AmpNode.Text = d.Name + " " + d.Model;
                        if (d.Avaiable)
                            AmpNode.ForeColor = Color.YellowGreen;
                        else
                            AmpNode.ForeColor = Color.Red;
                        // Hands FillAmpDesc the model, IP, details and the three ganging flags,
                        // the flags turned into strings.
                        FillAmpDesc(AmpNode, d.Model, d.IP, d.NameDetails, d.GangingChannelsVol.ToString(), d.GangingChannelsSens.ToString(), d.GangingChannelsLim.ToString());
                        Group.Nodes.Add(AmpNode);
                    });
                    Group.ForeColor = Color.Yellow;
                    treeView1.Nodes.Add(Group);
                });
                // Ungrouped amplifiers are added at the root after all groups. This covers those
                // with an empty GroupId and those whose GroupId matches no group. Example: A in
                // group G1, B with Guid.Empty, and C given a fresh id by choosing "--" in GroupCmb
                // produce "GROUP -G1" holding A, then B and C at the root.
                Program.GlobalInfo.Amplifiers.ForEach(r =>
                {
                    if (r.GroupId != default(Guid))
                    {
                        // An amplifier whose GroupId matches an existing group is skipped here,
                        // because the group loop above has already placed it.
                        var TestEmpty = Program.GlobalInfo.Groups.Where(f => f.Id == r.GroupId).FirstOrDefault();
                        if (TestEmpty == null)
                        {
                            TreeNode No_Group_Node = new TreeNode();
                            No_Group_Node.Text = r.Name + " " + r.Model;
                            if (r.Avaiable)
                                No_Group_Node.ForeColor = Color.YellowGreen;
                            else
                                No_Group_Node.ForeColor = Color.Red;
                            FillAmpDesc(No_Group_Node, r.Model, r.IP, r.NameDetails, r.GangingChannelsVol.ToString(), r.GangingChannelsSens.ToString(), r.GangingChannelsLim.ToString());
                            treeView1.Nodes.Add(No_Group_Node);
                        }
                    }
                    else
                    {
                        TreeNode No_Group_Node = new TreeNode();
                        No_Group_Node.Text = r.Name + " " + r.Model;
                        if (r.Avaiable)
                            No_Group_Node.ForeColor = Color.YellowGreen;
                        else
                            No_Group_Node.ForeColor = Color.Red;
                        FillAmpDesc(No_Group_Node, r.Model, r.IP, r.NameDetails, r.GangingChannelsVol.ToString(), r.GangingChannelsSens.ToString(), r.GangingChannelsLim.ToString());
                        treeView1.Nodes.Add(No_Group_Node);
                    }
                });
                treeView1.AllowDrop = true;
                // The handler is reattached only after the rebuild is complete. The recolouring
                // branch never detaches it.
                GroupCmb.SelectedIndexChanged += GroupCmb_SelectedIndexChanged;
            }
        }
        #endregion

        #region Evenimente        
        private void groupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Show opens AddGroup without blocking, so this handler returns at once and does not
            // refresh the tree itself.
            AddGroup AddGroupFrm = new AddGroup();            
            AddGroupFrm.Show();
        }

        /// <summary>
        /// Lets the user pick a .mibevo file, deserializes it as XML into a WorkF, and replaces the
        /// amplifier and group lists in Program.GlobalInfo with copies of its entries.
        /// </summary>
        public void OpenFile()
        {
            OpenFileDialog NetConfigurationFile = new OpenFileDialog();
            NetConfigurationFile.Title = "Open MIBEVO Configuration File";
            NetConfigurationFile.Filter = "MIBEVO files|*.mibevo";
            NetConfigurationFile.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
            if (NetConfigurationFile.ShowDialog() == DialogResult.OK)
            {                
                WorkF _WF = new WorkF();
                try
                {
                    if(File.Exists(NetConfigurationFile.FileName))
                    {
                        XmlSerializer deserializer = new XmlSerializer(typeof(WorkF));
                        TextReader reader = new StreamReader(NetConfigurationFile.FileName);
                        // The reader is closed even when Deserialize throws. Any failure is
                        // reported only through the generic message box.
                        using (reader) _WF = (WorkF)deserializer.Deserialize(reader);
                        reader.Close();
                        // The global lists are cleared only after Deserialize returns, so a file
                        // that fails to parse leaves the current amplifiers and groups in place.
                        Program.GlobalInfo.Amplifiers.Clear();
                        _WF.AmplifierFile.ForEach(e =>
                        {
                            // Only the fields assigned here are carried over from each file entry
                            // into the new Program.Amplifier.
                            Program.Amplifier _Ap = new Program.Amplifier();
                            _Ap.GangingChannelsLim = e.GangingChannelsLim;
                            _Ap.GangingChannelsSens = e.GangingChannelsSens;
                            _Ap.GangingChannelsVol = e.GangingChannelsVol;
                            _Ap.GroupId = e.GroupId;
                            _Ap.IP = e.IP;
                            _Ap.Model = e.Model;
                            _Ap.Name = e.Name;
                            _Ap.NameDetails = e.NameDetails;
                            _Ap.SetLimiterCHA = e.SetLimiterCHA;
                            _Ap.SetLimiterCHB = e.SetLimiterCHB;
                            _Ap.SetSensCHA = e.SetSensCHA;
                            _Ap.SetSensCHB = e.SetSensCHB;
                            _Ap.SetVolumeCHA = e.SetVolumeCHA;
                            _Ap.SetVolumeCHB = e.SetVolumeCHB;
                            _Ap.Type = e.Type;
                            Program.GlobalInfo.Amplifiers.Add(_Ap);
                        });
                        Program.GlobalInfo.Groups.Clear();
                        _WF.AmpGroupFile.ForEach(r =>
                        {
                            Program.AmpGroup _Gr = new Program.AmpGroup();
                            _Gr.Id = r.Id;
                            _Gr.Group = r.Group;
                            _Gr.GroupDescription = r.GroupDescription;
                            Program.GlobalInfo.Groups.Add(_Gr);
                        });
                    }
                    // This only marks the tree for a rebuild; the rebuild itself happens on the
                    // next RefreshNodes call. The flag is set even when the chosen file no longer
                    // exists, in which case the lists are left untouched.
                    Program.RefreshNodes = true;
                }
                catch
                {
                    MessageBox.Show("Couldn't Open The File!");
                }
            }
        }

        /// <summary>
        /// Writes the current amplifiers and groups to the chosen file as an XML-serialized WorkF.
        /// StreamWriter overwrites any existing file with that name.
        /// </summary>
        public void SaveFile()
        {
            SaveFileDialog NetConfigurationFile = new SaveFileDialog();
            NetConfigurationFile.Title = "Save MIBEVO Configuration File";
            NetConfigurationFile.Filter = "MIBEVO files|*.mibevo";
            NetConfigurationFile.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath) + "\\";
            if (NetConfigurationFile.ShowDialog() == DialogResult.OK)
            {
                // The form's AmplifierFile and AmpGroupFile lists are cleared before being
                // refilled, so repeated saves do not pile up old entries. Their contents are then
                // copied into a new WorkF for serialization.
                AmplifierFile.Clear();
                Program.GlobalInfo.Amplifiers.ForEach(e =>
                {
                    var _Ap = new Amplifier();
                    _Ap.GangingChannelsLim = e.GangingChannelsLim;
                    _Ap.GangingChannelsSens = e.GangingChannelsSens;
                    _Ap.GangingChannelsVol = e.GangingChannelsVol;
                    _Ap.GroupId = e.GroupId;
                    _Ap.IP = e.IP;
                    _Ap.Model = e.Model;
                    _Ap.Name = e.Name;
                    _Ap.NameDetails = e.NameDetails;
                    _Ap.SetLimiterCHA = e.SetLimiterCHA;
                    _Ap.SetLimiterCHB = e.SetLimiterCHB;
                    _Ap.SetSensCHA = e.SetSensCHA;
                    _Ap.SetSensCHB = e.SetSensCHB;
                    _Ap.SetVolumeCHA = e.SetVolumeCHA;
                    _Ap.SetVolumeCHB = e.SetVolumeCHB;
                    _Ap.Type = e.Type;
                    AmplifierFile.Add(_Ap);
                });
                AmpGroupFile.Clear();
                Program.GlobalInfo.Groups.ForEach(r=>
                {
                    var _Gr = new AmpGroup();
                    _Gr.Id = r.Id;
                    _Gr.Group = r.Group;
                    _Gr.GroupDescription = r.GroupDescription;
                    AmpGroupFile.Add(_Gr);
                });               
                var _Wf = new WorkF();
                _Wf.AmplifierFile.AddRange(AmplifierFile);
                _Wf.AmpGroupFile.AddRange(AmpGroupFile);

                // The using block closes the file after writing. No exception is caught in this
                // method, so a failed write skips the confirmation box and reaches the caller.
                using (StreamWriter outputFile = new StreamWriter(NetConfigurationFile.FileName))
                {
                    var _WFSerializer = new XmlSerializer(typeof(WorkF));
                    _WFSerializer.Serialize(outputFile, _Wf);
                    outputFile.Flush();
                }
                MessageBox.Show("Configuration file saved.");
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFile();
        }

        private void loadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFile();            
        }
        /// <summary>
        /// Loads the amplifier whose Name equals Amp into CurrentAmp and the edit controls. The
        /// group combo is always refilled, with "--" first and then the group names in list order.
        /// When no amplifier has that name, nothing else changes; with duplicate names, the first
        /// in the list wins.
        /// </summary>
        public void FillSelectedAmp(string Amp)
        {
            GroupCmb.Items.Clear();
            GroupCmb.Items.Add("--");
            Program.GlobalInfo.Groups.ForEach(r =>
            {
                GroupCmb.Items.Add(r.Group);
            });
            Program.Amplifier SelectedAmp = Program.GlobalInfo.Amplifiers.Where(r => r.Name == Amp).FirstOrDefault();
            if(SelectedAmp !=null)
            {
                // Active is false while CurrentAmp and its controls are being filled, and becomes
                // true only as the last step.
                CurrentAmp.Active = false;
                CurrentAmp.SetLimiterCHA = SelectedAmp.SetLimiterCHA;
                CurrentAmp.SetLimiterCHB = SelectedAmp.SetLimiterCHB;
                CurrentAmp.SetSensCHA = SelectedAmp.SetSensCHA;
                CurrentAmp.SetSensCHB = SelectedAmp.SetSensCHB;
                CurrentAmp.SetVolumeCHA = SelectedAmp.SetVolumeCHA;
                CurrentAmp.SetVolumeCHB = SelectedAmp.SetVolumeCHB;
                CurrentAmp.GangingChannelsLim = SelectedAmp.GangingChannelsLim;
                CurrentAmp.GangingChannelsSens = SelectedAmp.GangingChannelsSens;
                CurrentAmp.GangingChannelsVol = SelectedAmp.GangingChannelsVol;
                CurrentAmp.IP = SelectedAmp.IP;
                CurrentAmp.Name = SelectedAmp.Name;
                CurrentAmp.NameDetails = SelectedAmp.NameDetails;
                CurrentAmp.Type = SelectedAmp.Type;
                // The group fields start empty and are filled only when GroupId points to an
                // existing group. Otherwise GroupTxt and textBox1 keep their previous text.
                CurrentAmp.Group = "";
                CurrentAmp.GroupDetais = "";
                if(SelectedAmp.GroupId != Guid.Empty)
                {
                    Program.AmpGroup SelectedGroup = Program.GlobalInfo.Groups.Where(t => t.Id == SelectedAmp.GroupId).FirstOrDefault();
                    if(SelectedGroup !=null)
                    {
                        CurrentAmp.Group = SelectedGroup.Group;
                        CurrentAmp.GroupDetais = SelectedGroup.GroupDescription;
                        GroupTxt.Text = SelectedGroup.Group;
                        textBox1.Text = SelectedGroup.GroupDescription;
                    }
                }
                // The limiter slider maximum depends on the amplifier type, and types not listed
                // keep 100. Example: an MPD6_4K gives both limiter sliders a maximum of 155.
                int LimiterMax = 100;
                switch (CurrentAmp.Type)
                {
                    case (int)AmplifierType.MPD6_2K:
                        LimiterMax = 100;
                        break;
                    case (int)AmplifierType.MPD6_4K:
                        LimiterMax = 155;
                        break;
                    case (int)AmplifierType.MPD6_6K:
                        LimiterMax = 122;
                        break;
                    case (int)AmplifierType.MPD6_8K:
                        LimiterMax = 170;
                        break;
                    case (int)AmplifierType.MPD3_5K:
                        LimiterMax = 200;
                        break;
                }
                // Each slider is matched to a setting by its Tp; sliders with any other Tp are
                // left unchanged.
                DbTrackList.ForEach(r =>
                {
                    dBTrackBar _db = (dBTrackBar)r;
                    switch(_db.Tp)
                    {
                        case (int)dB_SettingType.Volume_CHA:
                            _db.Value = CurrentAmp.SetVolumeCHA;
                            break;
                        case (int)dB_SettingType.Volume_CHB:
                            _db.Value = CurrentAmp.SetVolumeCHB;
                            break;
                        case (int)dB_SettingType.Sensitivity_CHA:
                            _db.Value = CurrentAmp.SetSensCHA;
                            break;
                        case (int)dB_SettingType.Sensitivity_CHB:
                            _db.Value = CurrentAmp.SetSensCHB;
                            break;
                        case (int)dB_SettingType.Limiter_CHA:
                            // Maximum is set before Value, so the stored limiter setting is
                            // applied against this model's range rather than the previous
                            // amplifier's.
                            _db.Maximum = LimiterMax;
                            _db.Value = CurrentAmp.SetLimiterCHA;
                            break;
                        case (int)dB_SettingType.Limiter_CHB:
                            _db.Maximum = LimiterMax;
                            _db.Value = CurrentAmp.SetLimiterCHB;
                            break;
                    }
                });

                // For each ganging panel, the buttons of the same ganging type get CurrentAmp's
                // lock flag and redraw, and the panel is shown or hidden to match. The panel call
                // runs once for every matching button.
                DbSettingList.ForEach(r =>
                {
                    DbSettingPanel _dp = (DbSettingPanel)r;
                    if(_dp.Type == (int)GangingType.VolumeGanging)
                    {
                        DbButtonList.ForEach(t =>
                        {
                            DbButton _dbt = (DbButton)t;
                            if (_dbt.Tp == (int)GangingType.VolumeGanging)
                            {
                                _dbt.ChannelsLockFlag = CurrentAmp.GangingChannelsVol;
                                _dbt.RefreshChannelLock();
                                _dp.HideOrShow(CurrentAmp.GangingChannelsVol, (int)GangingType.VolumeGanging);
                            }
                        });
                    }
                    if (_dp.Type == (int)GangingType.SensGanging)
                    {
                        DbButtonList.ForEach(t =>
                        {
                            DbButton _dbt = (DbButton)t;
                            if (_dbt.Tp == (int)GangingType.SensGanging)
                            {
                                _dbt.ChannelsLockFlag = CurrentAmp.GangingChannelsSens;
                                _dbt.RefreshChannelLock();
                                _dp.HideOrShow(CurrentAmp.GangingChannelsSens, (int)GangingType.SensGanging);
                            }
                        });
                    }
                    if (_dp.Type == (int)GangingType.LimiterGanging)
                    {
                        DbButtonList.ForEach(t =>
                        {
                            DbButton _dbt = (DbButton)t;
                            if (_dbt.Tp == (int)GangingType.LimiterGanging)
                            {
                                _dbt.ChannelsLockFlag = CurrentAmp.GangingChannelsLim;
                                _dbt.RefreshChannelLock();
                                _dp.HideOrShow(CurrentAmp.GangingChannelsLim, (int)GangingType.LimiterGanging);
                            }
                        });
                    }
                });
                AmpNameTxt.Text = CurrentAmp.Name;
                // An empty group shows as "--", the same entry GroupCmb_SelectedIndexChanged reads
                // as "no group". When called from treeView1_AfterSelect, setting Text here does
                // not reassign the group, because that handler is detached.
                if (CurrentAmp.Group == "") GroupCmb.Text = "--";
                else GroupCmb.Text = CurrentAmp.Group;
                AmpDsc.Text = CurrentAmp.NameDetails;
                GroupDsc.Text = CurrentAmp.GroupDetais;
                CurrentAmp.Active = true;
            }
        }

        /// <summary>
        /// Resolves the clicked node to an amplifier by comparing the node text up to its first
        /// space, where an amplifier node's name ends, with amplifier names. Group nodes hold the
        /// group name after "GROUP -", from text offset 7.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {            
            // Detached so that FillSelectedAmp's changes to GroupCmb do not run
            // GroupCmb_SelectedIndexChanged and move the amplifier. It is reattached as the
            // method's last step.
            GroupCmb.SelectedIndexChanged -= GroupCmb_SelectedIndexChanged;
            Program.AmpGroup SelectedGroup = null;
            Program.Amplifier SelectedAmp = null;
            var SelectedNode = treeView1.SelectedNode;
            if (SelectedNode != null)
            {
                // Example: "Amp1 M" gives "Amp1". An amplifier whose name contains a space never
                // matches its node this way.
                string SrcString = SelectedNode.Text.Split(' ')[0];
                int SearchFlag = 0;
                if (SelectedNode.Level == 0)
                {                    
                    if (SrcString == "GROUP")
                    {
                        // Example: "GROUP -Stage" gives "Stage".
                        SrcString = SelectedNode.Text.Substring(7);
                        SelectedGroup = Program.GlobalInfo.Groups.Where(f => f.Group == SrcString).FirstOrDefault();                        
                        if (SelectedGroup != null)
                        {
                            GroupTxt.Text = SelectedGroup.Group;
                            textBox1.Text = SelectedGroup.GroupDescription;
                            SearchFlag=1;
                        }
                    }
                    // This runs for every top-level node, group nodes included. For a group node
                    // it searches by the group name, so an amplifier sharing a group's name is
                    // loaded when that group is clicked.
                    SelectedAmp = Program.GlobalInfo.Amplifiers.Where(f => f.Name == SrcString).FirstOrDefault();
                    if (SelectedAmp != null)
                        SearchFlag = 2;
                }
                if(SelectedNode.Level == 1)
                {
                    SelectedAmp = Program.GlobalInfo.Amplifiers.Where(f => f.Name == SrcString).FirstOrDefault();
                    if (SelectedAmp != null)
                        SearchFlag = 2;
                }
                // Only a found amplifier is loaded; a group match alone just updates GroupTxt and
                // textBox1.
                if(SearchFlag ==2)
                {
                    FillSelectedAmp(SelectedAmp.Name);
                }
            }                            
            GroupCmb.SelectedIndexChanged += GroupCmb_SelectedIndexChanged;
        }

        private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
        }

        /// <summary>
        /// Moves the amplifier shown in CurrentAmp to the group picked in the combo, then rebuilds
        /// the tree. The amplifier is found by IP, and the first match wins.
        /// </summary>
        private void GroupCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(GroupCmb.Text == "--")
            {
                Program.Amplifier SelectedAmp = Program.GlobalInfo.Amplifiers.Where(r => r.IP == CurrentAmp.IP).FirstOrDefault();
                if(SelectedAmp !=null)
                {
                    // Choosing "--" gives the amplifier a fresh Guid that no group has, so
                    // RefreshNodes lists it at the root as ungrouped.
                    SelectedAmp.GroupId = Guid.NewGuid();
                }
            }
            else
            {
                // Groups are found by name, and the first of any duplicates is used. An unknown
                // name changes nothing, but the tree is still rebuilt below.
                Program.AmpGroup SelectedGroup = Program.GlobalInfo.Groups.Where(g => g.Group == GroupCmb.Text).FirstOrDefault();                
                if (SelectedGroup != null)
                {
                    Program.Amplifier SelectedAmp = Program.GlobalInfo.Amplifiers.Where(r => r.IP == CurrentAmp.IP).FirstOrDefault();
                    if (SelectedAmp != null)
                    {
                        SelectedAmp.GroupId = SelectedGroup.Id;
                    }
                }
            }
            RefreshAllAmplfierByGroupAndAmpName();
            // Setting the flag forces the rebuild branch of RefreshNodes instead of the
            // recolouring branch.
            Program.RefreshNodes = true;
            RefreshNodes();
        }

        /// <summary>
        /// Picks the channel A chart data by list position: 0 is current, 1 is peak, and 2 and 3
        /// are the converted temperature arrays. Any other index, including -1 when nothing is
        /// selected, leaves the chart as it is.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(comboBox1.SelectedIndex)
            {
                case 0:
                    FillChart(ActualParams.Current_CHA);
                    break;
                case 1:
                    FillChart(ActualParams.PeakCHA_Array);
                    break;
                case 2:
                    byte[] _convert = ConvertPSUTemp(ActualParams.Chart_PSU_Temp);
                    FillChart(_convert);                    
                    break;
                case 3:
                    byte[] _convert1 = ConvertAMPTemp(ActualParams.Chart_AMP_Temp);
                    FillChart(_convert1);
                    break;
            }
        }

        /// <summary>
        /// Offers the same choices as comboBox1 but draws on the channel B pane. The two
        /// temperature choices read the same arrays as channel A.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox2.SelectedIndex)
            {
                case 0:
                    FillChartChB(ActualParams.Current_CHB);
                    break;
                case 1:
                    FillChartChB(ActualParams.PeakCHB_Array);
                    break;
                case 2:
                    byte[] _convert = ConvertPSUTemp(ActualParams.Chart_PSU_Temp);
                    FillChartChB(_convert);                    
                    break;
                case 3:
                    byte[] _convert1 = ConvertAMPTemp(ActualParams.Chart_AMP_Temp);
                    FillChartChB(_convert1);
                    break;
            }
        }

        /// <summary>
        /// Maps each byte linearly and keeps input order and length. Values below 159 count as 159,
        /// then (f - 159) * 100 / 234 + 30 is rounded by Convert.ToByte. Example: 159 gives 30, and
        /// 255 gives 96 * 100 / 234 + 30 = 71.03, stored as 71. Results therefore stay between 30
        /// and 71 and never overflow a byte.
        /// </summary>
        public byte[] ConvertPSUTemp(byte[] Source)
        {
            List<byte> FinalResult = new List<byte>();            
            Source.ToList().ForEach(f =>
            {
                if (f < 159) f = 159;
                double Result = f - 159;
                Result = (Result * 100 / 234) + 30;
                byte _convert = Convert.ToByte(Result);
                FinalResult.Add(_convert);
            });
            return FinalResult.ToArray();
        }

        /// <summary>
        /// Uses the same mapping with a floor of 86 and a divisor of 128. Example: 86 gives 30, 150
        /// gives 64 * 100 / 128 + 30 = 80, and 255 gives 162.03, stored as 162, so the top of the
        /// range still fits a byte.
        /// </summary>
        public byte[] ConvertAMPTemp(byte[] Source)
        {
            List<byte> FinalResult = new List<byte>();
            Source.ToList().ForEach(f =>
            {
                if (f < 86) f = 86;
                double Result = f - 86;
                Result = (Result * 100 / 128) + 30;
                byte _convert = Convert.ToByte(Result);
                FinalResult.Add(_convert);
            });
            return FinalResult.ToArray();
        }

        /// <summary>
        /// Always plots exactly 508 samples from index 0, so ActChart must hold at least 508 bytes
        /// or the loop throws IndexOutOfRangeException. src is removed before it is refilled and
        /// added again, so the pane never lists it twice, and it leaves the channel B pane, which
        /// shows it from the start.
        /// </summary>
        public void FillChart(byte[] ActChart)
        {
            plotterGraphPaneEx1.Sources.Remove(src);
            plotterGraphPaneEx2.Sources.Remove(src);
            // The loop runs to src.Length, so this sets how many samples are written. Each
            // sample's x is its index and its y is the raw byte.
            src.Length = 508;
            for (int i = 0; i < src.Length; ++i)
            {
                src.Samples[i].x = i;
                src.Samples[i].y = ActChart[i];
            }
            // Both axes autoscale, and the grid uses 50 for spacing and offset. FillChartChB sets
            // srcB the same way, so both panes match.
            src.AutoScaleX = true;
            src.AutoScaleY = true;
            src.grid_distance_y = 50;
            src.grid_off_y = 50f;  // change the scale by just chaning this line.
            src.GraphColor = Color.FromArgb(160, 160, 160);
            plotterGraphPaneEx1.Sources.Add(src);            
            plotterGraphPaneEx1.Refresh();
        }

        /// <summary>
        /// Same as FillChart but for the channel B pane, with its own srcB; the shared placeholder
        /// is cleared from the pane too. Needs at least 508 bytes.
        /// </summary>
        public void FillChartChB(byte[] ActChart)
        {
            plotterGraphPaneEx2.Sources.Clear();
            srcB.Length = 508;
            for (int i = 0; i < srcB.Length; ++i)
            {
                srcB.Samples[i].x = i;
                srcB.Samples[i].y = ActChart[i];
            }
            srcB.AutoScaleX = true;
            srcB.AutoScaleY = true;
            srcB.grid_distance_y = 50;
            srcB.grid_off_y = 50f;  // change the scale by just chaning this line.
            srcB.GraphColor = Color.FromArgb(160, 160, 160);
            plotterGraphPaneEx2.Sources.Add(srcB);
            plotterGraphPaneEx2.Refresh();
        }

        /// <summary>
        /// Runs the periodic control cycle with the timer stopped. It reads which sliders have
        /// focus, mirrors ganged channel A settings to channel B, applies changes when any slider
        /// is active, then sends the queued commands.
        /// </summary>
        private void FocusTimer_Tick(object sender, EventArgs e)
        {
            // Reset at the start of each tick, so ActionFinished ends true only if some slider
            // reports RefreshHold on this tick.
            ActionFinished = false;
            FocusTimer.Enabled = false;
            DbTrackList.ForEach(r =>
            {
                dBTrackBar _db = (dBTrackBar)r;
                switch (_db.Tp)
                {
                    case (int)dB_SettingType.Volume_CHA:
                        // Each slider's focus state is copied into its matching action flag, and
                        // these flags decide below whether SetChanges runs.
                        VolumeSetActionCHA = _db.OnFocus;
                        if (_db.RefreshHold) ActionFinished = true;
                        break;
                    case (int)dB_SettingType.Volume_CHB:
                        VolumeSetActionCHB = _db.OnFocus;
                        if (_db.RefreshHold) ActionFinished = true;
                        break;
                    case (int)dB_SettingType.Sensitivity_CHA:
                        SensitivityActionCHA = _db.OnFocus;
                        if (_db.RefreshHold) ActionFinished = true;
                        break;
                    case (int)dB_SettingType.Sensitivity_CHB:
                        SensitivityActionCHB = _db.OnFocus;
                        if (_db.RefreshHold) ActionFinished = true;
                        break;
                    case (int)dB_SettingType.Limiter_CHA:
                        LimiterActionCHA = _db.OnFocus;
                        if (_db.RefreshHold) ActionFinished = true;
                        break;
                    case (int)dB_SettingType.Limiter_CHB:
                        LimiterActionCHB = _db.OnFocus;
                        if (_db.RefreshHold) ActionFinished = true;
                        break;
                }
            });
            // When a setting is ganged and channel B differs from A, a command setting panel 2 to
            // A's value is queued and CurrentAmp is updated, so the same command is not queued
            // again on the next tick. Example: ganged volume with A at 40 and B at 35 queues
            // "actual1?panelnr=2&value=40" and sets B to 40.
            if ((CurrentAmp.SetVolumeCHB != CurrentAmp.SetVolumeCHA) && CurrentAmp.GangingChannelsVol)
            {
                HTTP_Commands.Add(CreateHTTPCommand(ConvertIP(CurrentAmp.IP), "actual1?panelnr=2&value=" + CurrentAmp.SetVolumeCHA.ToString()));
                CurrentAmp.SetVolumeCHB = CurrentAmp.SetVolumeCHA;
            }
            if ((CurrentAmp.SetSensCHB != CurrentAmp.SetSensCHA) && CurrentAmp.GangingChannelsSens)
            {
                HTTP_Commands.Add(CreateHTTPCommand(ConvertIP(CurrentAmp.IP), "actual2?panelnr=2&value=" + CurrentAmp.SetSensCHA.ToString()));
                CurrentAmp.SetSensCHB = CurrentAmp.SetSensCHA;
            }
            if ((CurrentAmp.SetLimiterCHB != CurrentAmp.SetLimiterCHA) && CurrentAmp.GangingChannelsLim)
            {
                HTTP_Commands.Add(CreateHTTPCommand(ConvertIP(CurrentAmp.IP), "actual3?panelnr=2&value=" + CurrentAmp.SetLimiterCHA.ToString()));
                CurrentAmp.SetLimiterCHB = CurrentAmp.SetLimiterCHA;
            }
            // SetChanges runs only while at least one slider has focus. With none focused, only
            // the ganging commands above are queued.
            if (VolumeSetActionCHA || VolumeSetActionCHB || SensitivityActionCHA || SensitivityActionCHB || LimiterActionCHA || LimiterActionCHB)
            {
                SetChanges();
            }
            // The timer is turned back on before Send_All_Command, so the next tick is scheduled
            // whatever happens while sending.
            FocusTimer.Enabled = true;
            Send_All_Command();
        }
        #endregion
    }
}
