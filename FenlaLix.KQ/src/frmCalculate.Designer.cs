using System;
using System.Configuration;

namespace FenlaLix.KQ
{
    public partial class frmCalculate
    {
        private System.Windows.Forms.TextBox txtFEmpId;
        private System.Windows.Forms.DateTimePicker dtpDate0;
        private System.Windows.Forms.DateTimePicker dtpDate1;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.TextBox txtResult;

        public frmCalculate()
        {
            InitializeComponent();
            iTime = Convert.ToInt32(ConfigurationManager.AppSettings["iTime"]);
            iTime1 = Convert.ToInt32(ConfigurationManager.AppSettings["iTime1"]);
            FIfEveryDayGenerateKqRecord = Convert.ToInt32(ConfigurationManager.AppSettings["FIfEveryDayGenerateKqRecord"]);
        }

        private void InitializeComponent()
        {
            this.txtFEmpId = new System.Windows.Forms.TextBox();
            this.dtpDate0 = new System.Windows.Forms.DateTimePicker();
            this.dtpDate1 = new System.Windows.Forms.DateTimePicker();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtFEmpId
            // 
            this.txtFEmpId.Location = new System.Drawing.Point(12, 12);
            this.txtFEmpId.Name = "txtFEmpId";
            this.txtFEmpId.Size = new System.Drawing.Size(100, 20);
            // 
            // dtpDate0
            // 
            this.dtpDate0.CustomFormat = "yyyy-MM-dd";
            this.dtpDate0.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate0.Location = new System.Drawing.Point(118, 12);
            this.dtpDate0.Name = "dtpDate0";
            this.dtpDate0.Size = new System.Drawing.Size(100, 20);
            // 
            // dtpDate1
            // 
            this.dtpDate1.CustomFormat = "yyyy-MM-dd";
            this.dtpDate1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpDate1.Location = new System.Drawing.Point(224, 12);
            this.dtpDate1.Name = "dtpDate1";
            this.dtpDate1.Size = new System.Drawing.Size(100, 20);
            // 
            // btnCalculate
            // 
            this.btnCalculate.Location = new System.Drawing.Point(330, 10);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(75, 23);
            this.btnCalculate.Text = "计算";
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // txtResult
            // 
            this.txtResult.Location = new System.Drawing.Point(12, 40);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResult.Size = new System.Drawing.Size(393, 300);
            // 
            // frmCalculate
            // 
            this.ClientSize = new System.Drawing.Size(417, 352);
            this.Controls.Add(this.txtFEmpId);
            this.Controls.Add(this.dtpDate0);
            this.Controls.Add(this.dtpDate1);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.txtResult);
            this.Name = "frmCalculate";
            this.Text = "考勤计算";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
