namespace MIBEVO.AmpControl
{
    partial class AmpSearch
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
            this.FirstIpTxt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LastIpTxt = new System.Windows.Forms.TextBox();
            this.SearchBtn = new System.Windows.Forms.Button();
            this.ResultList = new System.Windows.Forms.ListView();
            this.IpColumn = new System.Windows.Forms.ColumnHeader();
            this.ModelColumn = new System.Windows.Forms.ColumnHeader();
            this.AttachedColumn = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "From";
            // 
            // FirstIpTxt
            // 
            this.FirstIpTxt.Location = new System.Drawing.Point(55, 12);
            this.FirstIpTxt.Name = "FirstIpTxt";
            this.FirstIpTxt.Size = new System.Drawing.Size(120, 20);
            this.FirstIpTxt.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(185, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "To";
            // 
            // LastIpTxt
            // 
            this.LastIpTxt.Location = new System.Drawing.Point(212, 12);
            this.LastIpTxt.Name = "LastIpTxt";
            this.LastIpTxt.Size = new System.Drawing.Size(120, 20);
            this.LastIpTxt.TabIndex = 3;
            // 
            // SearchBtn
            // 
            this.SearchBtn.Location = new System.Drawing.Point(345, 10);
            this.SearchBtn.Name = "SearchBtn";
            this.SearchBtn.Size = new System.Drawing.Size(75, 25);
            this.SearchBtn.TabIndex = 4;
            this.SearchBtn.Text = "Search";
            this.SearchBtn.Click += new System.EventHandler(this.SearchBtn_Click);
            // 
            // ResultList
            // 
            this.ResultList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.IpColumn,
            this.ModelColumn,
            this.AttachedColumn});
            this.ResultList.FullRowSelect = true;
            this.ResultList.Location = new System.Drawing.Point(12, 45);
            this.ResultList.Name = "ResultList";
            this.ResultList.Size = new System.Drawing.Size(408, 250);
            this.ResultList.TabIndex = 5;
            this.ResultList.View = System.Windows.Forms.View.Details;
            // 
            // IpColumn
            // 
            this.IpColumn.Text = "IP Address";
            this.IpColumn.Width = 150;
            // 
            // ModelColumn
            // 
            this.ModelColumn.Text = "Model";
            this.ModelColumn.Width = 150;
            // 
            // AttachedColumn
            // 
            this.AttachedColumn.Text = "Attached";
            this.AttachedColumn.Width = 80;
            // 
            // AmpSearch
            // 
            this.AcceptButton = this.SearchBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 307);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.FirstIpTxt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.LastIpTxt);
            this.Controls.Add(this.SearchBtn);
            this.Controls.Add(this.ResultList);
            this.Name = "AmpSearch";
            this.Text = "Search Amplifiers";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox FirstIpTxt;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox LastIpTxt;
        public System.Windows.Forms.Button SearchBtn;
        public System.Windows.Forms.ListView ResultList;
        public System.Windows.Forms.ColumnHeader IpColumn;
        public System.Windows.Forms.ColumnHeader ModelColumn;
        public System.Windows.Forms.ColumnHeader AttachedColumn;
    }
}
