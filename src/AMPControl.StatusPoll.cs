/*
 * Polls one amplifier over HTTP for a fixed-size binary status record, decodes it by byte offset,
 * and pushes the values into `ActualParams`, `CurrentAmp` and the form's gauges, labels and
 * sliders. Each setting is kept twice on `CurrentAmp`: a `True*` value confirmed by the device and
 * a `Set*` value pending from the user. `GetPackage` overwrites both for sliders the user is not
 * touching, while `timer1_Tick` copies slider positions into `Set*` and colours labels and bars by
 * whether `Set*` differs from `True*`. Helpers scale raw byte pairs into volts and amperes, format
 * the dB text, search controls by exact type and filter the device tree.
 */
using MIBEVO.AmpControl.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;


namespace MIBEVO.AmpControl
{
    public partial class AMPControl : Form
    {
        /// <summary>
        /// Runs synchronously: the caller's thread waits for the request, up to the 300 ms timeout
        /// plus read time, and the same thread then writes straight into WinForms controls, so
        /// calls must come from the thread that owns the form.
        /// </summary>
        public void GetPackage(string TargetIP)
        {

            // Matches on the exact IP string. If no entry is found, or its `Avaiable` flag is
            // false, the method returns before any request is sent.
            Program.Amplifier AmplifierWithType = Program.GlobalInfo.Amplifiers.Find(g => g.IP == TargetIP);
            // Check if Amplifier is avaiable from gloabal list
            if (AmplifierWithType != null)
            {
                // Gets timeout
                if (AmplifierWithType.Avaiable == false) return;
            }
            else
            {
                // it's in process of state switch, leave
                return;
            }

            // `HTTP_Commands` entries are compared against the `ConvertIP` form of
            // `CurrentAmp.IP`.
            string ValidIP = AMPControl.ConvertIP(CurrentAmp.IP);

            // Check if request is already in process
            List<CommandTask> Filtered = HTTP_Commands.Where(g => g.TargetIP== ValidIP).ToList();
            

            // The poll goes ahead only when no queued command has this target, or when
            // `ActionFinished` is already true. In either case `ActionFinished` is cleared before
            // the request starts.
            if (Filtered.Count==0 || ActionFinished==true)
            {
                ActionFinished = false;
            }
            else
            {
                // task is processing
                // at least one task is different and packet data changed
                // wait unitl task is finished
                return;
            }

            // GZip and Deflate bodies are decompressed by the handler, so the length test below
            // counts decompressed bytes.
            HttpClientHandler handler = new HttpClientHandler()
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            };

            // A new client and handler are built for every poll and disposed when the `using`
            // block ends; the single-argument constructor gives the client ownership of the
            // handler.
            using (var client = new HttpClient(handler))
            {
                

                
                // The try block covers the request, the decoding and every control update. When an
                // exception occurs, the fields and controls already written keep their new values
                // and the rest keep the old ones.
                try
                {

                   client.BaseAddress = new Uri("http://" + TargetIP);


                    // If the timeout expires, the pending wait throws, and the catch below absorbs
                    // it.
                    client.Timeout = TimeSpan.FromMilliseconds(300);

                    
                    
                    // The relative path is joined to the base address, so the request goes to that
                    // path at the root of `TargetIP`. `.Result` blocks, and any failure arrives
                    // wrapped in an `AggregateException`.
                    HttpResponseMessage response = client.GetAsync("mibevo.mibevo").Result;


                    // Any non-2xx status throws here, so nothing below runs and no control
                    // changes.
                    response.EnsureSuccessStatusCode();

                    var RecievePackage = response.Content.ReadAsByteArrayAsync().Result;
                    
                    // Only a body of exactly 3157 bytes is decoded; any other size is ignored
                    // without a message. The layout is 28 single bytes at offsets 0–27, eight
                    // 5-byte strings from 28, two AC bytes at 68–69, three more strings from 70,
                    // then six 512-byte arrays from 85: 85 + 6×512 = 3157.
                    if (RecievePackage.Length == 3157)
                    {

                        // `RecPack` is local raw storage. Only `ActualParams` and `CurrentAmp`
                        // keep decoded values after the call returns.
                        HttpPack RecPack = new HttpPack();

                        // Parameters Packet
                        int CommandCount = 0;
                        // `CommandCount` is the read cursor. Each read must be followed by its
                        // advance in exactly this order; a missing increment shifts every later
                        // field by one byte.
                        RecPack.VolumeA = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.VolumeB = RecievePackage[CommandCount];
                        CommandCount++;

                        RecPack.InputLevelA = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.InputLevelB = RecievePackage[CommandCount];
                        CommandCount++;

                        RecPack.LimiterA = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.LimiterB = RecievePackage[CommandCount];
                        CommandCount++;

                        // Each measurement is a low/high byte pair, combined later as HI*256+LO.
                        // For example, LO=4 and HI=1 give 260.
                        RecPack.OutA_LO = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.OutA_HI = RecievePackage[CommandCount];
                        CommandCount++;

                        RecPack.OutB_LO = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.OutB_HI = RecievePackage[CommandCount];
                        CommandCount++;

                        RecPack.AvgA_LO = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.AvgA_HI = RecievePackage[CommandCount];
                        CommandCount++;

                        RecPack.AvgB_LO = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.AvgB_HI = RecievePackage[CommandCount];
                        CommandCount++;

                        RecPack.CurrA_LO = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.CurrA_HI = RecievePackage[CommandCount];
                        CommandCount++;

                        RecPack.CurrB_LO = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.CurrB_HI = RecievePackage[CommandCount];
                        CommandCount++;

                        // The PSU and amplifier temperatures arrive as three ASCII characters
                        // each. They are reassembled into strings further down.
                        RecPack.PSUTemp0 = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.PSUTemp1 = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.PSUTemp2 = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.Therm0 = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.Therm1 = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.Therm2 = RecievePackage[CommandCount];
                        CommandCount++;
                        // Channel and mute states occupy offsets 24–27. Later code treats only the
                        // value 1 as OK or muted.
                        RecPack.ChA_State = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.ChB_State = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.MuteChA_State = RecievePackage[CommandCount];
                        CommandCount++;
                        RecPack.MuteChB_State = RecievePackage[CommandCount];
                        CommandCount++;



                        // Character Array
                        ActualParams.Model = GetStringFromPacket(CommandCount, RecievePackage);
                        // Every text field is read with `GetStringFromPacket` and advances the
                        // cursor by 5. `Model` starts at offset 28.
                        CommandCount += 5;

                        


                        CommandCount += 5;


                        // `MainSW` starts at 38, `WebSW` at 43, `PsuSW` at 48 and `ddsSW` at 53.
                        ActualParams.MainSW = GetStringFromPacket(CommandCount, RecievePackage);
                        CommandCount += 5;

                        ActualParams.WebSW = GetStringFromPacket(CommandCount, RecievePackage);
                        CommandCount += 5;

                        ActualParams.PsuSW = GetStringFromPacket(CommandCount, RecievePackage);
                        CommandCount += 5;

                        ActualParams.ddsSW = GetStringFromPacket(CommandCount, RecievePackage);
                        CommandCount += 5;


                        // The impedance fields at 58 and 63 stay as raw 5-character text and are
                        // shown unchanged in the speaker labels.
                        ActualParams.ResistorChA = GetStringFromPacket(CommandCount, RecievePackage);
                        CommandCount += 5;
                        ActualParams.ResistorChB = GetStringFromPacket(CommandCount, RecievePackage);
                        CommandCount += 5; 


                        
                        // Voltage sensing Buffers
                        RecPack.ACIN_LO = RecievePackage[CommandCount];
                        // After the `ACIN` bytes at 68 and 69, the cursor stands at 70.
                        CommandCount++;
                        RecPack.ACIN_HI = RecievePackage[CommandCount];
                        CommandCount++;



                        
                        // The fan field is a 5-character string, and only its first three
                        // characters are parsed.
                        string Fan = GetStringFromPacket(CommandCount, RecievePackage);
                        CommandCount += 5;
                        
                        int convertedBuffer = 0;
                        // `TryParse` leaves 0 on failure. For example, "075" followed by two more
                        // characters gives 75, while "ab" followed by three more characters gives
                        // 0.
                        Int32.TryParse(Fan.Substring(0, 3), out convertedBuffer);

                        // Fan speed in percents
                        ActualParams.FanSpeed = convertedBuffer;


                        // Group name String
                        string GroupName = GetStringFromPacket(CommandCount, RecievePackage);
                        // The group name starts at 75 and the channel name at 80, which leaves the
                        // cursor at 85 for the arrays.
                        CommandCount += 5;

                        string ParmetersCHA_Name = GetStringFromPacket(CommandCount, RecievePackage);
                        CommandCount += 5;

                        // Peak CHA Array
                        ActualParams.PeakCHA_Array = RecievePackage.Skip(CommandCount).Take(512).ToArray();
                        // Each `Skip`/`Take` copies 512 bytes into a new array. The six arrays
                        // start at 85, 597, 1109, 1621, 2133 and 2645.
                        CommandCount += 512;

                        // Peak CHB Array
                        ActualParams.PeakCHB_Array = RecievePackage.Skip(CommandCount).Take(512).ToArray();
                        CommandCount += 512;

                        // AMP Temp Array
                        ActualParams.Chart_AMP_Temp = RecievePackage.Skip(CommandCount).Take(512).ToArray();
                        CommandCount += 512;

                        // Current CHA Array
                        ActualParams.Current_CHA = RecievePackage.Skip(CommandCount).Take(512).ToArray();
                        CommandCount += 512;

                        // Current CHB Array
                        ActualParams.Current_CHB = RecievePackage.Skip(CommandCount).Take(512).ToArray();
                        CommandCount += 512;

                        // PSU Temp Array
                        ActualParams.Chart_PSU_Temp = RecievePackage.Skip(CommandCount).Take(512).ToArray();
                        CommandCount += 512;



                        // Device values go only into sliders without focus, so a slider the user
                        // is dragging is not moved under them. Setting both `True*` and `Set*` to
                        // the device value makes the next `timer1_Tick` show that setting as
                        // matched, and any pending change on an unfocused slider is replaced.
                        DbTrackList.ForEach(r =>
                              {
                                  // This is a hard cast. An entry of another type throws
                                  // `InvalidCastException`, which the outer catch absorbs and
                                  // which stops the remaining updates.
                                  dBTrackBar Track = (dBTrackBar)r;
                                 
                                  if (Track.OnFocus == false)
                                  {
                                      switch (Track.Tp)
                                      {
                                          case (int)dB_SettingType.Volume_CHA:

                                              CurrentAmp.TrueVolumeCHA = RecPack.VolumeA;
                                              CurrentAmp.SetVolumeCHA = RecPack.VolumeA;

                                              Track.Value = CurrentAmp.TrueVolumeCHA;
                                              break;

                                          case (int)dB_SettingType.Volume_CHB:

                                              CurrentAmp.TrueVolumeCHB = RecPack.VolumeB;
                                              CurrentAmp.SetVolumeCHB = RecPack.VolumeB;

                                              Track.Value = CurrentAmp.TrueVolumeCHB;

                                              break;


                                          case (int)dB_SettingType.Sensitivity_CHA:


                                              CurrentAmp.TrueSensCHA = RecPack.InputLevelA;
                                              CurrentAmp.SetSensCHA = RecPack.InputLevelA;

                                              Track.Value = CurrentAmp.TrueSensCHA;

                                              // `RefreshHold` is cleared here only for the two
                                              // sensitivity sliders.
                                              Track.RefreshHold = false;

                                              break;

                                          case (int)dB_SettingType.Sensitivity_CHB:

                                              CurrentAmp.TrueSensCHB = RecPack.InputLevelB;
                                              CurrentAmp.SetSensCHB = RecPack.InputLevelB;

                                              Track.Value = CurrentAmp.TrueSensCHB;

                                              Track.RefreshHold = false;

                                              break;

                                          case (int)dB_SettingType.Limiter_CHA:

                                              CurrentAmp.TrueLimiterCHA = RecPack.LimiterA;
                                              CurrentAmp.SetLimiterCHA = RecPack.LimiterA;

                                              Track.Value = CurrentAmp.TrueLimiterCHA;

                                              break;

                                          case (int)dB_SettingType.Limiter_CHB:

                                              CurrentAmp.TrueLimiterCHB = RecPack.LimiterB;
                                              CurrentAmp.SetLimiterCHB = RecPack.LimiterB;

                                              Track.Value = CurrentAmp.TrueLimiterCHB;

                                              break;


                                          // Tracks of any other type are left untouched.
                                          default:
                                              break;
                                      }
                                  }



                              });





                        // The divisor depends on `CurrentAmp.Type`, so a wrong type scales both
                        // voltage channels wrongly.
                        ActualParams.OutputVoltagePEAK_CHA = CountVoltage(RecPack.OutA_LO, RecPack.OutA_HI);
                        ActualParams.OutputVoltagePEAK_CHB = CountVoltage(RecPack.OutB_LO, RecPack.OutB_HI);

                        ChA_PeakV.Value = ActualParams.OutputVoltagePEAK_CHA;
                        ChB_PeakV.Value = ActualParams.OutputVoltagePEAK_CHB;


                        // The labels show whole volts, because `CountVoltage` returns an int.
                        CHA_Out_Label.Text = "Output Peak Voltage: " + ActualParams.OutputVoltagePEAK_CHA.ToString()+ " V";
                        CHB_Out_Label.Text = "Output Peak Voltage: " + ActualParams.OutputVoltagePEAK_CHB.ToString() + " V";



                        ActualParams.OutputVoltageAVG_CHA = CountVoltage(RecPack.AvgA_LO, RecPack.AvgA_HI);
                        ActualParams.OutputVoltageAVG_CHB = CountVoltage(RecPack.AvgB_LO, RecPack.AvgB_HI);


                        ChA_AverageV.Value = ActualParams.OutputVoltageAVG_CHA;
                        ChB_AverageV.Value = ActualParams.OutputVoltageAVG_CHB;

                        Out_AVGA_Label.Text = "Output Average Voltage: " + ActualParams.OutputVoltageAVG_CHA.ToString() + " V";
                        Out_AVGB_Label.Text = "Output Average Voltage: " + ActualParams.OutputVoltageAVG_CHB.ToString() + " V";




                        // Current uses its own per-type divisor plus an extra halving; see
                        // `CountCurrenct`.
                        ActualParams.OutputCurrent_CHA = CountCurrenct(RecPack.CurrA_LO, RecPack.CurrA_HI);
                        ActualParams.OutputCurrent_CHB = CountCurrenct(RecPack.CurrB_LO, RecPack.CurrB_HI);

                        ChA_PeakI.Value = ActualParams.OutputCurrent_CHA;
                        ChB_PeakI.Value = ActualParams.OutputCurrent_CHB;


                        Out_CurrA_Label.Text = "Output Current: " + ActualParams.OutputCurrent_CHA.ToString() + " A";
                        Out_CurrB_Label.Text = "Output Current: " + ActualParams.OutputCurrent_CHB.ToString() + " A";






                        // The three temperature bytes are decoded as ASCII. For example, the bytes
                        // '0', '4', '5' give "045", which parses to 45.
                        byte[] bufferPacket = new byte[3];
                        bufferPacket[0] = RecPack.Therm0;
                        bufferPacket[1] = RecPack.Therm1;
                        bufferPacket[2] = RecPack.Therm2;
                        string Thermal2 = Encoding.ASCII.GetString(bufferPacket);



                        bufferPacket = new byte[3];
                        bufferPacket[0] = RecPack.PSUTemp0;
                        bufferPacket[1] = RecPack.PSUTemp1;
                        bufferPacket[2] = RecPack.PSUTemp2;
                        string PsuTemp = Encoding.ASCII.GetString(bufferPacket);



                        convertedBuffer = 0;
                        // A non-numeric string such as "4A5" makes `TryParse` return 0, so the
                        // label shows "0 C".
                        Int32.TryParse(Thermal2, out convertedBuffer);

                        // Amplifier temper.
                        ActualParams.AmpTherm = convertedBuffer;
                        Amp_temp_Label.Text=ActualParams.AmpTherm.ToString() + " C";






                        convertedBuffer = 0;
                        Int32.TryParse(PsuTemp, out convertedBuffer);


                        // PSU temper.
                        ActualParams.PsuTherm = convertedBuffer;
                        PSU_Temp_label.Text = ActualParams.PsuTherm.ToString() + " C";


                        // The gauges take the same integers already written to the labels.
                        PSU_Temp.Value = ActualParams.PsuTherm;
                        AMP_Temp.Value = ActualParams.AmpTherm;


                        ActualParams.ChannelA_State = RecPack.ChA_State;
                        ActualParams.ChannelB_State = RecPack.ChB_State;

                        // Only exactly 1 counts as OK. The values 0, 2 or 255 all show a red
                        // "Fault".
                        if (ActualParams.ChannelA_State == 1)
                        {
                            ChA_StatePanel.BackColor = Color.Green;
                            ChA_State_Label.Text = "OK";
                        }
                        else
                        {
                            ChA_StatePanel.BackColor = Color.Red;
                            ChA_State_Label.Text = "Fault";
                        }


                        if (ActualParams.ChannelB_State == 1)
                        {
                            ChB_StatePanel.BackColor = Color.Green;
                            ChB_State_Label.Text = "OK";
                        }
                        else
                        {
                            ChB_StatePanel.BackColor = Color.Red;
                            ChB_State_Label.Text = "Fault";
                        }

                        // The local mute flag is overwritten from the device on every good poll,
                        // and the button colour follows it: green when the byte is 1, red
                        // otherwise.
                        if (RecPack.MuteChA_State == 1)
                        {
                            CurrentAmp.MuteCha = true;
                            ChannelA_btn.BackColor = Color.Green;
                        }
                        else
                        {
                            CurrentAmp.MuteCha = false;
                            ChannelA_btn.BackColor = Color.Red;
                        }


                        if (RecPack.MuteChB_State == 1)
                        {
                            CurrentAmp.MuteChb = true;
                            ChanneB_mute_btn.BackColor = Color.Green;
                        }
                        else
                        {
                            CurrentAmp.MuteChb = false;
                            ChanneB_mute_btn.BackColor = Color.Red;
                        }





                        Speaker_Cha_Label.Text = "Speaker Impedance: " + ActualParams.ResistorChA + " Ohm";

                        Speaker_Chb_Label.Text = "Speaker Impedance: " + ActualParams.ResistorChB + " Ohm";

                        


                        // Example: HI=1 and LO=64 give 320, and 320 / 1.445 ≈ 221.45.
                        double ACINbuffer = RecPack.ACIN_HI * 256 + RecPack.ACIN_LO;
                        ACINbuffer = ACINbuffer / 1.445;


                        // `Convert.ToInt32` rounds to the nearest integer, with halves going to
                        // the even neighbour, so 221.45 becomes 221.
                        ActualParams.ACIN = Convert.ToInt32(ACINbuffer);

                        ACIN_Label.Text = ActualParams.ACIN.ToString()+" V";
                        ACIN_Bar.Value = ActualParams.ACIN;





                        // The fan label and bar both show the three-digit value parsed earlier.
                        FanSpeed_Label.Text = ActualParams.FanSpeed.ToString()+ " %";

                        // Refresh fan bar
                        Fan_Bar.Value = ActualParams.FanSpeed;





                         // The device-reported name and group replace the local ones on every good
                         // poll; the name box is left alone while the user is typing in it.
                         CurrentAmp.Name = ParmetersCHA_Name;
                         CurrentAmp.Group= GroupName;

                        if (!AmpNameTxt.Focused) AmpNameTxt.Text=CurrentAmp.Name;

                    }

                }
                catch
                {
                    // The bare catch absorbs every failure, including timeouts, bad status codes
                    // and errors from control updates. Only a fixed console line is written, so
                    // the cause is not visible.
                    Console.WriteLine("Http Response Error");
                }


            }

         
        }

        /// <summary>
        /// Opens the search window, reusing an existing one rather than creating a second.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            // The `OpenForms` indexer looks forms up by their `Name` and returns null when none
            // matches.
            Form ExpandForm = Application.OpenForms["AmpSearch"];
            if (ExpandForm != null)
            {
                ExpandForm.WindowState = FormWindowState.Normal;
                ExpandForm.Activate();
                return;
            }

             // This runs only when no form with that name is open; the new window is shown
             // non-modally.
             Form f2 = new AmpSearch();
             f2.Show();

        }





        /// <summary>
        /// Combines a byte pair and scales it as pair×10/param. The param is 52 for the four MPD6
        /// types, 37 for MPD3_5K, and stays 100 for any other type. Example: an MPD6 unit with
        /// Low=4 and High=1 gives 260×10/52 = 50.
        /// </summary>
        public int CountVoltage(byte Low, byte High)
        {
            int ret = 0;
            double param = 100;

            switch (CurrentAmp.Type)
            {
                case (int)AmplifierType.MPD6_2K:
                    param = 52;
                    break;
                case (int)AmplifierType.MPD6_4K:
                    param = 52;
                    break;
                case (int)AmplifierType.MPD6_6K:
                    param = 52;
                    break;
                case (int)AmplifierType.MPD6_8K:
                    param = 52;
                    break;
                case (int)AmplifierType.MPD3_5K:
                    param = 37;
                    break;
                default:
                    break;
            }

            // The integer part is at most 65535×10 = 655350, so it fits in an int before the
            // division by a double.
            double aw = (High * 256 + Low) * 10 / param;
            ret = Convert.ToInt32(aw);
            return ret;
        }

        /// <summary>
        /// Combines a byte pair and divides it by param and then by 2. The param is 10 for the MPD6
        /// types, 9 for MPD3_5K and 100 otherwise. Example: Low=200 and High=0 on MPD3_5K gives
        /// 200/9/2 ≈ 11.1, which rounds to 11.
        /// </summary>
        public int CountCurrenct(byte Low, byte High)
        {
            int ret = 0;
            double param = 100;

            switch (CurrentAmp.Type)
            {
                case (int)AmplifierType.MPD6_2K:
                    param = 10;
                    break;
                case (int)AmplifierType.MPD6_4K:
                    param = 10;
                    break;
                case (int)AmplifierType.MPD6_6K:
                    param = 10;
                    break;
                case (int)AmplifierType.MPD6_8K:
                    param = 10;
                    break;
                case (int)AmplifierType.MPD3_5K:
                    param = 9;
                    break;
                default:
                    break;
            }


            double aw = High * 256 + Low;
            // With param 10, the value 200 gives 200/10/2 = 10.
            aw = aw / param / 2.0;
            ret = Convert.ToInt32(aw);
            return ret;
        }


        /// <summary>
        /// Always reads exactly five bytes and keeps any padding or zero bytes in the result. Bytes
        /// above 127 become '?' in ASCII decoding. `StartAddress` + 4 must lie inside the array, or
        /// an `IndexOutOfRangeException` is thrown.
        /// </summary>
        public static string GetStringFromPacket(int StartAddress, byte[] RecievePack)
        {
            byte[] bufferPacket = new byte[5];
            bufferPacket[0] = RecievePack[StartAddress + 0];
            bufferPacket[1] = RecievePack[StartAddress + 1];
            bufferPacket[2] = RecievePack[StartAddress + 2];
            bufferPacket[3] = RecievePack[StartAddress + 3];
            bufferPacket[4] = RecievePack[StartAddress + 4];

            return Encoding.ASCII.GetString(bufferPacket);
        }







        /// <summary>
        /// Mirrors slider positions into the pending `Set*` values, then recolours labels and bars
        /// against the confirmed `True*` values, and finally syncs the ganging flags from their
        /// buttons.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // The rebuild request flag is consumed here: after one rebuild it is reset, so it runs
            // once per request.
            if (Program.RefreshNodes == true)
            {
                RefreshNodes();
                Program.RefreshNodes = false;
            }

            // The timer stays off while the handler works, so ticks cannot stack. It is switched
            // back on only when the body finishes without an exception.
            ScreenRefreshTimer.Enabled = false;

           // When the current amplifier is inactive, only the node refresh above runs.
           if (CurrentAmp.Active == true)
            {
                // Each slider's position becomes the pending value for its setting. The `True*`
                // values are changed only by `GetPackage`.
                DbTrackList.ForEach(r =>
                {
                    dBTrackBar Track = (dBTrackBar)r;

                    switch (Track.Tp)
                    {
                        case (int)dB_SettingType.Volume_CHA:

                            CurrentAmp.SetVolumeCHA = Track.Value;

                            break;

                        case (int)dB_SettingType.Volume_CHB:


                            // While volume is ganged, the CHB slider is forced to CHA's pending
                            // value. If the CHB slider comes before the CHA slider in the list, it
                            // takes CHA's value from the previous tick.
                            if (CurrentAmp.GangingChannelsVol == true)
                            {
                                Track.Value = CurrentAmp.SetVolumeCHA;
                                CurrentAmp.SetVolumeCHB = Track.Value;
                            }
                            else
                            {
                                CurrentAmp.SetVolumeCHB = Track.Value;
                            }

                            break;




                        case (int)dB_SettingType.Sensitivity_CHA:

                            CurrentAmp.SetSensCHA = Track.Value;

                            break;

                        case (int)dB_SettingType.Sensitivity_CHB:


                            // The sensitivity ganging follows the same copy-from-CHA rule as
                            // volume.
                            if (CurrentAmp.GangingChannelsSens == true)
                            {
                                Track.Value = CurrentAmp.SetSensCHA;
                                CurrentAmp.SetSensCHB = Track.Value;
                            }
                            else
                            {
                                CurrentAmp.SetSensCHB = Track.Value;
                            }

                            break;



                        case (int)dB_SettingType.Limiter_CHA:

                            CurrentAmp.SetLimiterCHA = Track.Value;

                            break;

                        case (int)dB_SettingType.Limiter_CHB:


                            // The limiter ganging follows the same copy-from-CHA rule as volume.
                            if (CurrentAmp.GangingChannelsLim == true)
                            {
                                Track.Value = CurrentAmp.SetLimiterCHA;
                                CurrentAmp.SetLimiterCHB = Track.Value;
                            }
                            else
                            {
                                CurrentAmp.SetLimiterCHB = Track.Value;
                            }

                            break;


                        default:
                            break;
                    }

                });



                // Each label always shows the pending value. It turns yellow while that value
                // differs from the device-confirmed one and white once they match.
                DbLabelList.ForEach(r =>
                {
                    CustomLabel Track = (CustomLabel)r;

                    switch (Track.Tp)
                    {
                        case (int)dB_SettingType.Volume_CHA:

                            if (CurrentAmp.SetVolumeCHA != CurrentAmp.TrueVolumeCHA)
                            {
                                r.ForeColor = Color.Yellow;
                                // Volume and sensitivity are shown in dB via `dbValue`; limiter
                                // values are shown as raw numbers followed by " V".
                                Track.Text = dbValue(CurrentAmp.SetVolumeCHA);
                            }
                            else
                            {
                                r.ForeColor = Color.White;
                                Track.Text = dbValue(CurrentAmp.SetVolumeCHA);
                            }

                            break;

                        case (int)dB_SettingType.Volume_CHB:


                            if (CurrentAmp.SetVolumeCHB != CurrentAmp.TrueVolumeCHB)
                            {
                                r.ForeColor = Color.Yellow;
                                Track.Text = dbValue(CurrentAmp.SetVolumeCHB);
                            }
                            else
                            {
                                r.ForeColor = Color.White;
                                Track.Text = dbValue(CurrentAmp.SetVolumeCHB);
                            }

                            break;





                        case (int)dB_SettingType.Sensitivity_CHA:

                            if (CurrentAmp.SetSensCHA != CurrentAmp.TrueSensCHA)
                            {
                                r.ForeColor = Color.Yellow;
                                Track.Text = dbValue(CurrentAmp.SetSensCHA);
                            }
                            else
                            {
                                r.ForeColor = Color.White;
                                Track.Text = dbValue(CurrentAmp.SetSensCHA);
                            }

                            break;

                        case (int)dB_SettingType.Sensitivity_CHB:


                            if (CurrentAmp.SetSensCHB != CurrentAmp.TrueSensCHB)
                            {
                                r.ForeColor = Color.Yellow;
                                Track.Text = dbValue(CurrentAmp.SetSensCHB);
                            }
                            else
                            {
                                r.ForeColor = Color.White;
                                Track.Text = dbValue(CurrentAmp.SetSensCHB);
                            }

                            break;



                        case (int)dB_SettingType.Limiter_CHA:

                            if (CurrentAmp.SetLimiterCHA != CurrentAmp.TrueLimiterCHA)
                            {
                                r.ForeColor = Color.Yellow;
                                Track.Text = CurrentAmp.SetLimiterCHA.ToString() +" V";
                            }
                            else
                            {
                                r.ForeColor = Color.White;
                                Track.Text = CurrentAmp.SetLimiterCHA.ToString() + " V";
                            }

                            break;

                        case (int)dB_SettingType.Limiter_CHB:


                            if (CurrentAmp.SetLimiterCHB != CurrentAmp.TrueLimiterCHB)
                            {
                                r.ForeColor = Color.Yellow;
                                Track.Text = CurrentAmp.SetLimiterCHB.ToString() + " V";
                            }
                            else
                            {
                                r.ForeColor = Color.White;
                                Track.Text = CurrentAmp.SetLimiterCHB.ToString() + " V";
                            }

                            break;




                        default:
                            break;
                    }

                });



                // A bar turns red and shows the pending value while it differs from the confirmed
                // value. When they match, it shows the confirmed value in yellow.
                DbBarList.ForEach(r =>
                {
                    dB_Bar Track = (dB_Bar)r;

                    switch (Track.Tp)
                    {
                        case (int)dB_SettingType.Volume_CHA:

                            if (CurrentAmp.SetVolumeCHA != CurrentAmp.TrueVolumeCHA)
                            {
                               Track.ProgressColor = Color.Red;
                                Track.Value = CurrentAmp.SetVolumeCHA;
                            }
                            else
                            {
                                Track.Value = CurrentAmp.TrueVolumeCHA;
                                Track.ProgressColor = Color.Yellow;
                            }

                            break;

                        case (int)dB_SettingType.Volume_CHB:


                            if (CurrentAmp.SetVolumeCHB != CurrentAmp.TrueVolumeCHB)
                            {
                                Track.ProgressColor = Color.Red;
                                Track.Value = CurrentAmp.SetVolumeCHB;
                            }
                            else
                            {
                                Track.Value = CurrentAmp.TrueVolumeCHB;
                                Track.ProgressColor = Color.Yellow;
                            }

                            break;





                        case (int)dB_SettingType.Sensitivity_CHA:

                            if (CurrentAmp.SetSensCHA != CurrentAmp.TrueSensCHA)
                            {
                                Track.ProgressColor = Color.Red;
                                Track.Value = CurrentAmp.SetSensCHA;
                            }
                            else
                            {
                                Track.Value = CurrentAmp.TrueSensCHA;
                                Track.ProgressColor = Color.Yellow;
                            }

                            break;

                        case (int)dB_SettingType.Sensitivity_CHB:


                            if (CurrentAmp.SetSensCHB != CurrentAmp.TrueSensCHB)
                            {
                                Track.ProgressColor = Color.Red;
                                Track.Value = CurrentAmp.SetSensCHB;
                            }
                            else
                            {
                                Track.Value = CurrentAmp.TrueSensCHB;
                                Track.ProgressColor = Color.Yellow;
                            }

                            break;



                        case (int)dB_SettingType.Limiter_CHA:

                            if (CurrentAmp.SetLimiterCHA != CurrentAmp.TrueLimiterCHA)
                            {
                                Track.ProgressColor = Color.Red;
                                Track.Value = CurrentAmp.SetLimiterCHA;
                            }
                            else
                            {
                                Track.Value = CurrentAmp.TrueLimiterCHA;
                                Track.ProgressColor = Color.Yellow;
                            }

                            break;

                        case (int)dB_SettingType.Limiter_CHB:


                            if (CurrentAmp.SetLimiterCHB != CurrentAmp.TrueLimiterCHB)
                            {
                                Track.ProgressColor = Color.Red;
                                Track.Value = CurrentAmp.SetLimiterCHB;
                            }
                            else
                            {
                                Track.Value = CurrentAmp.TrueLimiterCHB;
                                Track.ProgressColor = Color.Yellow;
                            }

                            break;




                        default:
                            break;
                    }

                });



                // Each ganging button's lock flag is copied into the matching `CurrentAmp` ganging
                // flag. Panels are told to hide or show only when that flag actually changes, not
                // on every tick.
                DbButtonList.ForEach(r =>
                  {
                      DbButton Track = (DbButton)r;

                      switch (Track.Tp)
                      {
                          case (int)GangingType.VolumeGanging:

                              if (Track.ChannelsLockFlag != CurrentAmp.GangingChannelsVol)
                              {
                                  CurrentAmp.GangingChannelsVol = Track.ChannelsLockFlag;

                                  // Only panels whose `Type` equals this ganging kind receive the
                                  // new state.
                                  DbSettingList.ForEach(ds =>
                                  {
                                      DbSettingPanel SetPanel = (DbSettingPanel)ds;

                                      if (SetPanel.Type == (int)GangingType.VolumeGanging)
                                      {
                                          SetPanel.HideOrShow(CurrentAmp.GangingChannelsVol, (int)GangingType.VolumeGanging);
                                      }

                                  });
                              }

                              break;

                          case (int)GangingType.SensGanging:

                              if (Track.ChannelsLockFlag != CurrentAmp.GangingChannelsSens)
                              {
                                  CurrentAmp.GangingChannelsSens = Track.ChannelsLockFlag;

                                  DbSettingList.ForEach(ds =>
                                  {
                                      DbSettingPanel SetPanel = (DbSettingPanel)ds;

                                      if (SetPanel.Type == (int)GangingType.SensGanging)
                                      {
                                          SetPanel.HideOrShow(CurrentAmp.GangingChannelsSens, (int)GangingType.SensGanging);
                                      }

                                  });
                              }


                              break;

                          case (int)GangingType.LimiterGanging:

                              if (Track.ChannelsLockFlag != CurrentAmp.GangingChannelsLim)
                              {
                                  CurrentAmp.GangingChannelsLim = Track.ChannelsLockFlag;

                                  DbSettingList.ForEach(ds =>
                                  {
                                      DbSettingPanel SetPanel = (DbSettingPanel)ds;

                                      if (SetPanel.Type == (int)GangingType.LimiterGanging)
                                      {
                                          SetPanel.HideOrShow(CurrentAmp.GangingChannelsLim, (int)GangingType.LimiterGanging);
                                      }

                                  });
                              }

                              break;


                          default:
                              break;
                      }

                  });
            }



            // This point is reached only when the body above completes without an exception.
            ScreenRefreshTimer.Enabled = true;
        }




        /// <summary>
        /// Turns a raw level into dB text as (191 − Value) × 0.5 dB of attenuation. Examples: 150
        /// gives 41 × 0.5, which is "-20.5 dB"; 185 gives "-3.0 dB"; 172 gives 9.5, which is not
        /// above 9.5, so "0.0" formatting yields "-9.5 dB". The decimal separator follows the
        /// current culture.
        /// </summary>
        public string dbValue(int Value)
        {
            double XDB = 191 - Value;
            // Values above 191 are clamped to zero attenuation, so 200 gives "0 dB", the same as
            // 191.
            if (XDB < 0) XDB = 0;

            //                   Attenuation
            XDB = XDB * 0.5;


            string ret = "";

            // The minus sign is added for any non-zero attenuation.
            if (XDB != 0) ret += "-";

            // Attenuations above 9.5 are formatted with at least two integer digits; 9.5 and below
            // use one.
            if (XDB > 9.5)
            {
                ret += XDB.ToString("00.0");
            }
            else
            {
                ret += XDB.ToString("0.0");
            }

            ret += " dB";

            // Zero attenuation replaces the text with "0 dB", dropping the decimal.
            if (XDB == 0) ret = "0 dB";


            return ret;
        }



        /// <summary>
        /// Returns every descendant whose runtime type is exactly `type`; subclasses are not
        /// included. Deeper matches are listed before direct children, and the sequence is
        /// evaluated lazily on each enumeration.
        /// </summary>
        public static IEnumerable<Control> GetAllControlWithType(Control control, Type type)
        {
            var controls = control.Controls.Cast<Control>();

            // The method recurses into every child, then appends the direct children, then filters
            // by exact `GetType` equality.
            return controls.SelectMany(ctrl => GetAllControlWithType(ctrl, type))
                                      .Concat(controls)
                                      .Where(c => c.GetType() == type);
        }




        /// <summary>
        /// Whenever the form is resized, each setting panel's `Scale` is called.
        /// </summary>
        private void AMPControl_SizeChanged(object sender, EventArgs e)
        {
            DbSettingList.ForEach(ds =>
            {
                DbSettingPanel SetPanel = (DbSettingPanel)ds;
                SetPanel.Scale();

            });
        }

        /// <summary>
        /// Each click opens a new non-modal `AddNewDevice` window, even if one is already open.
        /// </summary>
        private void amplifierToolStripMenuItem_Click(object sender, EventArgs e)
        {

            AddNewDevice ADD = new AddNewDevice();
            ADD.Show();
        }

        // One font for every description node, so a tree rebuild makes no new font objects.
        private static readonly Font DescFont = new Font("Serif", 8, FontStyle.Regular);

        /// <summary>
        /// Appends three child nodes (model, IP, description) to `Parent`, all sharing one font. A
        /// second call on the same parent adds the three nodes again.
        /// </summary>
        public void FillAmpDesc(TreeNode Parent,string Model, string IP, string Desc, string vol, string sen, string lim)
        {

            TreeNode ModelBuffer = new TreeNode();
            ModelBuffer.Text = "Model: " + Model;
            ModelBuffer.NodeFont = DescFont;
            Parent.Nodes.Add(ModelBuffer);

            TreeNode IPBuffer = new TreeNode();
            IPBuffer.Text = "IP Address: " + IP;
            IPBuffer.NodeFont = DescFont;
            Parent.Nodes.Add(IPBuffer);

            TreeNode DescBuffer = new TreeNode();
            DescBuffer.Text = "Description: " + Desc;
            DescBuffer.NodeFont = DescFont;
            Parent.Nodes.Add(DescBuffer);

        }

        /// <summary>
        /// Prunes the subtree in place so that only leaves containing `Texto`, compared
        /// case-insensitively, and their ancestors remain. It returns whether anything in the
        /// subtree matched. An empty `Texto` matches every leaf, so nothing is removed.
        /// </summary>
        private bool NodeFiltering(TreeNode Nodo, string Texto)
        {


            bool MatchFound = false;

            // A leaf that does not match removes itself from its parent.
            if (Nodo.Nodes.Count == 0)
            {
                if (Nodo.Text.ToUpper().Contains(Texto.ToUpper()))
                    MatchFound = true;
                else
                    Nodo.Remove();
            }
            else
            {
                // The loop walks backwards because removing a child shifts the indices of the
                // children after it; a forward loop would skip nodes.
                for (int i = Nodo.Nodes.Count; i > 0; i--)
                {
                    if (NodeFiltering(Nodo.Nodes[i - 1], Texto))
                        MatchFound = true;
                }
                // A branch with no matching descendant removes itself, even though its own text is
                // never tested.
                if (MatchFound == false)
                    Nodo.Remove();
            }
            return MatchFound;



        }




    }
}
