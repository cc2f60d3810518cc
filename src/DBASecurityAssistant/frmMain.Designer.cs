namespace DBASecurityAssistant
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblServerName = new System.Windows.Forms.Label();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.lblInstanceName = new System.Windows.Forms.Label();
            this.txtInstanceName = new System.Windows.Forms.TextBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblInstanceInfo = new System.Windows.Forms.Label();
            this.btnSecurityChecks = new System.Windows.Forms.Button();
            this.btnGenerateReport = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.btnReportHistory = new System.Windows.Forms.Button();
            this.btnFullReport = new System.Windows.Forms.Button();
            this.lstReportHistory = new System.Windows.Forms.ListBox();
            this.txtResults = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblServerName
            // 
            this.lblServerName.Location = new System.Drawing.Point(12, 15);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(80, 20);
            this.lblServerName.Text = "Server name:";
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(95, 12);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(150, 20);
            // 
            // lblInstanceName
            // 
            this.lblInstanceName.Location = new System.Drawing.Point(260, 15);
            this.lblInstanceName.Name = "lblInstanceName";
            this.lblInstanceName.Size = new System.Drawing.Size(90, 20);
            this.lblInstanceName.Text = "Instance name:";
            // 
            // txtInstanceName
            // 
            this.txtInstanceName.Location = new System.Drawing.Point(355, 12);
            this.txtInstanceName.Name = "txtInstanceName";
            this.txtInstanceName.Size = new System.Drawing.Size(150, 20);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(520, 10);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(100, 23);
            this.btnConnect.Text = "Connect";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblInstanceInfo
            // 
            this.lblInstanceInfo.Location = new System.Drawing.Point(12, 42);
            this.lblInstanceInfo.Name = "lblInstanceInfo";
            this.lblInstanceInfo.Size = new System.Drawing.Size(776, 20);
            // 
            // btnSecurityChecks
            // 
            this.btnSecurityChecks.Location = new System.Drawing.Point(12, 68);
            this.btnSecurityChecks.Name = "btnSecurityChecks";
            this.btnSecurityChecks.Size = new System.Drawing.Size(120, 23);
            this.btnSecurityChecks.Text = "Security checks";
            this.btnSecurityChecks.Click += new System.EventHandler(this.btnSecurityChecks_Click);
            // 
            // btnGenerateReport
            // 
            this.btnGenerateReport.Location = new System.Drawing.Point(140, 68);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new System.Drawing.Size(120, 23);
            this.btnGenerateReport.Text = "Generate report";
            this.btnGenerateReport.Click += new System.EventHandler(this.btnGenerateReport_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(12, 103);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(40, 20);
            this.lblFrom.Text = "From:";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(55, 100);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(150, 20);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(215, 103);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 20);
            this.lblTo.Text = "To:";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(250, 100);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(150, 20);
            // 
            // btnReportHistory
            // 
            this.btnReportHistory.Location = new System.Drawing.Point(410, 98);
            this.btnReportHistory.Name = "btnReportHistory";
            this.btnReportHistory.Size = new System.Drawing.Size(110, 23);
            this.btnReportHistory.Text = "Report history";
            this.btnReportHistory.Click += new System.EventHandler(this.btnReportHistory_Click);
            // 
            // btnFullReport
            // 
            this.btnFullReport.Location = new System.Drawing.Point(530, 98);
            this.btnFullReport.Name = "btnFullReport";
            this.btnFullReport.Size = new System.Drawing.Size(100, 23);
            this.btnFullReport.Text = "Full report";
            this.btnFullReport.Click += new System.EventHandler(this.btnFullReport_Click);
            // 
            // lstReportHistory
            // 
            this.lstReportHistory.Location = new System.Drawing.Point(12, 130);
            this.lstReportHistory.Name = "lstReportHistory";
            this.lstReportHistory.Size = new System.Drawing.Size(180, 460);
            this.lstReportHistory.SelectedIndexChanged += new System.EventHandler(this.lstReportHistory_SelectedIndexChanged);
            // 
            // txtResults
            // 
            this.txtResults.Multiline = true;
            this.txtResults.ReadOnly = true;
            this.txtResults.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtResults.WordWrap = false;
            this.txtResults.Location = new System.Drawing.Point(200, 130);
            this.txtResults.Name = "txtResults";
            this.txtResults.Size = new System.Drawing.Size(588, 460);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.lblServerName);
            this.Controls.Add(this.txtServerName);
            this.Controls.Add(this.lblInstanceName);
            this.Controls.Add(this.txtInstanceName);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblInstanceInfo);
            this.Controls.Add(this.btnSecurityChecks);
            this.Controls.Add(this.btnGenerateReport);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.btnReportHistory);
            this.Controls.Add(this.btnFullReport);
            this.Controls.Add(this.lstReportHistory);
            this.Controls.Add(this.txtResults);
            this.Name = "frmMain";
            this.Text = "DBA Security Assistant";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblServerName;
        internal System.Windows.Forms.TextBox txtServerName;
        private System.Windows.Forms.Label lblInstanceName;
        internal System.Windows.Forms.TextBox txtInstanceName;
        internal System.Windows.Forms.Button btnConnect;
        internal System.Windows.Forms.Label lblInstanceInfo;
        internal System.Windows.Forms.Button btnSecurityChecks;
        internal System.Windows.Forms.Button btnGenerateReport;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        internal System.Windows.Forms.Button btnReportHistory;
        internal System.Windows.Forms.Button btnFullReport;
        internal System.Windows.Forms.ListBox lstReportHistory;
        internal System.Windows.Forms.TextBox txtResults;
    }
}
