/*
 * Turns the user's changes to the selected amplifier into queued HTTP commands and later sends
 * them. SetChanges copies set points from AMPControl.CurrentAmp into the matching entry of
 * Program.GlobalInfo.Amplifiers. For each changed setting it adds a CommandTask from
 * CreateHTTPCommand to the shared HTTP_Commands list, and the group helpers copy the same command
 * to the other members of the amplifier's group. Send_All_Command prunes that list, keeping only
 * the newest task per setting and address and dropping exact duplicates, then hands each task not
 * yet running to MIBEVONetwork. Group and name commands are queued the same way, and tree-view key
 * handling deletes groups or amplifiers from the global lists.
 */
namespace MIBEVO.AmpControl {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using System.Net;
    using System.Net.Http;
    using System.Threading;

    public partial class AMPControl : Form {

        /// <summary>
        /// Does nothing unless the current amplifier is active and an amplifier with the same IP
        /// string exists in the global list. A setting is sent only when its action flag is set and
        /// the reported True value differs from the requested Set value, so calling again with
        /// unchanged values queues nothing for that setting. Each queued command goes to the
        /// current amplifier and, through the group helpers, to the other members of its group.
        /// </summary>
        public void SetChanges() {
            if ( AMPControl.CurrentAmp.Active ) {
                // The match is by exact IP string, and FirstOrDefault takes the first entry when
                // several share an IP.
                var AmpModel = Program.GlobalInfo.Amplifiers.Where( f => f.IP == AMPControl.CurrentAmp.IP ).FirstOrDefault();
                if ( AmpModel != null ) {

                    // The set points and ganging flags are copied first, so the comparisons below
                    // read the new values from AmpModel, and the group helpers get
                    // AmpModel.GroupId and AmpModel.IP.
                    AmpModel.SetLimiterCHA = AMPControl.CurrentAmp.SetLimiterCHA;
                    AmpModel.SetLimiterCHB = AMPControl.CurrentAmp.SetLimiterCHB;
                    AmpModel.SetSensCHA = AMPControl.CurrentAmp.SetSensCHA;
                    AmpModel.SetSensCHB = AMPControl.CurrentAmp.SetSensCHB;
                    AmpModel.SetVolumeCHA = AMPControl.CurrentAmp.SetVolumeCHA;
                    AmpModel.SetVolumeCHB = AMPControl.CurrentAmp.SetVolumeCHB;

                    #region Gangings

                    AmpModel.GangingChannelsLim = AMPControl.CurrentAmp.GangingChannelsLim;
                    AmpModel.GangingChannelsSens = AMPControl.CurrentAmp.GangingChannelsSens;
                    AmpModel.GangingChannelsVol = AMPControl.CurrentAmp.GangingChannelsVol;

                    #endregion

                    if ( VolumeSetActionCHA ) {
                        if ( AMPControl.CurrentAmp.TrueVolumeCHA != AmpModel.SetVolumeCHA ) {
                            // The current amplifier's address goes through ConvertIP. The group
                            // helper instead receives the raw AmpModel.IP, so it can skip this
                            // amplifier by comparing unconverted strings.
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual1?panelnr=1&value=" + AmpModel.SetVolumeCHA.ToString() ) );
                            CreateCMDsByGroupdB("actual1?panelnr=1&value=" + AmpModel.SetVolumeCHA.ToString(), AmpModel.GroupId, AmpModel.IP);
                            // With volume ganging on, channel B follows channel A. For a set value
                            // of 20, both panelnr=1 and panelnr=2 get value=20, but only when
                            // channel A's reported value differs.
                            if (AMPControl.CurrentAmp.GangingChannelsVol) {
                                this.HTTP_Commands.Add(CreateHTTPCommand(ConvertIP(AMPControl.CurrentAmp.IP), "actual1?panelnr=2&value=" + AmpModel.SetVolumeCHA.ToString()));
                                CreateCMDsByGroupdB("actual1?panelnr=2&value=" + AmpModel.SetVolumeCHA.ToString(), AmpModel.GroupId, AmpModel.IP);
                            }
                        }

                    }

                    if ( VolumeSetActionCHB ) {
                        // Without ganging, channel B sends its own set value. With ganging, the
                        // reported B value is compared against channel A's set value and A's value
                        // is sent, so both panels end equal.
                        if ( ( AMPControl.CurrentAmp.TrueVolumeCHB != AmpModel.SetVolumeCHB ) && ( !AMPControl.CurrentAmp.GangingChannelsVol ) ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual1?panelnr=2&value=" + AmpModel.SetVolumeCHB.ToString() ) );
                            CreateCMDsByGroupdB("actual1?panelnr=2&value=" + AmpModel.SetVolumeCHB.ToString(), AmpModel.GroupId, AmpModel.IP);
                        } else
                        if ( ( AMPControl.CurrentAmp.TrueVolumeCHB != AmpModel.SetVolumeCHA ) && ( AMPControl.CurrentAmp.GangingChannelsVol ) ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual1?panelnr=2&value=" + AmpModel.SetVolumeCHA.ToString() ) );
                            CreateCMDsByGroupdB("actual1?panelnr=2&value=" + AmpModel.SetVolumeCHA.ToString(), AmpModel.GroupId, AmpModel.IP);
                        }
                    }

                    if ( SensitivityActionCHA ) {
                        // The actual2 commands carry sensitivity; panel 1 is channel A and panel 2
                        // is channel B, the same as for volume.
                        if ( AMPControl.CurrentAmp.TrueSensCHA != AmpModel.SetSensCHA ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual2?panelnr=1&value=" + AmpModel.SetSensCHA.ToString() ) );
                            CreateCMDsByGroupdB("actual2?panelnr=1&value=" + AmpModel.SetSensCHA.ToString(), AmpModel.GroupId, AmpModel.IP);
                        }
                        // Unlike the volume branch, the panel 2 copy is queued whenever
                        // sensitivity ganging is on, even when channel A already matches its
                        // reported value.
                        if ( AMPControl.CurrentAmp.GangingChannelsSens ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual2?panelnr=2&value=" + AmpModel.SetSensCHA.ToString() ) );
                            CreateCMDsByGroupdB("actual2?panelnr=2&value=" + AmpModel.SetSensCHA.ToString(), AmpModel.GroupId, AmpModel.IP);
                        }
                    }

                    if ( SensitivityActionCHB ) {
                        // Same split as for volume channel B: its own value when not ganged,
                        // channel A's value when ganged.
                        if ( ( AMPControl.CurrentAmp.TrueSensCHB != AmpModel.SetSensCHB ) && ( !AMPControl.CurrentAmp.GangingChannelsSens ) ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual2?panelnr=2&value=" + AmpModel.SetSensCHB.ToString() ) );
                            CreateCMDsByGroupdB("actual2?panelnr=2&value=" + AmpModel.SetSensCHB.ToString(), AmpModel.GroupId, AmpModel.IP);
                        } else
                        if ( ( AMPControl.CurrentAmp.TrueSensCHB != AmpModel.SetSensCHA ) && ( AMPControl.CurrentAmp.GangingChannelsSens ) ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual2?panelnr=2&value=" + AmpModel.SetSensCHA.ToString() ) );
                            CreateCMDsByGroupdB("actual2?panelnr=2&value=" + AmpModel.SetSensCHA.ToString(), AmpModel.GroupId, AmpModel.IP);
                        }
                    }

                    #region Limiter Cha 

                    if ( LimiterActionCHA ) {
                        if ( AMPControl.CurrentAmp.TrueLimiterCHA != AmpModel.SetLimiterCHA ) {
                            // Group members get the limiter through CreateCMDsByGroupLimiter. It
                            // receives the command prefix and the value separately so it can cap
                            // the value before appending it, while the command queued here for the
                            // current amplifier carries the value as set.
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual3?panelnr=1&value=" + AmpModel.SetLimiterCHA.ToString() ) );
                            CreateCMDsByGroupLimiter( "actual3?panelnr=1&value=" , AmpModel.IP , AmpModel.SetLimiterCHA , AmpModel.GroupId );
                        }
                        // As with sensitivity, the panel 2 copy is queued whenever limiter ganging
                        // is on, whether or not channel A changed.
                        if ( AMPControl.CurrentAmp.GangingChannelsLim ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual3?panelnr=2&value=" + AmpModel.SetLimiterCHA.ToString() ) );
                            CreateCMDsByGroupLimiter( "actual3?panelnr=2&value=" , AmpModel.IP , AmpModel.SetLimiterCHA , AmpModel.GroupId );
                        }
                    }

                    #endregion

                    #region Limiter Chb 

                    if ( LimiterActionCHB ) {
                        // Limiter channel B follows the same rule: its own value when not ganged,
                        // channel A's value when ganged.
                        if ( ( AMPControl.CurrentAmp.TrueLimiterCHB != AmpModel.SetLimiterCHB ) && ( !AMPControl.CurrentAmp.GangingChannelsLim ) ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual3?panelnr=2&value=" + AmpModel.SetLimiterCHB.ToString() ) );
                            CreateCMDsByGroupLimiter( "actual3?panelnr=2&value=" , AmpModel.IP , AmpModel.SetLimiterCHB , AmpModel.GroupId );
                        } else
                        if ( ( AMPControl.CurrentAmp.TrueLimiterCHB != AmpModel.SetLimiterCHA ) && ( AMPControl.CurrentAmp.GangingChannelsLim ) ) {
                            this.HTTP_Commands.Add( CreateHTTPCommand( ConvertIP( AMPControl.CurrentAmp.IP ) , "actual3?panelnr=2&value=" + AmpModel.SetLimiterCHA.ToString() ) );
                            CreateCMDsByGroupLimiter( "actual3?panelnr=2&value=" , AmpModel.IP , AmpModel.SetLimiterCHA , AmpModel.GroupId );
                        }
                    }

                    #endregion
                }
            }
        }

        #region Group Commands

        /// <summary>
        /// With this function, other Amplifiers are refreshing which have been the same Groupname
        /// </summary>
        /// <param name="GroupId"></param>
        public void RefreshAmpsbyGroup(Guid GroupId) {
            // default(Guid) marks "no group", so nothing is queued for it.
            if (GroupId != default(Guid)) {
                var ActGrp = Program.GlobalInfo.Groups.Find(j => j.Id == GroupId);
                if (ActGrp != null) {
                    // Every member of the group gets a "group=" command with the group's name, the
                    // triggering amplifier included. The stored IP is used as it is, without
                    // ConvertIP.
                    List<Program.Amplifier> Ampss = Program.GlobalInfo.Amplifiers.FindAll(g => g.GroupId == GroupId);
                    Ampss.ForEach(g =>
                    {
                        this.HTTP_Commands.Add(CreateHTTPCommand(g.IP, "group=" + ActGrp.Group));
                    });
                }
            }
        }

        /// <summary>
        /// Queues two commands per amplifier, a group command and then a name command. After
        /// Send_All_Command, each amplifier keeps only its newest group= and name= tasks.
        /// </summary>
        public void RefreshAllAmplfierByGroupAndAmpName() {
            Program.GlobalInfo.Amplifiers.ForEach(g =>
            {
                // An amplifier gets "group=NOGRP" both when it has no group and when its GroupId
                // matches no entry in Program.GlobalInfo.Groups.
                if (g.GroupId != default(Guid)) {
                    var ActGrp = Program.GlobalInfo.Groups.Find(j => j.Id == g.GroupId);
                    if (ActGrp != null) {
                        this.HTTP_Commands.Add(CreateHTTPCommand(g.IP, "group=" + ActGrp.Group));
                    }
                    else {
                        this.HTTP_Commands.Add(CreateHTTPCommand(g.IP, "group=NOGRP"));
                    }
                }
                else {
                    this.HTTP_Commands.Add(CreateHTTPCommand(g.IP, "group=NOGRP"));
                }
                this.HTTP_Commands.Add(CreateHTTPCommand(g.IP, "name=" + g.Name));
            });
        }

        /// <summary>
        /// Copies a fully built command to every amplifier with the same GroupId, skipping the one
        /// whose raw IP equals ActIP. A default GroupId queues nothing. Example: called from one
        /// amplifier of a three-member group, it adds two commands.
        /// </summary>
        public void CreateCMDsByGroupdB(string Command, Guid GroupId, string ActIP) {
            if (GroupId != default(Guid)) {
                List<Program.Amplifier> Ampss = Program.GlobalInfo.Amplifiers.FindAll(g => g.GroupId == GroupId);
                Ampss.ForEach(b =>
                {
                    if (b.IP != ActIP)
                        this.HTTP_Commands.Add(CreateHTTPCommand(ConvertIP(b.IP), Command));
                });
            }
        }

        /// <summary>
        /// Finds the source amplifier by raw IP and caps the value at the maximum for that
        /// amplifier's Type. It then queues prefix plus capped value to every other member of
        /// GroupId. The cap comes from the source amplifier, not from each receiving amplifier.
        /// </summary>
        public void CreateCMDsByGroupLimiter(string Command, string ActIP, int ActLimiterValue , Guid GroupId) {

            Program.Amplifier actAmp = Program.GlobalInfo.Amplifiers.Find(v => v.IP == ActIP);

            if (actAmp != null) {

                // A Type without its own case falls to default and keeps 100, the same as MPD6_2K.
                int AmpMaxLimDb = 100;

                //Get Amp Type
                switch (actAmp.Type) {
                    case (int)AmplifierType.MPD6_2K:
                    default:
                        AmpMaxLimDb = 100;
                        break;
                    case (int)AmplifierType.MPD6_4K:
                        AmpMaxLimDb = 155;
                        break;
                    case (int)AmplifierType.MPD6_6K:
                        AmpMaxLimDb = 122;
                        break;
                    case (int)AmplifierType.MPD6_8K:
                        AmpMaxLimDb = 170;
                        break;
                    case (int)AmplifierType.MPD3_5K:
                        AmpMaxLimDb = 200;
                        break;
                }

                // Example: an MPD6_4K source with a requested 180 sends 155, and a requested 120
                // passes unchanged. Only the upper bound is applied.
                if (ActLimiterValue > AmpMaxLimDb) ActLimiterValue = AmpMaxLimDb;

                // The guard tests the source amplifier's own GroupId, while the member list is
                // filtered by the GroupId argument. SetChanges passes the same amplifier's id for
                // both.
                if ( actAmp.GroupId != default(Guid) ){
                    List<Program.Amplifier> Ampss = Program.GlobalInfo.Amplifiers.FindAll(g => g.GroupId == GroupId);
                    Ampss.ForEach(b =>
                    {
                        if (b.IP != ActIP) {
                            this.HTTP_Commands.Add(CreateHTTPCommand(ConvertIP(b.IP), Command + ActLimiterValue.ToString()));
                            // The capped value is written back to the source amplifier's model
                            // once per other member. With no other members, the model keeps the
                            // value that SetChanges copied in.
                            if ( Command.Contains( "actual3?panelnr=1&value=" ) ) actAmp.SetLimiterCHA = ActLimiterValue;
                            if ( Command.Contains( "actual3?panelnr=2&value=" ) ) actAmp.SetLimiterCHB = ActLimiterValue;
                        }
                    });
                }

            }
        }
        #endregion

        /// <summary>
        /// A new task starts unsent, with zero tries and not under execution, so Send_All_Command
        /// keeps it. Its Occured time decides which of several tasks for the same setting survives
        /// there: the newest one.
        /// </summary>
        public CommandTask CreateHTTPCommand(string IP, string Cmd) {

            CommandTask ActTask = new CommandTask();

            ActTask.Id = Guid.NewGuid();
            ActTask.Occured = DateTime.Now;
            ActTask.Success = false;
            ActTask.TargetIP = IP;
            ActTask.TryCounter = 0;
            ActTask.UnderExec = false;
            ActTask.Cmd = Cmd;

            return ActTask;
        }

        public static string ConvertIP(string MIBEVO_IP) {
            var ActIP = "0.0.0.0";

            if (MIBEVO_IP != null) {
                ActIP = MIBEVO_IP.Replace(',', '.');
            }

            return ActIP;
        }

        /// <summary>
        /// Sends one GET request and waits for it. IP becomes the base address and Param the
        /// relative path. The HttpClient is created per call and disposed after it.
        /// </summary>
        public void SendHTTPCmd(string IP, string Param) {
            var handler = new System.Net.Http.HttpClientHandler() {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate
            };
            using ( var httpClient = new HttpClient( handler ) ) {
                    try {
                        // new Uri needs an absolute address with a scheme. A bare dotted address
                        // throws here and ends in the catch like any other failure.
                        httpClient.BaseAddress = new Uri( IP );
                        // The timeout is set before the request starts. A request that runs longer
                        // than 800 ms is cancelled and ends in the catch.
                        httpClient.Timeout = TimeSpan.FromMilliseconds( 800 );
                        var r1 = httpClient.GetAsync( Param );
                        // Reading Result blocks the calling thread until the response arrives, and
                        // a non-success status throws. Every error only writes a console line, so
                        // the caller gets no outcome either way.
                        r1.Result.EnsureSuccessStatusCode();
                    } catch {
                        Console.WriteLine( "Http Command Response Error!" );
                    }
                
            }
        }
        #region Form Events

        /// <summary>
        /// Sends a Request to the selected amp to recieve the current levels
        /// </summary>
        private void GetPacketTimer_Tick( object sender , EventArgs e ) {
            // Disabling the timer keeps further ticks from firing while GetPackage runs. Setting
            // Enabled back to true starts a new interval.
            GetPacketTimer.Enabled = false;
            if ( Program.GlobalInfo.Amplifiers.Count > 0 ) {
                // The poll runs only when at least one amplifier is known and the current one is
                // active.
                if ( AMPControl.CurrentAmp.Active ) GetPackage( AMPControl.CurrentAmp.IP );
            }
            GetPacketTimer.Enabled = true;
        }
        
        #endregion
        
        /// <summary>
        /// Works in four stages on the shared HTTP_Commands list. It drops finished tasks and tasks
        /// with five or more tries, collects the distinct target addresses, and keeps per address
        /// only the newest task of each setting while keeping every mute task. It then sends each
        /// task not yet marked UnderExec. Tasks already under execution stay in the list and are
        /// not sent again.
        /// </summary>
        public void Send_All_Command() {
            List<CommandTask> AvaiableCommands = new List<CommandTask>();
            List<CommandTask> CanceledCommands = new List<CommandTask>();

            //Sort commands by amplifier availability
            this.HTTP_Commands.ForEach( f => {
                var ActAmp = Program.GlobalInfo.Amplifiers.Find( k => k.IP == f.TargetIP );
                if ( ActAmp != null ) {
                    if ( ActAmp.Avaiable ) AvaiableCommands.Add( f );
                    else CanceledCommands.Add( f );
                }
                else {
                    CanceledCommands.Add( f );
                }
            } );

            //Remove All Commands where Try Counter >= 5 or Success == true
            HTTP_Commands = HTTP_Commands.Where( r => r.TryCounter < 5 && !r.Success ).ToList();
            


            //Distinct the remaining commands by ip
            List<string> IPs = new List<string>();
            // Collects target addresses in first-seen order with a linear scan per task, so each
            // address appears once.
            this.HTTP_Commands.ForEach( g => {
                Boolean scs = false;
                IPs.ForEach( h => {
                    if ( h == g.TargetIP ) scs = true;
                } );

                if ( !scs ) IPs.Add( g.TargetIP );
            } );


            //Pick the latest command of each kind for every IP
            List<CommandTask> FilteredTasks = new List<CommandTask>();

            // Tasks are bucketed by substring, and the panel-specific keys keep panel 1 and panel
            // 2 apart. Each bucket is sorted newest first, and for volume, sensitivity, limiter,
            // group and name only element 0 is kept. Example: panel 1 volume tasks queued with
            // values 10, 12 and 15, in that order, leave only the value=15 task.
            IPs.ForEach( b => {

                //Get All Commands by IP and Group them by Command Name ( Volume CHA )

                //Volume 1
                var VPanel1  = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "actual1?panelnr=1&value=") ).ToList().OrderByDescending( r => r.Occured ).ToList();
                var VPanel2  = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "actual1?panelnr=2&value=") ).ToList().OrderByDescending( r => r.Occured ).ToList();

                //Sensitivity
                var SPanel1  = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "actual2?panelnr=1&value=") ).ToList().OrderByDescending( r => r.Occured ).ToList();
                var SPanel2  = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "actual2?panelnr=2&value=") ).ToList().OrderByDescending( r => r.Occured ).ToList();

                //Limiter
                var LPanel1  = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "actual3?panelnr=1&value=") ).ToList().OrderByDescending( r => r.Occured ).ToList();
                var LPanel2  = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "actual3?panelnr=2&value=") ).ToList().OrderByDescending( r => r.Occured ).ToList();

                //Mute
                var MPanel1A = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "mute_a" ) ).ToList().OrderByDescending( r => r.Occured ).ToList();
                var MPanel1B = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "mute_b" ) ).ToList().OrderByDescending( r => r.Occured ).ToList();
                var ExecMute = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "muteall" ) ).ToList().OrderByDescending( r => r.Occured ).ToList();

                //Identity
                var SetGroup = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "group=" ) ).ToList().OrderByDescending( r => r.Occured ).ToList();
                var SetName  = HTTP_Commands.Where( g => g.TargetIP == b && g.Cmd.Contains( "name=" ) ).ToList().OrderByDescending( r => r.Occured ).ToList();

                //Create Final List

                //Volume 1
                if ( VPanel1.Count > 0 ) FilteredTasks.Add( VPanel1[0] );
                if ( VPanel2.Count > 0 ) FilteredTasks.Add( VPanel2[0] );

                //Sensi
                if ( SPanel1.Count > 0 ) FilteredTasks.Add( SPanel1[0] );
                if ( SPanel2.Count > 0 ) FilteredTasks.Add( SPanel2[0] );

                //Limiter
                if ( LPanel1.Count > 0 ) FilteredTasks.Add( LPanel1[0] );
                if ( LPanel2.Count > 0 ) FilteredTasks.Add( LPanel2[0] );

                // Mute tasks are not reduced. Every mute_a, mute_b and muteall task for the
                // address is kept, so none is merged into a later one.
                if ( MPanel1A.Count > 0 ) FilteredTasks.AddRange( MPanel1A );
                if ( MPanel1B.Count > 0 ) FilteredTasks.AddRange( MPanel1B );

                //Ident
                if ( SetGroup.Count > 0 ) FilteredTasks.Add( SetGroup[0] );
                if ( SetName.Count > 0 ) FilteredTasks.Add( SetName[0] );

                // muteall tasks are added last for each address, but the send order is decided
                // later by Occured, not by the order of this list.
                if ( ExecMute.Count > 0 ) FilteredTasks.AddRange( ExecMute );


            } );

            //Filter Dupli Tasks
            this.HTTP_Commands = new List<CommandTask>();
            FilteredTasks.ForEach(f => {
                // A filtered task is added back only if no queued command for the same address has
                // exactly the same Cmd text, so identical commands are never queued twice.
                var Found = this.HTTP_Commands.Find(i => i.Cmd == f.Cmd && i.TargetIP == f.TargetIP);
                if (Found == null) {
                    this.HTTP_Commands.Add(f);
                }
            });

            //Send Command For Every IP

            #region Debug
            dB1.listBox1.Items.Clear();
            // Lists each remaining task in the debug window with its try count and flags, followed
            // by the running send total.
            HTTP_Commands.ForEach( f => {
                String PrintData = f.TargetIP + " , " + f.Cmd + " , Exec: " + f.TryCounter.ToString() + " State:" + f.UnderExec.ToString() + " Scs: " + f.Success.ToString() + " Date: " + f.Occured.ToString();
                dB1.listBox1.Items.Add( PrintData );
            } );
            dB1.listBox1.Items.Add( "SendCounter: " + Program.HTTPSendCounter.ToString() );
            #endregion
            // Each address's tasks are sent oldest first by Occured. For example, a group= command
            // queued before a name= command for the same amplifier goes out first.
            IPs.ForEach( g => {
                int Counter = 0;
                //Sort Filtered Tasks
                var SortedTasks = HTTP_Commands.Where( f => f.TargetIP == g ).ToList().OrderBy( h => h.Occured ).ToList();
                Counter++;
                if ( Counter < 2 ) {
                    SortedTasks.ForEach( n => {
                        if ( !n.UnderExec ) {
                            // UnderExec is set before the hand-off, so any later pass skips this
                            // task while it is still in the list.
                            n.UnderExec = true;
                            // DoEvents lets the form process pending messages between sends, which
                            // keeps the window responsive during a long batch.
                            Application.DoEvents();
                            MIBEVONetwork.MIBEVO_Http_Execution( n );
                            // Counts every task handed off, whatever its outcome; the total
                            // appears in the debug listing.
                            Program.HTTPSendCounter++;
                        }
                    } );
                }
            } );

        }

        //Gui Function
        private void button3_Click( object sender , EventArgs e ) {
            // The search window opens non-modally, so this form stays usable alongside it.
            AmpSearch AppSearch = new AmpSearch();
            AppSearch.Show();
        }

        private void treeView1_KeyPress( object sender , KeyPressEventArgs e ) {

        }

        private void treeView1_KeyDown( object sender , KeyEventArgs e ) {

            // Only the Delete key acts. The selected node decides whether a group or an amplifier
            // is removed, each after a Yes/No confirmation.
            if ( e.KeyCode == Keys.Delete ) {
                TreeNode SelNode = this.treeView1.SelectedNode;
                if ( SelNode != null ) {
                    // The node text up to its first space, an amplifier node's name, is used as
                    // the key.
                    String SrcString = SelNode.Text.Split( ' ' )[0];
                    //Level = 0
                    if ( SelNode.Level == 0 ) {

                        // Top-level nodes are either group nodes, whose text starts with "GROUP",
                        // or amplifiers without a group.
                        if ( SrcString == "GROUP" ) {
                            // A group node's text holds the group name from offset 7, after
                            // "GROUP -".
                            SrcString = SelNode.Text.Substring( 7 );

                            var ExGrp = Program.GlobalInfo.Groups.Where( f => f.Group == SrcString ).FirstOrDefault();
                            if ( ExGrp != null ) {
                                DialogResult dlRes =
                                    MessageBox.Show( "Do you want to remove the \n\n" + ExGrp.Group + "\n\ngroup?" , "Delete Group" , MessageBoxButtons.YesNo );

                                if ( dlRes == DialogResult.Yes ) {
                                    // Members are ungrouped before the group is removed, so no
                                    // amplifier keeps the id of a group that no longer exists.
                                    // RefreshAllAmplfierByGroupAndAmpName would then send these
                                    // amplifiers "group=NOGRP".
                                    Program.GlobalInfo.Amplifiers.ForEach( j => {
                                        if ( j.GroupId == ExGrp.Id ) {
                                            j.GroupId = default(Guid);
                                        }
                                    } );
                                    Program.GlobalInfo.Groups.Remove( ExGrp );
                                    Program.RefreshNodes = true;
                                    RefreshNodes();
                                }
                            }
                        }

                        //Select Amp
                        var ExAmp = Program.GlobalInfo.Amplifiers.Where( f => f.Name == SrcString ).FirstOrDefault();
                        // After the group branch, SrcString may hold a group name. An amplifier is
                        // offered for deletion only when its name equals SrcString exactly, and
                        // FirstOrDefault picks the first of equal names.
                        if ( ExAmp != null ) {
                            DialogResult dlRes =
                                MessageBox.Show( "Do you want to remove the \n\n" + ExAmp.Name + "\n\namplifier?" , "Delete Amplifier" , MessageBoxButtons.YesNo );

                            if ( dlRes == DialogResult.Yes ) {
                                Program.GlobalInfo.Amplifiers.Remove( ExAmp );
                                Program.RefreshNodes = true;
                                RefreshNodes();
                            }
                        }
                    }

                    //Level = 1
                    if ( SelNode.Level == 1 ) {

                        // Level 1 nodes sit under a group node. The amplifier is found by the
                        // first word of the node text, the same name key as at level 0.
                        var ExAmp = Program.GlobalInfo.Amplifiers.Where( f => f.Name == SrcString ).FirstOrDefault();
                        if ( ExAmp != null ) {
                            DialogResult dlRes =
                                MessageBox.Show( "Do you want to remove the \n\n" + ExAmp.Name + "\n\namplifier?" , "Delete Amplifier" , MessageBoxButtons.YesNo );

                            if ( dlRes == DialogResult.Yes ) {
                                Program.GlobalInfo.Amplifiers.Remove( ExAmp );
                                Program.RefreshNodes = true;
                                RefreshNodes();
                            }
                        }

                    }
                }
            }
        }

        private void button4_Click( object sender , EventArgs e ) {
            // A closed DebugBox that was shown non-modally is disposed, so a new instance is
            // created before Show. An open one is simply shown again.
            if ( dB1.IsDisposed ) dB1 = new DebugBox();
            dB1.Show();
            DebugTimer.Enabled = true;
        }
    }
}
