/*
 * Holds the nested types of the AMPControl form: enums that number the settings, records for HTTP
 * data, queued commands and the XML settings file, static classes that keep one shared copy of the
 * selected amplifier's state, screen values and latest readings, and the custom controls that show
 * the dB settings. DbSettingPanel builds one settings column from a label, a DbButton, two
 * sliders, two meters and two value labels, tagging each child with a dB_SettingType number
 * derived from the panel's GangingType. The panel and its DbButton both read CurrentAmp: Active
 * gates toggling and relayout, and the ganging flag for the panel's type decides whether channel B
 * is hidden and channel A spans the width.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;
using System.Net.Http;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using ColorSlider;
using System.Drawing.Printing;
using ProgressBarEx;
using System.Runtime.InteropServices;

namespace MIBEVO.AmpControl
{
    public partial class AMPControl : Form
    {
        /// <summary>
        /// Each setting's channel A value is twice its GangingType value and channel B is one more;
        /// for example SensGanging 1 gives Sensitivity_CHA 2 and Sensitivity_CHB 3. DbSettingPanel
        /// picks these with explicit comparisons rather than arithmetic.
        /// </summary>
        public enum dB_SettingType { Volume_CHA = 0, Volume_CHB = 1, Sensitivity_CHA = 2, Sensitivity_CHB = 3, Limiter_CHA = 4, Limiter_CHB = 5 }

        /// <summary>
        /// Used as a DbSettingPanel's Type and as the Tp of its DbButton; it chooses which
        /// CurrentAmp ganging flag the panel follows and which pair of dB_SettingType values its
        /// children get.
        /// </summary>
        public enum GangingType { VolumeGanging = 0, SensGanging = 1, LimiterGanging = 2 }

        /// <summary>
        /// No values are given, so the members take 0 to 4 in declaration order.
        /// </summary>
        public enum AmplifierType { MPD6_2K, MPD6_4K, MPD6_6K, MPD6_8K, MPD3_5K }

        public class AmplifierOnline
        {
            public string IPAddress { get; set; }
            public bool Online { get; set; }
        }

        /// <summary>
        /// Every field is a single byte; readings wider than a byte are carried as separate _LO and
        /// _HI properties.
        /// </summary>
        public class HttpPack
        {
            public byte VolumeB { get; set; }
            public byte VolumeA { get; set; }
            public byte InputLevelA { get; set; }
            public byte InputLevelB { get; set; }
            public byte LimiterA { get; set; }
            public byte LimiterB { get; set; }
            public byte OutA_LO { get; set; }
            public byte OutA_HI { get; set; }
            public byte OutB_LO { get; set; }
            public byte OutB_HI { get; set; }
            public byte AvgA_LO { get; set; }
            public byte AvgA_HI { get; set; }
            public byte AvgB_LO { get; set; }
            public byte AvgB_HI { get; set; }
            public byte CurrA_LO { get; set; }
            public byte CurrA_HI { get; set; }
            public byte CurrB_LO { get; set; }
            public byte CurrB_HI { get; set; }
            public byte Therm0 { get; set; }
            public byte Therm1 { get; set; }
            public byte Therm2 { get; set; }
            public byte PSUTemp0 { get; set; }
            public byte PSUTemp1 { get; set; }
            public byte PSUTemp2 { get; set; }
            public byte ChA_State { get; set; }
            public byte ChB_State { get; set; }
            public byte MuteChA_State { get; set; }
            public byte MuteChB_State { get; set; }
            public byte ACIN_LO { get; set; }
            public byte ACIN_HI { get; set; }
        }

        /// <summary>
        /// One queued HTTP command. TryCounter counts consecutive failures and is reset to 0 on
        /// success; UnderExec is true only while MIBEVO_Http_Execution is awaiting the request.
        /// </summary>
        public class CommandTask
        {
            public Guid Id { get; set; }
            public string TargetIP { get; set; }
            public string Cmd { get; set; }
            public int TryCounter { get; set; }
            public bool Success { get; set; }
            public DateTime Occured { get; set; }
            public bool UnderExec { get; set; }
        }

        // Serialized files
        [XmlRoot("AmpGroup")]
        public class AmpGroup
        {
            [XmlElement("Id")]
            public Guid Id { get; set; }
            [XmlElement("Group")]
            public string Group { get; set; }
            [XmlElement("GroupDescription")]
            public string GroupDescription { get; set; }
        }
        /// <summary>
        /// XmlRoot applies only when an Amplifier is serialized on its own; as items of WorkF's
        /// list they are written as elements named after the type.
        /// </summary>
        [XmlRoot("Amplifier")]
        public class Amplifier
        {
            /// <summary>
            /// One ganging flag per setting kind, matching the three GangingType values, so each
            /// amplifier keeps its own ganging choice for volume, sensitivity and limiter.
            /// </summary>
            public bool GangingChannelsVol { get; set; }
            public bool GangingChannelsSens { get; set; }
            public bool GangingChannelsLim { get; set; }
            public string IP { get; set; }
            public string Name { get; set; }
            public string NameDetails { get; set; }
            public Guid GroupId { get; set; }
            public int SetVolumeCHA { get; set; }
            public int SetVolumeCHB { get; set; }
            public int SetSensCHA { get; set; }
            public int SetSensCHB { get; set; }
            public int SetLimiterCHA { get; set; }
            public int SetLimiterCHB { get; set; }
            public bool MuteStateCHA { get; set; }
            public bool MuteStateCHB { get; set; }
            public string Model { get; set; }
            public int Type { get; set; }
        }


        /// <summary>
        /// XmlSerializer writes public fields as well as properties, so both lists are saved. They
        /// start empty, so a file without one of the elements still yields an empty list instead of
        /// null.
        /// </summary>
        public class WorkF // Structure serialized to XML
        {
            public List<Amplifier> AmplifierFile = new List<Amplifier>();
            public List<AmpGroup> AmpGroupFile = new List<AmpGroup>();
        }



        // Structures to last conrol state of amplifier
        public static class CurrentAmp
        {
            /// <summary>
            /// Static members mean one process-wide copy: DbButton.CheckChannelLock and
            /// DbSettingPanel.SetPanels do nothing while Active is false, and DbSettingPanel reads
            /// the three ganging flags when it is built and in SetPanels.
            /// </summary>
            public static int Type { get; set; }
            public static bool GangingChannelsVol { get; set; }
            public static bool GangingChannelsSens { get; set; }
            public static bool GangingChannelsLim { get; set; }
            /// <summary>
            /// False blocks channel-lock toggling and panel relayout.
            /// </summary>
            public static bool Active { get; set; }
            public static string IP { get; set; }
            public static string Name { get; set; }
            public static string Group { get; set; }
            public static string NameDetails { get; set; }
            public static string GroupDetais { get; set; }
            public static int TrueVolumeCHA { get; set; }
            public static int TrueVolumeCHB { get; set; }
            public static int SetVolumeCHA { get; set; }
            public static int SetVolumeCHB { get; set; }
            public static int TrueSensCHA { get; set; }
            public static int TrueSensCHB { get; set; }
            public static int SetSensCHA { get; set; }
            public static int SetSensCHB { get; set; }
            public static int TrueLimiterCHA { get; set; }
            public static int TrueLimiterCHB { get; set; }
            public static int SetLimiterCHA { get; set; }
            public static int SetLimiterCHB { get; set; }
            public static bool MuteCha { get; set; }
            public static bool MuteChb { get; set; }
        }
        public static class ScreenValues // Structure to current on screen controls state
        {
            public static string CHA_VOLUME { get; set; }
            public static string CHB_VOLUME { get; set; }
            public static string CHA_SENS { get; set; }
            public static string CHB_SENS { get; set; }
            public static string CHA_LIMITER { get; set; }
            public static string CHB_LIMITER { get; set; }
            public static int CHA_SETVOL { get; set; }
            public static int CHB_SETVOL { get; set; }
            public static int CHA_SETSEN { get; set; }
            public static int CHB_SETSEN { get; set; }
            public static int CHA_SETLIM { get; set; }
            public static int CHB_SETLIM { get; set; }
        }

        /// <summary>
        /// Static, so every reader shares the latest refreshed values.
        /// </summary>
        public static class ActualParams // Structure to refresh data from amp
        {
            public static int OutputVoltageAVG_CHA { get; set; }
            public static int OutputVoltageAVG_CHB { get; set; }
            public static int OutputVoltagePEAK_CHA { get; set; }
            public static int OutputVoltagePEAK_CHB { get; set; }
            public static int OutputCurrent_CHA { get; set; }
            public static int OutputCurrent_CHB { get; set; }
            public static int AmpTherm { get; set; }
            public static int PsuTherm { get; set; }
            public static int ChannelA_State { get; set; }
            public static int ChannelB_State { get; set; }
            public static string Model { get; set; }
            public static string SerialnR { get; set; }
            public static string MainSW { get; set; }
            public static string WebSW { get; set; }
            public static string PsuSW { get; set; }
            public static string ddsSW { get; set; }
            public static string ResistorChA { get; set; }
            public static string ResistorChB { get; set; }
            public static int ACIN { get; set; }

            public static int FanSpeed { get; set; }

            // Buffers for charts
            public static byte[] PeakCHA_Array = new byte[512];
            /// <summary>
            /// All six chart buffers are 512 bytes and are allocated once, when the class is first
            /// used.
            /// </summary>
            public static byte[] PeakCHB_Array = new byte[512];
            public static byte[] Chart_AMP_Temp = new byte[512];
            public static byte[] Current_CHA = new byte[512];
            public static byte[] Current_CHB = new byte[512];
            public static byte[] Chart_PSU_Temp = new byte[512];
        }

        /// <summary>
        /// Tp holds a dB_SettingType number, set by DbSettingPanel for its two value labels.
        /// </summary>
        public class CustomLabel : Label
        {
            public int Tp { get; set; }
        }

        /// <summary>
        /// A TreeView that switches on the native double-buffer extended style.
        /// </summary>
        private class BufferedTreeView : System.Windows.Forms.TreeView
        {
            /// <summary>
            /// Both message IDs are offsets from the same 0x1100 base.
            /// </summary>
            const int TVM_SETEXTENDEDSTYLE = 0x1100 + 44;
            const int TVM_GETEXTENDEDSTYLE = 0x1100 + 45;
            const int TVS_EX_DOUBLEBUFFER = 0x0004;

            [DllImport("user32.dll", EntryPoint = "SendMessage")]
            static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

            /// <summary>
            /// The style belongs to the native window, so it is sent whenever a handle is created,
            /// including a recreated one.
            /// </summary>
            protected override void OnHandleCreated(EventArgs e)
            {
                // The wParam is the mask and the lParam is the new value, so only the
                // double-buffer bit is changed and other extended style bits stay as they were.
                SendMessage(this.Handle, TVM_SETEXTENDEDSTYLE, (IntPtr)TVS_EX_DOUBLEBUFFER, (IntPtr)TVS_EX_DOUBLEBUFFER);
                base.OnHandleCreated(e);
            }
        }

        /// <summary>
        /// A row of two buttons for channels A and B. When ChannelsLockFlag is true, B is hidden
        /// and A is widened to cover both.
        /// </summary>
        public class DbButton : Panel
        {
            public Button ChA;
            public Button ChB;
            public int ButtonW;
            public int ButtonH;

            public bool ChannelsLockFlag { get; set; }
            public int Tp { get; set; }
            public string State { get; set; }

            /// <summary>
            /// The buttons are one pixel inset at the top and laid out side by side; W and H come
            /// from the owning panel.
            /// </summary>
            public DbButton(int W, int H, bool ChLock)
            {
                Width = W;
                Height = H;

                ChannelsLockFlag = ChLock;

                ChA = new Button();
                ChB = new Button();

                ChA.FlatStyle = FlatStyle.Popup;
                ChB.FlatStyle = FlatStyle.Popup;

                Controls.Add(ChA);
                Controls.Add(ChB);

                ChA.Text = "CH A";
                ChB.Text = "CH B";

                ButtonW = 0;
                ButtonH = H - 2;

                // For example W = 200 gives ButtonW = 95, so ChA spans x 3 to 98 and ChB spans x
                // 100 to 195, with a 2-pixel gap.
                ButtonW = (W - 10) / 2;

                ChA.Width = ButtonW;
                ChB.Width = ButtonW;

                ChA.Height = ButtonH;
                ChB.Height = ButtonH;

                ChA.Location = new Point(3, 0);
                // ChB starts 2 pixels after ChA's right edge, because ChA starts at x = 3.
                ChB.Location = new Point(5 + ChA.Width, 0);

                ChA.ForeColor = Color.White;
                ChB.ForeColor = Color.White;

                // Both buttons share the same action: a click on either one toggles the lock.
                ChA.Click += ChA_Click;
                ChB.Click += ChB_Click;
                ChA.BackColor = Color.Green;
                ChB.BackColor = Color.Green;

                ChA.Font = new Font("Serif", 9, FontStyle.Bold);
                ChB.Font = new Font("Serif", 9, FontStyle.Bold);
            }
            
            /// <summary>
            /// Toggles the lock only while an amplifier is active. It changes this control's own
            /// flag and buttons; CurrentAmp's ganging flags stay as they were.
            /// </summary>
            public void CheckChannelLock()
            {
                if (CurrentAmp.Active)
                {
                    if (ChannelsLockFlag)
                    {
                        ChannelsLockFlag = false;
                        ChA.Text = "CH A";
                        ChB.Visible = true;
                        ChA.Width = ButtonW;
                    }
                    else
                    {
                        ChannelsLockFlag = true;
                        ChB.Visible = false;
                        // Two button widths plus the 2-pixel gap; with ButtonW = 95 the widened
                        // ChA is 192 pixels wide and ends at x = 195, where ChB ended.
                        ChA.Width = ButtonW * 2 + 2;
                        ChA.Text = "Channels AB";
                    }
                }
            }

            /// <summary>
            /// Applies the current flag without toggling it and without checking CurrentAmp.Active,
            /// so a relayout always matches the stored state.
            /// </summary>
            public void RefreshChannelLock()
            {
                if (!ChannelsLockFlag)
                {
                    ChA.Text = "CH A";
                    ChB.Visible = true;
                    ChA.Width = ButtonW;
                }
                else
                {
                    ChB.Visible = false;
                    ChA.Width = ButtonW * 2 + 2;
                    ChA.Text = "Channels AB";
                }
            }

            /// <summary>
            /// The second parameter is typed object; the Click event still binds to it because
            /// EventArgs converts to object.
            /// </summary>
            public void ChA_Click(object sender, object param)
            {
                CheckChannelLock();
            }

            public void ChB_Click(object sender, object param)
            {
                CheckChannelLock();
            }

            /// <summary>
            /// Repeats the constructor layout for a new width; the height stays as it is, and locked
            /// channels keep the one wide button.
            /// </summary>
            public void Scale(int W)
            {
                Width = W;
                ButtonW = 0;
                ButtonH = Height - 2;

                ButtonW = (W - 10) / 2;

                ChA.Width = ButtonW;
                ChB.Width = ButtonW;

                ChA.Height = ButtonH;
                ChB.Height = ButtonH;

                ChA.Location = new Point(3, 0);
                ChB.Location = new Point(5 + ChA.Width, 0);

                // Runs last because the lines above set ChA back to one column; calling it earlier
                // would leave a locked row showing a narrow ChA.
                RefreshChannelLock();
            }

            /// <summary>
            /// Clips the button to a rounded rectangle. rad is used as the arc diameter, so rad =
            /// 10 gives corners 10 pixels across.
            /// </summary>
            public void RoundButton(Button button, int rad)
            {
                Rectangle Area = new Rectangle(0, 0, button.Width, button.Height);
                GraphicsPath Path = new GraphicsPath();
                int Diameter = rad;

                // Quarter arcs go clockwise from the top-left corner. The path joins each arc to
                // the next with a straight edge, and the region closes the figure.
                Path.AddArc(Area.X, Area.Y, Diameter, Diameter, 180, 90);
                Path.AddArc(Area.X + Area.Width - Diameter, Area.Y, Diameter, Diameter, 270, 90);
                Path.AddArc(Area.X + Area.Width - Diameter, Area.Y + Area.Height - Diameter, Diameter, Diameter, 0, 90);
                Path.AddArc(Area.X, Area.Y + Area.Height - Diameter, Diameter, Diameter, 90, 90);

                // The region is built from the button's size at this moment, so a later resize
                // needs another call.
                button.Region = new Region(Path);
            }
        }

        public class VerticalProgressBar : ProgressBar
        {
            public VerticalProgressBar()
            {
                // Continuous draws a solid fill instead of blocks.
                Style = ProgressBarStyle.Continuous;
            }
            protected override CreateParams CreateParams
            {
                get
                {
                    CreateParams p = base.CreateParams;
                    // OR keeps every style bit from the base class and adds bit 0x4. CreateParams
                    // is read when the handle is created, so the bit applies from creation on.
                    p.Style |= 0x4;
                    return p;
                }
            }
        }

        /// <summary>
        /// Vertical meter on black. Scale changes only the height; the width set at construction
        /// (10 in DbSettingPanel) is kept.
        /// </summary>
        public class dB_Bar : ProgressBarEx.ProgressBarEx
        {
            public dB_Bar(Color BarColor, int W, int H)
            {
                ProgressDirection = ProgressBarEx.ProgressBarEx.ProgressDir.Vertical;
                Width = W;
                Height = H;
                ProgressColor = BarColor;
                BackgroundColor = Color.Black;
            }           
            public int Tp { get; set; }
            public void Scale(int H)
            {
                Height = H;
            }
        }

        public class dBTrackBar : ColorSlider.ColorSlider
        {
            public dBTrackBar(int min, int max, int value)
            {
                Orientation = Orientation.Vertical;
                TickStyle = TickStyle.Both;
                ColorSchema = ColorSlider.ColorSlider.ColorSchemas.BlueColors;
                BackColor = Color.Black;

                ShowSmallScale = true;

                Maximum = max;
                Minimum = min;
                Value = value;    
            }
            /// <summary>
            /// Holds a dB_SettingType number, chosen by DbSettingPanel from its type and the
            /// slider's channel.
            /// </summary>
            public int Tp { get; set; }
            public int Mode { get; set; }
            /// <summary>
            /// True from gaining focus until losing it.
            /// </summary>
            public bool OnFocus { get; set; }
            public bool RefreshHold { get; set; }

            protected override void OnGotFocus(EventArgs e)
            {
                // Set before the base call, so handlers raised by the base already see the slider
                // as focused.
                OnFocus = true;
                base.OnGotFocus(e);
            }

            /// <summary>
            /// The user's action on the slider is over: FocusTimer_Tick then lets GetPackage poll.
            /// </summary>
            protected override void OnLostFocus(EventArgs e)
            {
                OnFocus = false;
                RefreshHold = true;
                base.OnLostFocus(e);
            }
        }

        public class DbSettingPanel : Panel
        {
            /// <summary>
            /// Caption shown in the top label.
            /// </summary>
            public string PanelName;

            private Label FunctionLabel;
            private dBTrackBar TrackChA;
            private dBTrackBar TrackChB;
            private dB_Bar Bar_ChA;
            private dB_Bar Bar_ChB;
            private CustomLabel dBValueCha;
            private CustomLabel dBValueChb;
            private DbButton Channelsbutton;

            /// <summary>
            /// GangingType value that picks this panel's CurrentAmp ganging flag and the
            /// dB_SettingType tags of its children. HideOrShow compares against it.
            /// </summary>
            public int Type = 0;

            public bool Ganging { get; set; }
            public int Mode { get; set; }
            /// <summary>
            /// Dock takes effect only once the panel is in a parent, so the size read below is the
            /// panel's size at construction; Scale later lays the children out again from the
            /// docked size. Tp and Type receive the same value.
            /// </summary>
            public DbSettingPanel(string PName, int Md, int min, int max, int value, int Tp)
            {
                Type = Tp;
                Mode = Md;
                Dock = DockStyle.Fill;
                BackColor = Color.Black;
                
                int PanelW  = Width;
                int PanelH = Height;
                PanelName = PName;
                // Rows of 26 pixels: the caption at y 0, the channel buttons at y 26, the sliders
                // and meters from y 52 down to PanelH minus 26, and the value labels in the last
                // row.
                int Elementh = 26; // Height of even panel element

                int BarCanvasH = PanelH - 3 * Elementh;

                int FormW = 10; // Width of even panel element
                // For example a 200 × 300 panel gives BarCanvasH = 222 and BarColumntW = 90.
                // TrackChA spans x 0 to 90, Bar_ChA 90 to 100, TrackChB 100 to 190 and Bar_ChB 190
                // to 200.
                int BarColumntW = (PanelW - 20) / 2;

                FunctionLabel = new Label();
                FunctionLabel.AutoSize = true;
                FunctionLabel.Font = new Font("Serif", 12, FontStyle.Bold);
                FunctionLabel.Text = PName;
                FunctionLabel.Location = new Point(0, 0);
                FunctionLabel.ForeColor = Color.White;
                FunctionLabel.BackColor = Color.Transparent;
                Controls.Add(FunctionLabel);

                // The button row spans the panel; at width 200 each button is (200 − 10) / 2 = 95
                // wide.
                Channelsbutton = new DbButton(PanelW, Elementh, false);   

                Controls.Add(Channelsbutton);
                Channelsbutton.Location = new Point(0, Elementh);
                Channelsbutton.Tp = Tp;

                // Only the flag is set here. The buttons and sliders take the locked layout when
                // Scale, HideOrShow or SetPanels runs. A Tp outside 0 to 2 leaves the flag false.
                if (Tp == (int)GangingType.VolumeGanging)
                    Channelsbutton.ChannelsLockFlag = CurrentAmp.GangingChannelsVol;

                if (Tp == (int)GangingType.SensGanging)
                    Channelsbutton.ChannelsLockFlag = CurrentAmp.GangingChannelsSens;

                if (Tp == (int)GangingType.LimiterGanging)
                    Channelsbutton.ChannelsLockFlag = CurrentAmp.GangingChannelsLim;

                TrackChA = new dBTrackBar(min, max, value);
                TrackChA.Mode = Mode;

                TrackChA.Width = BarColumntW;
                TrackChA.Height = BarCanvasH;
                Controls.Add(TrackChA);
                TrackChA.Location = new Point(0, 2 * Elementh);

                // With a Type outside 0 to 2, none of these branches match and every child keeps
                // Tp 0.
                if (Type == (int)GangingType.VolumeGanging )
                    TrackChA.Tp = (int)dB_SettingType.Volume_CHA;

                if (Type == (int)GangingType.SensGanging )
                    TrackChA.Tp = (int)dB_SettingType.Sensitivity_CHA;

                if (Type == (int)GangingType.LimiterGanging )
                    TrackChA.Tp = (int)dB_SettingType.Limiter_CHA;

                TrackChB = new dBTrackBar(min, max, value);
                TrackChB.Mode = Mode;

                TrackChB.Width = BarColumntW;
                TrackChB.Height = BarCanvasH;               
                Controls.Add(TrackChB);
                TrackChB.Location = new Point(BarColumntW + FormW, 2 * Elementh);

                if (Type == (int)GangingType.VolumeGanging)
                    TrackChB.Tp = (int)dB_SettingType.Volume_CHB;

                if (Type == (int)GangingType.SensGanging)
                    TrackChB.Tp = (int)dB_SettingType.Sensitivity_CHB;

                if (Type == (int)GangingType.LimiterGanging)
                    TrackChB.Tp = (int)dB_SettingType.Limiter_CHB;

                // The meters are 10 pixels wide (FormW) and sit in the gap to the right of each
                // slider.
                Bar_ChA = new dB_Bar(Color.Yellow, FormW, BarCanvasH);
                Controls.Add(Bar_ChA);
                Bar_ChA.Location = new Point(BarColumntW, 2 * Elementh);
                Bar_ChA.Minimum = min;
                Bar_ChA.Maximum = max;
                Bar_ChA.Value = value;

                if (Type == (int)GangingType.VolumeGanging)
                    Bar_ChA.Tp = (int)dB_SettingType.Volume_CHA;

                if (Type == (int)GangingType.SensGanging)
                    Bar_ChA.Tp = (int)dB_SettingType.Sensitivity_CHA;

                if (Type == (int)GangingType.LimiterGanging)
                    Bar_ChA.Tp = (int)dB_SettingType.Limiter_CHA;

                Bar_ChB = new dB_Bar(Color.Yellow, FormW, BarCanvasH);
                Controls.Add(Bar_ChB);
                Bar_ChB.Location = new Point(2 * BarColumntW + FormW, 2 * Elementh);
                Bar_ChB.Minimum = min;
                Bar_ChB.Maximum = max;
                Bar_ChB.Value = value;

                if (Type == (int)GangingType.VolumeGanging)
                    Bar_ChB.Tp = (int)dB_SettingType.Volume_CHB;

                if (Type == (int)GangingType.SensGanging)
                    Bar_ChB.Tp = (int)dB_SettingType.Sensitivity_CHB;

                if (Type == (int)GangingType.LimiterGanging)
                    Bar_ChB.Tp = (int)dB_SettingType.Limiter_CHB;

                dBValueCha = new CustomLabel();
                Controls.Add(dBValueCha);
                dBValueCha.Text = "-95 dB";
                // The labels sit 3 pixels into the bottom row: y = 277 for a 300-high panel.
                dBValueCha.Location = new Point(3, PanelH - Elementh + 3);
                dBValueCha.ForeColor = Color.White;
                dBValueCha.BackColor = Color.Transparent;

                if (Type == (int)GangingType.VolumeGanging)
                    dBValueCha.Tp = (int)dB_SettingType.Volume_CHA;

                if (Type == (int)GangingType.SensGanging)
                    dBValueCha.Tp = (int)dB_SettingType.Sensitivity_CHA;

                if (Type == (int)GangingType.LimiterGanging)
                    dBValueCha.Tp = (int)dB_SettingType.Limiter_CHA;

                dBValueCha.Font = new Font("Serif", 10, FontStyle.Bold);

                dBValueChb = new CustomLabel();
                Controls.Add(dBValueChb);
                dBValueChb.Text = "-95 dB";
                dBValueChb.Location = new Point(3 + BarColumntW + FormW, PanelH - Elementh + 3);
                dBValueChb.ForeColor = Color.White;
                dBValueChb.BackColor = Color.Transparent;
                
                if (Type == (int)GangingType.VolumeGanging)
                    dBValueChb.Tp = (int)dB_SettingType.Volume_CHB;

                if (Type == (int)GangingType.SensGanging)
                    dBValueChb.Tp = (int)dB_SettingType.Sensitivity_CHB;

                if (Type == (int)GangingType.LimiterGanging)
                    dBValueChb.Tp = (int)dB_SettingType.Limiter_CHB;

                dBValueChb.Font = new Font("Serif", 10, FontStyle.Bold);                
            }

            /// <summary>
            /// Repeats the constructor's layout from the current Width and Height. Bar_ChA's width
            /// is not set here; the HideOrShow call at the end sets it.
            /// </summary>
            public void Scale()
            {
                int PanelW = Width;
                int PanelH = Height;
                int Elementh = 26; // Height of even panel element

                int BarCanvasH = PanelH - 3 * Elementh;

                int FormW = 10; // Width of even panel element
                int BarColumntW = (PanelW - 20) / 2;

                TrackChA.Width = BarColumntW;
                TrackChA.Height = BarCanvasH;
                TrackChA.Location = new Point(0, 2 * Elementh);

                TrackChB.Width = BarColumntW;
                TrackChB.Height = BarCanvasH;
                TrackChB.Location = new Point(BarColumntW + FormW, 2 * Elementh);

                Bar_ChA.Location = new Point(BarColumntW, 2 * Elementh);

                Bar_ChB.Location = new Point(2 * BarColumntW + FormW, 2 * Elementh);

                dBValueCha.Location = new Point(3, PanelH - Elementh + 3);
                dBValueChb.Location = new Point(3 + BarColumntW + FormW, PanelH - Elementh + 3);

                // Passes the full panel width, so the button row stays as wide as the panel, and
                // lets DbButton reapply its lock.
                Channelsbutton.Scale(Width);

                Bar_ChA.Scale(BarCanvasH);
                Bar_ChB.Scale(BarCanvasH);

                // Locked channels keep channel B hidden and channel A across the panel.
                HideOrShow(Channelsbutton.ChannelsLockFlag, Type);
            }

            /// <summary>
            /// Acts only when PanelType equals this panel's Type. Active true hides channel B and
            /// widens the channel A slider to the full width.
            /// </summary>
            public void HideOrShow(bool Active, int PanelType)
            {
                // The type check lets a caller pass one ganging change to every panel, and only
                // the panel of that type reacts.
                if (Type == PanelType)
                {
                    if (Active == false)
                    {
                        Bar_ChB.Show();
                        dBValueChb.Show();
                        TrackChB.Show();

                        int Elementh = 26; // Height of even panel element
                        int BarCanvasH = Height - 3 * Elementh;

                        int FormW = 10; // Width of even panel element
                        // Restores the two-column layout: at width 200, TrackChA goes back to 90
                        // wide and Bar_ChA to x = 90. TrackChA keeps its location at x = 0.
                        int BarColumntW = (Width - 20) / 2;

                        TrackChA.Width = BarColumntW;
                        TrackChA.Height = BarCanvasH;

                        Bar_ChA.Width = FormW;
                        Bar_ChA.Height = BarCanvasH;
                        Bar_ChA.Location = new Point(BarColumntW, 2 * Elementh);
                    }
                    else
                    {
                        Bar_ChB.Hide();
                        dBValueChb.Hide();
                        TrackChB.Hide();

                        int Elementh = 26; // Height of even panel element
                        int BarCanvasH = Height - 3 * Elementh;

                        int FormW = 10; // Width of even panel element
                        // With channel B hidden, channel A takes both columns and the gap. At
                        // width 200, TrackChA is 180 wide and Bar_ChA moves to x = 180, ending at
                        // 190.
                        int BarColumntW = (Width - 20);

                        TrackChA.Width = BarColumntW;
                        TrackChA.Height = BarCanvasH;

                        Bar_ChA.Width = FormW;
                        Bar_ChA.Height = BarCanvasH;
                        Bar_ChA.Location = new Point(BarColumntW, 2 * Elementh);
                    }
                }
            }

            /// <summary>
            /// Same layout as HideOrShow, but the ganged state comes from CurrentAmp instead of the
            /// DbButton's flag. Nothing changes while no amplifier is active, and the DbButton's
            /// own flag is left unchanged.
            /// </summary>
            public void SetPanels()
            {
                if (CurrentAmp.Active)
                {
                    // Stays false for a Type outside 0 to 2, so such a panel always shows both
                    // channels.
                    bool GangChannels = false;

                    if (Type == (int)GangingType.VolumeGanging)
                        GangChannels = CurrentAmp.GangingChannelsVol;

                    if (Type == (int)GangingType.SensGanging)
                        GangChannels = CurrentAmp.GangingChannelsSens;

                    if (Type == (int)GangingType.LimiterGanging)
                        GangChannels = CurrentAmp.GangingChannelsLim;

                    if (GangChannels)
                    {
                        Bar_ChB.Hide();
                        dBValueChb.Hide();
                        TrackChB.Hide();

                        int Elementh = 26; // Height of even panel element
                        int BarCanvasH = Height - 3 * Elementh;

                        int FormW = 10; // Width of even panel element
                        int BarColumntW = (Width - 20);

                        TrackChA.Width = BarColumntW;
                        TrackChA.Height = BarCanvasH;

                        Bar_ChA.Width = FormW;
                        Bar_ChA.Height = BarCanvasH;
                        Bar_ChA.Location = new Point(BarColumntW, 2 * Elementh);
                    }
                    else
                    {
                        Bar_ChB.Show();
                        dBValueChb.Show();
                        TrackChB.Show();

                        int Elementh = 26; // Height of even panel element
                        int BarCanvasH = Height - 3 * Elementh;

                        int FormW = 10; // Width of even panel element
                        int BarColumntW = (Width - 20) / 2;

                        TrackChA.Width = BarColumntW;
                        TrackChA.Height = BarCanvasH;

                        Bar_ChA.Width = FormW;
                        Bar_ChA.Height = BarCanvasH;
                        Bar_ChA.Location = new Point(BarColumntW, 2 * Elementh);

                    }  
                }
            }
        }
    }
}
