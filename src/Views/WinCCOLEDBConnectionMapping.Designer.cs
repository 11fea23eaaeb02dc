namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
    partial class WinCCOLEDBConnectionMapping
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.OLEDBConnectionMappingPanel = new Siemens.Automation.UI.Controls.Panel();
            this.OLEDBProvLabel = new Siemens.Automation.UI.Controls.Label();
            this.SuspendLayout();
            // 
            // OLEDBConnectionMappingPanel
            // 
            this.OLEDBConnectionMappingPanel.Location = new System.Drawing.Point(0, 30);
            this.OLEDBConnectionMappingPanel.Name = "OLEDBConnectionMappingPanel";
            this.OLEDBConnectionMappingPanel.Size = new System.Drawing.Size(826, 274);
            this.OLEDBConnectionMappingPanel.TabIndex = 0;
            // 
            // OLEDBProvLabel
            // 
            this.OLEDBProvLabel.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OLEDBProvLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.OneLine;
            this.OLEDBProvLabel.Location = new System.Drawing.Point(12, 12);
            this.OLEDBProvLabel.Name = "OLEDBProvLabel";
            this.OLEDBProvLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Label;
            this.OLEDBProvLabel.Size = new System.Drawing.Size(552, 18);
            this.OLEDBProvLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.H1;
            this.OLEDBProvLabel.TabIndex = 30;
            this.OLEDBProvLabel.Text = "WinCC OLEDB provider";
            // 
            // WinCCOLEDBConnectionMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.AutoScrollMinSize = new System.Drawing.Size(10, 10);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.OLEDBProvLabel);
            this.Controls.Add(this.OLEDBConnectionMappingPanel);
            this.Name = "WinCCOLEDBConnectionMapping";
            this.Size = new System.Drawing.Size(840, 316);
            this.ResumeLayout(false);

        }
        #endregion

        private Siemens.Automation.UI.Controls.Panel OLEDBConnectionMappingPanel;
        private Siemens.Automation.UI.Controls.Label OLEDBProvLabel;
    }
}
