namespace MIBEVO.AmpControl
{
    partial class AddNewDevice
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.IpTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.NameTxt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ModelCmb = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.DescTxt = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.GroupCmb = new System.Windows.Forms.ComboBox();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "IP Address";
            // 
            // IpTxt
            // 
            this.IpTxt.Location = new System.Drawing.Point(100, 12);
            this.IpTxt.Name = "IpTxt";
            this.IpTxt.Size = new System.Drawing.Size(220, 20);
            this.IpTxt.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name";
            // 
            // NameTxt
            // 
            this.NameTxt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.NameTxt.MaxLength = 5;
            this.NameTxt.Location = new System.Drawing.Point(100, 42);
            this.NameTxt.Name = "NameTxt";
            this.NameTxt.Size = new System.Drawing.Size(220, 20);
            this.NameTxt.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Model";
            // 
            // ModelCmb
            // 
            this.ModelCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModelCmb.Location = new System.Drawing.Point(100, 72);
            this.ModelCmb.Name = "ModelCmb";
            this.ModelCmb.Size = new System.Drawing.Size(220, 20);
            this.ModelCmb.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Description";
            // 
            // DescTxt
            // 
            this.DescTxt.Location = new System.Drawing.Point(100, 102);
            this.DescTxt.Name = "DescTxt";
            this.DescTxt.Size = new System.Drawing.Size(220, 20);
            this.DescTxt.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Group";
            // 
            // GroupCmb
            // 
            this.GroupCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroupCmb.Location = new System.Drawing.Point(100, 132);
            this.GroupCmb.Name = "GroupCmb";
            this.GroupCmb.Size = new System.Drawing.Size(220, 20);
            this.GroupCmb.TabIndex = 9;
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(164, 166);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(75, 25);
            this.OkBtn.TabIndex = 10;
            this.OkBtn.Text = "OK";
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(245, 166);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(75, 25);
            this.CancelBtn.TabIndex = 11;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // AddNewDevice
            // 
            this.AcceptButton = this.OkBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 202);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.IpTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.NameTxt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ModelCmb);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.DescTxt);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.GroupCmb);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CancelBtn);
            this.Name = "AddNewDevice";
            this.Text = "New Amplifier";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox IpTxt;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox NameTxt;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox ModelCmb;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox DescTxt;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox GroupCmb;
        public System.Windows.Forms.Button OkBtn;
        public System.Windows.Forms.Button CancelBtn;
    }
}
