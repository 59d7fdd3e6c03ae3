namespace MIBEVO.AmpControl
{
    partial class AMPControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.amplifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ampControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.treeView1 = new AMPControl.BufferedTreeView();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label32 = new System.Windows.Forms.Label();
            this.GroupTxt = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.AmpNameTxt = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.GroupCmb = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.AmpDsc = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.GroupDsc = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label24 = new System.Windows.Forms.Label();
            this.ChA_StatePanel = new System.Windows.Forms.Panel();
            this.ChA_State_Label = new System.Windows.Forms.Label();
            this.CHA_Out_Label = new System.Windows.Forms.Label();
            this.Out_AVGA_Label = new System.Windows.Forms.Label();
            this.Out_CurrA_Label = new System.Windows.Forms.Label();
            this.Speaker_Cha_Label = new System.Windows.Forms.Label();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label28 = new System.Windows.Forms.Label();
            this.ChB_StatePanel = new System.Windows.Forms.Panel();
            this.ChB_State_Label = new System.Windows.Forms.Label();
            this.CHB_Out_Label = new System.Windows.Forms.Label();
            this.Out_AVGB_Label = new System.Windows.Forms.Label();
            this.Out_CurrB_Label = new System.Windows.Forms.Label();
            this.Speaker_Chb_Label = new System.Windows.Forms.Label();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.ChannelA_btn = new System.Windows.Forms.Button();
            this.ChanneB_mute_btn = new System.Windows.Forms.Button();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.PSU_Temp_label = new System.Windows.Forms.Label();
            this.Amp_temp_Label = new System.Windows.Forms.Label();
            this.ACIN_Label = new System.Windows.Forms.Label();
            this.FanSpeed_Label = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.GraphLayoutCHA = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.plotterGraphPaneEx1 = new GraphLib.PlotterGraphPaneEx();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.GrapLayoutCHB = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.plotterGraphPaneEx2 = new GraphLib.PlotterGraphPaneEx();
            this.ScreenRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.FocusTimer = new System.Windows.Forms.Timer(this.components);
            this.GetPacketTimer = new System.Windows.Forms.Timer(this.components);
            this.OnlinePingTimer = new System.Windows.Forms.Timer(this.components);
            this.DebugTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.ChA_StatePanel.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.ChB_StatePanel.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.GraphLayoutCHA.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.GrapLayoutCHB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.TabIndex = 0;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Text = "File";
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.amplifierToolStripMenuItem,
            this.groupToolStripMenuItem});
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            // 
            // amplifierToolStripMenuItem
            // 
            this.amplifierToolStripMenuItem.Text = "Amplifier";
            this.amplifierToolStripMenuItem.Click += new System.EventHandler(this.amplifierToolStripMenuItem_Click);
            this.amplifierToolStripMenuItem.Name = "amplifierToolStripMenuItem";
            // 
            // groupToolStripMenuItem
            // 
            this.groupToolStripMenuItem.Text = "Group";
            this.groupToolStripMenuItem.Click += new System.EventHandler(this.groupToolStripMenuItem_Click);
            this.groupToolStripMenuItem.Name = "groupToolStripMenuItem";
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Text = "Load";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ampControlToolStripMenuItem});
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            // 
            // ampControlToolStripMenuItem
            // 
            this.ampControlToolStripMenuItem.Text = "AmpControl";
            this.ampControlToolStripMenuItem.Name = "ampControlToolStripMenuItem";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.treeView1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panel4, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Text = "Search";
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Location = new System.Drawing.Point(2, 6);
            this.button1.Size = new System.Drawing.Size(76, 28);
            this.button1.Name = "button1";
            this.button1.TabIndex = 4;
            // 
            // button4
            // 
            this.button4.Text = "Debug";
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button4.ForeColor = System.Drawing.Color.White;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.Location = new System.Drawing.Point(80, 6);
            this.button4.Size = new System.Drawing.Size(76, 28);
            this.button4.Name = "button4";
            this.button4.TabIndex = 5;
            // 
            // button5
            // 
            this.button5.Text = "Mute All";
            this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button5.ForeColor = System.Drawing.Color.White;
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.Location = new System.Drawing.Point(158, 6);
            this.button5.Size = new System.Drawing.Size(76, 28);
            this.button5.Name = "button5";
            this.button5.TabIndex = 6;
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.treeView1.ForeColor = System.Drawing.Color.White;
            this.treeView1.HideSelection = false;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView1_KeyDown);
            this.treeView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.treeView1_KeyPress);
            this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
            this.treeView1.Name = "treeView1";
            this.treeView1.TabIndex = 7;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tableLayoutPanel14);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Name = "panel4";
            this.panel4.TabIndex = 8;
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.Controls.Add(this.pictureBox1, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.button2, 1, 0);
            this.tableLayoutPanel14.Controls.Add(this.label32, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.GroupTxt, 1, 1);
            this.tableLayoutPanel14.Controls.Add(this.label33, 0, 2);
            this.tableLayoutPanel14.Controls.Add(this.textBox1, 1, 2);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.ColumnCount = 2;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.RowCount = 3;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.TabIndex = 9;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Image = global::MIBEVO.AmpControl.Properties.Resources.AmpGroup;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabIndex = 10;
            // 
            // button2
            // 
            this.button2.Text = "Mute Group";
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.button2.ForeColor = System.Drawing.Color.White;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.button2.Name = "button2";
            this.button2.TabIndex = 11;
            // 
            // label32
            // 
            this.label32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label32.Text = "Group";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label32.Name = "label32";
            this.label32.TabIndex = 12;
            // 
            // GroupTxt
            // 
            this.GroupTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.GroupTxt.ForeColor = System.Drawing.Color.White;
            this.GroupTxt.Name = "GroupTxt";
            this.GroupTxt.TabIndex = 13;
            // 
            // label33
            // 
            this.label33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label33.Text = "Description";
            this.label33.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label33.Name = "label33";
            this.label33.TabIndex = 14;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.textBox1.ForeColor = System.Drawing.Color.White;
            this.textBox1.Multiline = true;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox1.Name = "textBox1";
            this.textBox1.TabIndex = 15;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Controls.Add(this.panel8, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel16, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel15, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel17, 2, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel13, 3, 2);
            this.tableLayoutPanel3.Controls.Add(this.panel6, 0, 3);
            this.tableLayoutPanel3.SetColumnSpan(this.panel8, 4);
            this.tableLayoutPanel3.SetColumnSpan(this.tableLayoutPanel4, 4);
            this.tableLayoutPanel3.SetColumnSpan(this.panel6, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.TabIndex = 16;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.tableLayoutPanel12);
            this.panel8.Controls.Add(this.tableLayoutPanel11);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Name = "panel8";
            this.panel8.TabIndex = 17;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.label11, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.AmpNameTxt, 1, 1);
            this.tableLayoutPanel11.Controls.Add(this.label12, 0, 2);
            this.tableLayoutPanel11.Controls.Add(this.GroupCmb, 1, 2);
            this.tableLayoutPanel11.SetColumnSpan(this.label1, 2);
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.RowCount = 3;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Left;
            this.tableLayoutPanel11.Width = 380;
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Text = "Amplifier";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Font = new System.Drawing.Font("Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Name = "label1";
            this.label1.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Text = "Name";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label11.Name = "label11";
            this.label11.TabIndex = 20;
            // 
            // AmpNameTxt
            // 
            this.AmpNameTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AmpNameTxt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.AmpNameTxt.ForeColor = System.Drawing.Color.White;
            this.AmpNameTxt.TextChanged += new System.EventHandler(this.AmpNameTxt_TextChanged);
            this.AmpNameTxt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AmpNameTxt_KeyPress);
            this.AmpNameTxt.Name = "AmpNameTxt";
            this.AmpNameTxt.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label12.Text = "Group";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label12.Name = "label12";
            this.label12.TabIndex = 22;
            // 
            // GroupCmb
            // 
            this.GroupCmb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupCmb.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.GroupCmb.ForeColor = System.Drawing.Color.White;
            this.GroupCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupCmb.SelectedIndexChanged += new System.EventHandler(this.GroupCmb_SelectedIndexChanged);
            this.GroupCmb.Name = "GroupCmb";
            this.GroupCmb.TabIndex = 23;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.AmpDsc, 1, 1);
            this.tableLayoutPanel12.Controls.Add(this.label14, 0, 2);
            this.tableLayoutPanel12.Controls.Add(this.GroupDsc, 1, 2);
            this.tableLayoutPanel12.SetColumnSpan(this.label2, 2);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.RowCount = 3;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.TabIndex = 24;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Text = "Descriptions";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Font = new System.Drawing.Font("Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Name = "label2";
            this.label2.TabIndex = 25;
            // 
            // label13
            // 
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Text = "Amplifier";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label13.Name = "label13";
            this.label13.TabIndex = 26;
            // 
            // AmpDsc
            // 
            this.AmpDsc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AmpDsc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.AmpDsc.ForeColor = System.Drawing.Color.White;
            this.AmpDsc.TextChanged += new System.EventHandler(this.AmpDsc_TextChanged);
            this.AmpDsc.Name = "AmpDsc";
            this.AmpDsc.TabIndex = 27;
            // 
            // label14
            // 
            this.label14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label14.Text = "Group";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label14.Name = "label14";
            this.label14.TabIndex = 28;
            // 
            // GroupDsc
            // 
            this.GroupDsc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroupDsc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.GroupDsc.ForeColor = System.Drawing.Color.White;
            this.GroupDsc.Name = "GroupDsc";
            this.GroupDsc.TabIndex = 29;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.Controls.Add(this.panel5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.TabIndex = 30;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tableLayoutPanel5);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Name = "panel5";
            this.panel5.TabIndex = 31;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.TabIndex = 32;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel8, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.TabIndex = 33;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.label6, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.label7, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel9, 0, 1);
            this.tableLayoutPanel7.SetColumnSpan(this.tableLayoutPanel9, 3);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.ColumnCount = 3;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Text = "Peak V";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label5.Name = "label5";
            this.label5.TabIndex = 35;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Text = "Avg V";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Name = "label6";
            this.label6.TabIndex = 36;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Text = "Current";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label7.Name = "label7";
            this.label7.TabIndex = 37;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.ColumnCount = 3;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.TabIndex = 38;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.Controls.Add(this.label8, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.label9, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.label10, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel10, 0, 1);
            this.tableLayoutPanel8.SetColumnSpan(this.tableLayoutPanel10, 4);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.ColumnCount = 4;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.TabIndex = 39;
            // 
            // label8
            // 
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Text = "Current";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label8.Name = "label8";
            this.label8.TabIndex = 40;
            // 
            // label9
            // 
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Text = "Avg V";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label9.Name = "label9";
            this.label9.TabIndex = 41;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Text = "Peak V";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label10.Name = "label10";
            this.label10.TabIndex = 42;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.ColumnCount = 4;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.TabIndex = 43;
            // 
            // tableLayoutPanel16
            // 
            this.tableLayoutPanel16.Controls.Add(this.label24, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.ChA_StatePanel, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.CHA_Out_Label, 0, 2);
            this.tableLayoutPanel16.Controls.Add(this.Out_AVGA_Label, 0, 3);
            this.tableLayoutPanel16.Controls.Add(this.Out_CurrA_Label, 0, 4);
            this.tableLayoutPanel16.Controls.Add(this.Speaker_Cha_Label, 0, 5);
            this.tableLayoutPanel16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel16.ColumnCount = 1;
            this.tableLayoutPanel16.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel16.RowCount = 6;
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel16.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            this.tableLayoutPanel16.TabIndex = 44;
            // 
            // label24
            // 
            this.label24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label24.Text = "Channel A";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label24.Font = new System.Drawing.Font("Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label24.Name = "label24";
            this.label24.TabIndex = 45;
            // 
            // ChA_StatePanel
            // 
            this.ChA_StatePanel.Controls.Add(this.ChA_State_Label);
            this.ChA_StatePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChA_StatePanel.BackColor = System.Drawing.Color.Red;
            this.ChA_StatePanel.Paint += new System.Windows.Forms.PaintEventHandler(this.ChA_StatePanel_Paint);
            this.ChA_StatePanel.Name = "ChA_StatePanel";
            this.ChA_StatePanel.TabIndex = 46;
            // 
            // ChA_State_Label
            // 
            this.ChA_State_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChA_State_Label.Text = "Fault";
            this.ChA_State_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChA_State_Label.Name = "ChA_State_Label";
            this.ChA_State_Label.TabIndex = 47;
            // 
            // CHA_Out_Label
            // 
            this.CHA_Out_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CHA_Out_Label.Text = "Output Peak Voltage: 0 V";
            this.CHA_Out_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CHA_Out_Label.Name = "CHA_Out_Label";
            this.CHA_Out_Label.TabIndex = 48;
            // 
            // Out_AVGA_Label
            // 
            this.Out_AVGA_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Out_AVGA_Label.Text = "Output Average Voltage: 0 V";
            this.Out_AVGA_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Out_AVGA_Label.Name = "Out_AVGA_Label";
            this.Out_AVGA_Label.TabIndex = 49;
            // 
            // Out_CurrA_Label
            // 
            this.Out_CurrA_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Out_CurrA_Label.Text = "Output Current: 0 A";
            this.Out_CurrA_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Out_CurrA_Label.Name = "Out_CurrA_Label";
            this.Out_CurrA_Label.TabIndex = 50;
            // 
            // Speaker_Cha_Label
            // 
            this.Speaker_Cha_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Speaker_Cha_Label.Text = "Speaker Impedance:";
            this.Speaker_Cha_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Speaker_Cha_Label.Name = "Speaker_Cha_Label";
            this.Speaker_Cha_Label.TabIndex = 51;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.Controls.Add(this.label28, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.ChB_StatePanel, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.CHB_Out_Label, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.Out_AVGB_Label, 0, 3);
            this.tableLayoutPanel15.Controls.Add(this.Out_CurrB_Label, 0, 4);
            this.tableLayoutPanel15.Controls.Add(this.Speaker_Chb_Label, 0, 5);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.RowCount = 6;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66F));
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.TabIndex = 52;
            // 
            // label28
            // 
            this.label28.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label28.Text = "Channel B";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label28.Font = new System.Drawing.Font("Serif", 10F, System.Drawing.FontStyle.Bold);
            this.label28.Name = "label28";
            this.label28.TabIndex = 53;
            // 
            // ChB_StatePanel
            // 
            this.ChB_StatePanel.Controls.Add(this.ChB_State_Label);
            this.ChB_StatePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChB_StatePanel.BackColor = System.Drawing.Color.Red;
            this.ChB_StatePanel.Name = "ChB_StatePanel";
            this.ChB_StatePanel.TabIndex = 54;
            // 
            // ChB_State_Label
            // 
            this.ChB_State_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChB_State_Label.Text = "Fault";
            this.ChB_State_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ChB_State_Label.Name = "ChB_State_Label";
            this.ChB_State_Label.TabIndex = 55;
            // 
            // CHB_Out_Label
            // 
            this.CHB_Out_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CHB_Out_Label.Text = "Output Peak Voltage: 0 V";
            this.CHB_Out_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CHB_Out_Label.Name = "CHB_Out_Label";
            this.CHB_Out_Label.TabIndex = 56;
            // 
            // Out_AVGB_Label
            // 
            this.Out_AVGB_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Out_AVGB_Label.Text = "Output Average Voltage: 0 V";
            this.Out_AVGB_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Out_AVGB_Label.Name = "Out_AVGB_Label";
            this.Out_AVGB_Label.TabIndex = 57;
            // 
            // Out_CurrB_Label
            // 
            this.Out_CurrB_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Out_CurrB_Label.Text = "Output Current: 0 A";
            this.Out_CurrB_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Out_CurrB_Label.Name = "Out_CurrB_Label";
            this.Out_CurrB_Label.TabIndex = 58;
            // 
            // Speaker_Chb_Label
            // 
            this.Speaker_Chb_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Speaker_Chb_Label.Text = "Speaker Impedance:";
            this.Speaker_Chb_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Speaker_Chb_Label.Name = "Speaker_Chb_Label";
            this.Speaker_Chb_Label.TabIndex = 59;
            // 
            // tableLayoutPanel17
            // 
            this.tableLayoutPanel17.Controls.Add(this.ChannelA_btn, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.ChanneB_mute_btn, 0, 1);
            this.tableLayoutPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel17.ColumnCount = 1;
            this.tableLayoutPanel17.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel17.RowCount = 2;
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            this.tableLayoutPanel17.TabIndex = 60;
            // 
            // ChannelA_btn
            // 
            this.ChannelA_btn.Text = "Mute CH A";
            this.ChannelA_btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ChannelA_btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ChannelA_btn.ForeColor = System.Drawing.Color.White;
            this.ChannelA_btn.UseVisualStyleBackColor = false;
            this.ChannelA_btn.Click += new System.EventHandler(this.ChannelA_btn_Click);
            this.ChannelA_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChannelA_btn.Name = "ChannelA_btn";
            this.ChannelA_btn.TabIndex = 61;
            // 
            // ChanneB_mute_btn
            // 
            this.ChanneB_mute_btn.Text = "Mute CH B";
            this.ChanneB_mute_btn.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ChanneB_mute_btn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ChanneB_mute_btn.ForeColor = System.Drawing.Color.White;
            this.ChanneB_mute_btn.UseVisualStyleBackColor = false;
            this.ChanneB_mute_btn.Click += new System.EventHandler(this.ChanneB_mute_btn_Click);
            this.ChanneB_mute_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChanneB_mute_btn.Name = "ChanneB_mute_btn";
            this.ChanneB_mute_btn.TabIndex = 62;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.label16, 0, 3);
            this.tableLayoutPanel13.Controls.Add(this.PSU_Temp_label, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.Amp_temp_Label, 2, 1);
            this.tableLayoutPanel13.Controls.Add(this.ACIN_Label, 2, 2);
            this.tableLayoutPanel13.Controls.Add(this.FanSpeed_Label, 2, 3);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.ColumnCount = 3;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel13.RowCount = 4;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.TabIndex = 63;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Text = "PSU Temp";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Name = "label3";
            this.label3.TabIndex = 64;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Text = "Amp Temp";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label4.Name = "label4";
            this.label4.TabIndex = 65;
            // 
            // label15
            // 
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Text = "AC In";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label15.Name = "label15";
            this.label15.TabIndex = 66;
            // 
            // label16
            // 
            this.label16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label16.Text = "Fan";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label16.Name = "label16";
            this.label16.TabIndex = 67;
            // 
            // PSU_Temp_label
            // 
            this.PSU_Temp_label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PSU_Temp_label.Text = "0 C";
            this.PSU_Temp_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PSU_Temp_label.Name = "PSU_Temp_label";
            this.PSU_Temp_label.TabIndex = 68;
            // 
            // Amp_temp_Label
            // 
            this.Amp_temp_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Amp_temp_Label.Text = "0 C";
            this.Amp_temp_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Amp_temp_Label.Name = "Amp_temp_Label";
            this.Amp_temp_Label.TabIndex = 69;
            // 
            // ACIN_Label
            // 
            this.ACIN_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ACIN_Label.Text = "0 V";
            this.ACIN_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ACIN_Label.Name = "ACIN_Label";
            this.ACIN_Label.TabIndex = 70;
            // 
            // FanSpeed_Label
            // 
            this.FanSpeed_Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FanSpeed_Label.Text = "0 %";
            this.FanSpeed_Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FanSpeed_Label.Name = "FanSpeed_Label";
            this.FanSpeed_Label.TabIndex = 71;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tableLayoutPanel19);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Name = "panel6";
            this.panel6.TabIndex = 72;
            // 
            // tableLayoutPanel19
            // 
            this.tableLayoutPanel19.Controls.Add(this.GraphLayoutCHA, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.tableLayoutPanel18, 1, 0);
            this.tableLayoutPanel19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel19.ColumnCount = 2;
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel19.RowCount = 1;
            this.tableLayoutPanel19.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            this.tableLayoutPanel19.TabIndex = 73;
            // 
            // GraphLayoutCHA
            // 
            this.GraphLayoutCHA.Controls.Add(this.comboBox1, 0, 0);
            this.GraphLayoutCHA.Controls.Add(this.plotterGraphPaneEx1, 0, 1);
            this.GraphLayoutCHA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GraphLayoutCHA.ColumnCount = 1;
            this.GraphLayoutCHA.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.GraphLayoutCHA.RowCount = 2;
            this.GraphLayoutCHA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.GraphLayoutCHA.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.GraphLayoutCHA.Name = "GraphLayoutCHA";
            this.GraphLayoutCHA.TabIndex = 74;
            // 
            // comboBox1
            // 
            this.comboBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.comboBox1.ForeColor = System.Drawing.Color.White;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "Current",
            "Peak Voltage",
            "PSU Temperature",
            "Amp Temperature"});
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.TabIndex = 75;
            // 
            // plotterGraphPaneEx1
            // 
            this.plotterGraphPaneEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotterGraphPaneEx1.Name = "plotterGraphPaneEx1";
            this.plotterGraphPaneEx1.TabIndex = 76;
            // 
            // tableLayoutPanel18
            // 
            this.tableLayoutPanel18.Controls.Add(this.GrapLayoutCHB, 0, 0);
            this.tableLayoutPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel18.ColumnCount = 1;
            this.tableLayoutPanel18.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.RowCount = 1;
            this.tableLayoutPanel18.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            this.tableLayoutPanel18.TabIndex = 77;
            // 
            // GrapLayoutCHB
            // 
            this.GrapLayoutCHB.Controls.Add(this.comboBox2, 0, 0);
            this.GrapLayoutCHB.Controls.Add(this.plotterGraphPaneEx2, 0, 1);
            this.GrapLayoutCHB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrapLayoutCHB.ColumnCount = 1;
            this.GrapLayoutCHB.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.GrapLayoutCHB.RowCount = 2;
            this.GrapLayoutCHB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.GrapLayoutCHB.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.GrapLayoutCHB.Name = "GrapLayoutCHB";
            this.GrapLayoutCHB.TabIndex = 78;
            // 
            // comboBox2
            // 
            this.comboBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.comboBox2.ForeColor = System.Drawing.Color.White;
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Items.AddRange(new object[] {
            "Current",
            "Peak Voltage",
            "PSU Temperature",
            "Amp Temperature"});
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.TabIndex = 79;
            // 
            // plotterGraphPaneEx2
            // 
            this.plotterGraphPaneEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotterGraphPaneEx2.Name = "plotterGraphPaneEx2";
            this.plotterGraphPaneEx2.TabIndex = 80;
            // 
            // ScreenRefreshTimer
            // 
            this.ScreenRefreshTimer.Enabled = true;
            this.ScreenRefreshTimer.Interval = 100;
            this.ScreenRefreshTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FocusTimer
            // 
            this.FocusTimer.Enabled = true;
            this.FocusTimer.Interval = 200;
            this.FocusTimer.Tick += new System.EventHandler(this.FocusTimer_Tick);
            // 
            // GetPacketTimer
            // 
            this.GetPacketTimer.Enabled = true;
            this.GetPacketTimer.Interval = 500;
            this.GetPacketTimer.Tick += new System.EventHandler(this.GetPacketTimer_Tick);
            // 
            // OnlinePingTimer
            // 
            this.OnlinePingTimer.Enabled = true;
            this.OnlinePingTimer.Interval = 1000;
            this.OnlinePingTimer.Tick += new System.EventHandler(this.OnlinePingTimer_Tick);
            // 
            // DebugTimer
            // 
            this.DebugTimer.Interval = 500;
            this.DebugTimer.Tick += new System.EventHandler(this.DebugTimer_Tick);
            // 
            // AMPControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.ForeColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1280, 860);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "AMPControl";
            this.Text = "AMP Control";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.AMPControl_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel16.ResumeLayout(false);
            this.ChA_StatePanel.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            this.ChB_StatePanel.ResumeLayout(false);
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel13.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.GraphLayoutCHA.ResumeLayout(false);
            this.tableLayoutPanel18.ResumeLayout(false);
            this.GrapLayoutCHB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
