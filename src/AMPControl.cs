/*
 * Sets up the amplifier control window when it opens. The constructor builds the designer
 * controls, and the load handler then styles the two plotter panes, fills one data source with 512
 * random samples and shows it on both panes. After that it calls CreateStartControls, which adds
 * three setting panels to the top layout and collects controls of several custom types from the
 * form into lists. Only after that collection does it create and place ten level bars. The fields
 * hold per-channel flags, the bar references, selected tree nodes and lists of online amplifiers,
 * commands and file data that the rest of the partial class shares.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using GraphLib;

namespace MIBEVO.AmpControl
{
    public partial class AMPControl : Form
    {
        public AMPControl()
        {
            // The designer-built controls, such as the layout tables, plotter panes and text
            // boxes, must exist before the load handler styles them or CreateStartControls adds
            // panels and bars into them.
            InitializeComponent();
        }
        /// <summary>
        /// Flags kept in pairs, one for channel A and one for channel B, for volume, sensitivity
        /// and limiter actions and for the focus state of each channel's panels. Auto-properties
        /// default to false until something sets them.
        /// </summary>
        private bool VolumeSetActionCHA { get; set; }
        private bool VolumeSetActionCHB { get; set; }
        private bool SensitivityActionCHA { get; set; }
        private bool SensitivityActionCHB { get; set; }
        private bool LimiterActionCHA { get; set; }
        private bool LimiterActionCHB { get; set; }
        private bool VolumeCHA_Panel_Focus { get; set; }
        private bool VolumeCHB_Panel_Focus { get; set; }
        private bool LimiterCHA_Panel_Focus { get; set; }
        private bool LimiterCHB_Panel_Focus { get; set; }
        private bool InputCHA_Panel_Focus { get; set; }
        private bool InputCHB_Panel_Focus { get; set; }
        private bool ActionFinished { get; set; }
        private bool IPColoRefresh { get; set; }
        /// <summary>
        /// Level bar references stay null until CreateStartControls creates them, so anything that
        /// reads them before that point gets null.
        /// </summary>
        public dB_Bar ChA_PeakV;
        public dB_Bar ChB_PeakV;
        public dB_Bar ChA_AverageV;
        public dB_Bar ChB_AverageV;
        public dB_Bar ChA_PeakI;
        public dB_Bar ChB_PeakI;
        public dB_Bar PSU_Temp;
        public dB_Bar AMP_Temp;
        public dB_Bar ACIN_Bar;
        public dB_Bar Fan_Bar;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel1;
        private Button button1;
        private BufferedTreeView treeView1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem loadToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem ampControlToolStripMenuItem;
        private TableLayoutPanel tableLayoutPanel5;
        private Panel panel5;
        private Timer ScreenRefreshTimer;
        private TableLayoutPanel tableLayoutPanel6;
        private TableLayoutPanel tableLayoutPanel7;
        private Panel panel6;
        private TableLayoutPanel tableLayoutPanel8;
        private TableLayoutPanel tableLayoutPanel10;
        private TableLayoutPanel tableLayoutPanel9;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label5;
        private Label label6;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel11;
        private Panel panel8;
        private Label label14;
        private Label label13;
        private Label label11;
        private TextBox AmpNameTxt;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel12;
        private TextBox GroupDsc;
        private TextBox AmpDsc;
        private Label label2;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel13;
        private Label label3;
        private Label label4;
        private Label label15;
        private Label label16;
        private Label PSU_Temp_label;
        private Label Amp_temp_Label;
        private Label ACIN_Label;
        private Label FanSpeed_Label;
        private PlotterGraphPaneEx plotterGraphPaneEx1;
        private TableLayoutPanel GrapLayoutCHB;
        private TableLayoutPanel tableLayoutPanel18;
        private PlotterGraphPaneEx plotterGraphPaneEx2;
        private TableLayoutPanel tableLayoutPanel19;
        private TableLayoutPanel GraphLayoutCHA;
        private TableLayoutPanel tableLayoutPanel15;
        private ComboBox comboBox1;
        private ComboBox comboBox2;
        private Label Speaker_Chb_Label;
        private Label label28;
        private Label Out_CurrB_Label;
        private Label Out_AVGB_Label;
        private Label CHB_Out_Label;
        private Panel ChB_StatePanel;
        private TableLayoutPanel tableLayoutPanel16;
        private Label Speaker_Cha_Label;
        private Label label24;
        private Label Out_CurrA_Label;
        private Label Out_AVGA_Label;
        private Label CHA_Out_Label;
        private Panel ChA_StatePanel;
        private Label ChA_State_Label;
        private ToolStripMenuItem amplifierToolStripMenuItem;
        private ToolStripMenuItem groupToolStripMenuItem;
        private SaveFileDialog saveFileDialog1;
        private OpenFileDialog openFileDialog1;
        private ComboBox GroupCmb;
        private Panel panel4;
        private TableLayoutPanel tableLayoutPanel14;
        private PictureBox pictureBox1;
        private Label label32;
        private TextBox GroupTxt;
        private Label label33;
        private TextBox textBox1;
        private Label ChB_State_Label;
        private Timer FocusTimer;
        private Timer GetPacketTimer;
        private Timer DebugTimer;
        private Timer OnlinePingTimer;
        private Button button2;
        private Button button4;
        private Button button5;
        private TableLayoutPanel tableLayoutPanel17;
        private Button ChannelA_btn;
        private Button ChanneB_mute_btn;
        /// <summary>
        /// Online amplifier, task and command lists all start empty rather than null, so code can
        /// enumerate or add to them before any amplifier is found.
        /// </summary>
        public List<AmplifierOnline> AmplifierOnlines = new List<AmplifierOnline>();
        public List<AmplifierOnline> AmplifierOnlinesShadow = new List<AmplifierOnline>();
        public List<Task> OnlineTasks = new List<Task>();
        public List<CommandTask> HTTP_Commands = new List<CommandTask>();
        public DebugBox dB1 = new DebugBox();
        public List<Control> DbTrackList = new List<Control>();
        public List<Control> DbLabelList = new List<Control>();
        public List<Control> DbBarList = new List<Control>();
        public List<Control> DbButtonList = new List<Control>();
        public List<Control> DbSettingList = new List<Control>();
        /// <summary>
        /// The selection nodes start as fresh, detached TreeNode objects, so they are never null
        /// before the user picks an item in the tree.
        /// </summary>
        TreeNode SelectedNode = new TreeNode();
        TreeNode SelectedAmpNode = new TreeNode();
        TreeNode SelectedGroupNode = new TreeNode();
        /// <summary>
        /// src is the shared sample source seeded in Form1_Load. srcB and Lsrc start empty, and the
        /// load handler adds src to Lsrc.
        /// </summary>
        private DataSource src = new DataSource();
        private DataSource srcB = new DataSource();
        private List<DataSource> Lsrc = new List<DataSource>();
        public WorkF WorkFile = new WorkF();
        public List<Amplifier> AmplifierFile = new List<Amplifier>();
        public List<AmpGroup> AmpGroupFile = new List<AmpGroup>();
        private List<CommandTask> UnderExecutes = new List<CommandTask>();
        /// <summary>
        /// Follows the designer pattern: it starts null and is only set if the designer creates
        /// components that need disposal.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Stays null until a tree drag stores a selection in it.
        /// </summary>
        private string DragTreeSelected;
        #region initial form and controls
        private void Form1_Load(object sender, EventArgs e)
        {
            
            // Both panes get the same dark gradient background, grey trace, white text and dim
            // grid, so channel A and channel B look the same.
            plotterGraphPaneEx1.smoothing = SmoothingMode.AntiAlias;
            plotterGraphPaneEx1.BackColor = Color.Transparent;  //It is very important that the BackColor of PlotterGraphPaneEx is transparent 
            plotterGraphPaneEx1.GraphBoxColor = Color.FromArgb(40, 40, 40);
            plotterGraphPaneEx1.BgndColorBot = Color.FromArgb(10, 10, 10);
            plotterGraphPaneEx1.BgndColorTop = Color.FromArgb(30, 30, 30);
            plotterGraphPaneEx1.GraphColor = Color.FromArgb(160, 160, 160);
            plotterGraphPaneEx1.ForeColor = Color.White;
            plotterGraphPaneEx1.LabelColor = Color.White;
            plotterGraphPaneEx1.MajorGridColor = Color.FromArgb(50, 50, 50);
            plotterGraphPaneEx1.MinorGridColor = Color.FromArgb(50, 50, 50);
            plotterGraphPaneEx1.BorderStyle = BorderStyle.FixedSingle;
            plotterGraphPaneEx2.smoothing = SmoothingMode.AntiAlias;
            plotterGraphPaneEx2.BackColor = Color.Transparent;  //It is very important that the BackColor of PlotterGraphPaneEx is transparent 
            plotterGraphPaneEx2.GraphBoxColor = Color.FromArgb(40, 40, 40);
            plotterGraphPaneEx2.BgndColorBot = Color.FromArgb(10, 10, 10);
            plotterGraphPaneEx2.BgndColorTop = Color.FromArgb(30, 30, 30);
            plotterGraphPaneEx2.GraphColor = Color.FromArgb(160, 160, 160);
            plotterGraphPaneEx2.ForeColor = Color.White;
            plotterGraphPaneEx2.LabelColor = Color.White;
            plotterGraphPaneEx2.MajorGridColor = Color.FromArgb(50, 50, 50);
            plotterGraphPaneEx2.MinorGridColor = Color.FromArgb(50, 50, 50);
            plotterGraphPaneEx2.BorderStyle = BorderStyle.FixedSingle;
            

            // Random() is seeded from the clock, so the placeholder trace differs on each run.
            Random rnd = new Random();

            
            // Length is set before the loop because the loop uses it as its bound, writing
            // Samples[0] through Samples[511].
            src.Length = 512;
            for (int i = 0; i < src.Length; i++)
            {
                // x is the sample index, so the trace runs from 0 to 511. Random.Next(0, 200)
                // excludes its upper bound, so each y falls between 0 and 199.
                src.Samples[i].x = i;
                src.Samples[i].y = rnd.Next(0, 200);
            }
            // src is added to Lsrc before its scaling, grid and colour settings are assigned
            // below.
            Lsrc.Add(src);
            // With auto-scaling on both axes, the pane fits the 0 to 511 by 0 to 199 random range
            // instead of using fixed limits.
            src.AutoScaleX = true;
            src.AutoScaleY = true;
            src.grid_distance_y = 50;   //the distance between horizontal grid lines
            src.grid_off_y = 50;        //vertical offset of the grid
            src.GraphColor = Color.FromArgb(160, 160, 160);
            // Both graphs start with the same placeholder instance; FillChart takes it out of
            // the channel B pane and FillChartChB plots srcB, so neither pane shows the other's
            // samples.
            plotterGraphPaneEx1.Sources.Add(src);
            plotterGraphPaneEx2.Sources.Add(src);
            // Called after both panes are styled and given their source, so the setting panels and
            // bars are added to an already prepared form.
            CreateStartControls();
            // White text matches the dark theme used for the plotter panes.
            GroupTxt.ForeColor = Color.White;
            textBox1.ForeColor = Color.White;
        }
        public void CreateStartControls()
        {
            // The three setting panels, for volume, input sensitivity and limiter, go into row 0,
            // columns 0, 1 and 2 of tableLayoutPanel5. The ganging type enum is cast to int for
            // the constructor. Each panel is docked to fill its cell before Scale() is called on
            // it.
            DbSettingPanel s1 = new DbSettingPanel("Volume", 0, 0, 192, 50,(int)GangingType.VolumeGanging);
            tableLayoutPanel5.Controls.Add(s1, 0, 0);
            s1.Dock = DockStyle.Fill;
            s1.Scale();
            DbSettingPanel s2 = new DbSettingPanel("Input Sensitivity", 0, 0, 192, 50,(int)GangingType.SensGanging);
            tableLayoutPanel5.Controls.Add(s2, 1, 0);
            s2.Dock = DockStyle.Fill;
            s2.Scale();
            DbSettingPanel s3 = new DbSettingPanel("Limiter", 1,0,200,150,(int)GangingType.LimiterGanging);
            tableLayoutPanel5.Controls.Add(s3, 2, 0);
            s3.Dock = DockStyle.Fill;
            s3.Scale();
            // These collection calls run after the three setting panels are added but before any
            // of the bars below are created. The lists therefore reflect the form as it stands at
            // this point, and each assignment replaces the empty list the field started with.
            DbTrackList = GetAllControlWithType(this, typeof(dBTrackBar)).ToList();
            DbLabelList = GetAllControlWithType(this, typeof(CustomLabel)).ToList();
            DbBarList = GetAllControlWithType(this, typeof(dB_Bar)).ToList();
            DbButtonList = GetAllControlWithType(this, typeof(DbButton)).ToList();
            DbSettingList = GetAllControlWithType(this, typeof(DbSettingPanel)).ToList();
            // Channel A bars fill columns 0, 1 and 2 of tableLayoutPanel9 as peak voltage, average
            // voltage and peak current. The two voltage bars run from 0 to 200 and the current bar
            // from 0 to 100.
            ChA_PeakV = new dB_Bar(Color.Yellow, 10, 10);
            tableLayoutPanel9.Controls.Add(ChA_PeakV, 0, 0);
            ChA_PeakV.Dock = DockStyle.Fill;
            ChA_PeakV.Maximum = 200;
            ChA_PeakV.Minimum = 0;
            ChA_AverageV = new dB_Bar(Color.Yellow, 10, 10);
            tableLayoutPanel9.Controls.Add(ChA_AverageV, 1, 0);
            ChA_AverageV.Dock = DockStyle.Fill;
            ChA_AverageV.Maximum = 200;
            ChA_AverageV.Minimum = 0;
            ChA_PeakI = new dB_Bar(Color.Yellow, 10, 10);
            tableLayoutPanel9.Controls.Add(ChA_PeakI, 2, 0);
            ChA_PeakI.Dock = DockStyle.Fill;
            ChA_PeakI.Maximum = 100;
            ChA_PeakI.Minimum = 0;
            // Channel B uses tableLayoutPanel10 in reverse order: peak voltage in column 3,
            // average voltage in column 2 and peak current in column 1. This mirrors channel A,
            // and the ranges match channel A's.
            ChB_PeakV = new dB_Bar(Color.Yellow, 10, 10);
            tableLayoutPanel10.Controls.Add(ChB_PeakV, 3, 0);
            ChB_PeakV.Dock = DockStyle.Fill;
            ChB_PeakV.Maximum = 200;
            ChB_PeakV.Minimum = 0;
            ChB_AverageV = new dB_Bar(Color.Yellow, 10, 10);  
            tableLayoutPanel10.Controls.Add(ChB_AverageV, 2, 0);
            ChB_AverageV.Dock = DockStyle.Fill;
            ChB_AverageV.Maximum = 200;
            ChB_AverageV.Minimum = 0;
            ChB_PeakI = new dB_Bar(Color.Yellow, 10, 10);
            tableLayoutPanel10.Controls.Add(ChB_PeakI, 1, 0);
            ChB_PeakI.Dock = DockStyle.Fill;
            ChB_PeakI.Maximum = 100;
            ChB_PeakI.Minimum = 0;



            // The four status bars go down column 1 of tableLayoutPanel13, in rows 0 to 3, and are
            // drawn horizontally. PSU_Temp, unlike the other three, has no starting Value set
            // here.
            PSU_Temp = new dB_Bar(Color.Yellow, 10, 10);      //PSU_Temp
            tableLayoutPanel13.Controls.Add(PSU_Temp, 1, 0);
            PSU_Temp.Dock = DockStyle.Fill;
            PSU_Temp.ProgressDirection=ProgressBarEx.ProgressBarEx.ProgressDir.Horizontal;
            PSU_Temp.Maximum = 90;
            PSU_Temp.Minimum = 0;

            // The amplifier temperature range matches the PSU range, 0 to 90, and the bar starts
            // empty at 0.
            AMP_Temp = new dB_Bar(Color.Yellow, 10, 10);     //AmplifierTemp
            tableLayoutPanel13.Controls.Add(AMP_Temp, 1, 1);
            AMP_Temp.Dock = DockStyle.Fill;
            AMP_Temp.ProgressDirection = ProgressBarEx.ProgressBarEx.ProgressDir.Horizontal; 
            AMP_Temp.Maximum = 90;
            AMP_Temp.Minimum = 0;
            AMP_Temp.Value = 0;
            // The AC input bar runs from 0 to 280, a wider range than the other status bars.
            ACIN_Bar = new dB_Bar(Color.Yellow, 10, 10);     //ACIN_Bar
            tableLayoutPanel13.Controls.Add(ACIN_Bar, 1, 2);
            ACIN_Bar.Dock = DockStyle.Fill;
            ACIN_Bar.ProgressDirection = ProgressBarEx.ProgressBarEx.ProgressDir.Horizontal; 
            ACIN_Bar.Maximum = 280;
            ACIN_Bar.Minimum = 0;
            ACIN_Bar.Value = 0;
            // The fan bar runs from 0 to 100 and starts empty at 0.
            Fan_Bar = new dB_Bar(Color.Yellow, 10, 10);     //Fan_Bar
            tableLayoutPanel13.Controls.Add(Fan_Bar, 1, 3);
            Fan_Bar.Dock = DockStyle.Fill;
            Fan_Bar.ProgressDirection = ProgressBarEx.ProgressBarEx.ProgressDir.Horizontal; 
            Fan_Bar.Maximum = 100;
            Fan_Bar.Minimum = 0;
            Fan_Bar.Value = 0;

            // This runs last, after every bar has been created and placed.
            CurrentAmp.Active = false;
            
        }
        #endregion

       
    }
}
