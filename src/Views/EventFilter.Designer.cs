namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
  partial class EventFilter
  {
    private System.ComponentModel.IContainer components;
    private Siemens.Automation.UI.Controls.TextBox SingleTextBox;
    private Siemens.Automation.UI.Controls.GroupBox AlarmsGroupBox;
    private Siemens.Automation.UI.Controls.GroupBox MultiEventGroupBox;
    private Siemens.Automation.UI.Controls.Label FromLabel;
    private Siemens.Automation.UI.Controls.Label ToLabel;
    private Siemens.Automation.UI.Controls.Button MultiExcludeButton;
    private Siemens.Automation.UI.Controls.TextBox MultiFromTextBox;
    private Siemens.Automation.UI.Controls.Button MultiIncludeButton;
    private Siemens.Automation.UI.Controls.TextBox MultiToTextBox;
    private Siemens.Automation.UI.Controls.GroupBox SingleEventGroupBox;
    private Siemens.Automation.UI.Controls.Button SingleExcludeButton;
    private Siemens.Automation.UI.Controls.Button SingleIncludeButton;
    private Siemens.Automation.UI.Controls.Button DeleteListButton;
    private Siemens.Automation.UI.Controls.ListBox EventlistBox;
    private Siemens.Automation.UI.Controls.ComboBox ArchiveLanguageComboBox;
    private Siemens.Automation.UI.Controls.Label ArchiveLanguagelabel;
    private Siemens.Automation.UI.Controls.Label ChoosenEventLabel;
    private Siemens.Automation.UI.Controls.Panel panel1;

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventFilter));
      this.SingleTextBox = new Siemens.Automation.UI.Controls.TextBox();
      this.AlarmsGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
      this.MultiEventGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
      this.FromLabel = new Siemens.Automation.UI.Controls.Label();
      this.ToLabel = new Siemens.Automation.UI.Controls.Label();
      this.MultiExcludeButton = new Siemens.Automation.UI.Controls.Button();
      this.MultiFromTextBox = new Siemens.Automation.UI.Controls.TextBox();
      this.MultiIncludeButton = new Siemens.Automation.UI.Controls.Button();
      this.MultiToTextBox = new Siemens.Automation.UI.Controls.TextBox();
      this.SingleEventGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
      this.SingleExcludeButton = new Siemens.Automation.UI.Controls.Button();
      this.SingleIncludeButton = new Siemens.Automation.UI.Controls.Button();
      this.DeleteListButton = new Siemens.Automation.UI.Controls.Button();
      this.EventlistBox = new Siemens.Automation.UI.Controls.ListBox();
      this.ArchiveLanguageComboBox = new Siemens.Automation.UI.Controls.ComboBox();
      this.ArchiveLanguagelabel = new Siemens.Automation.UI.Controls.Label();
      this.ChoosenEventLabel = new Siemens.Automation.UI.Controls.Label();
      this.panel1 = new Siemens.Automation.UI.Controls.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.SingleTextBox)).BeginInit();
      this.AlarmsGroupBox.SuspendLayout();
      this.MultiEventGroupBox.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.MultiFromTextBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.MultiToTextBox)).BeginInit();
      this.SingleEventGroupBox.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // SingleTextBox
      // 
      this.SingleTextBox.Location = new System.Drawing.Point(120, 32);
      this.SingleTextBox.Name = "SingleTextBox";
      this.SingleTextBox.ShouldValidateValue = true;
      this.SingleTextBox.Size = new System.Drawing.Size(78, 19);
      this.SingleTextBox.TabIndex = 11;
      this.SingleTextBox.Text = "";
      this.SingleTextBox.NumericOnly = true;
      this.SingleTextBox.MaxLength = 18;
      // 
      // AlarmsGroupBox
      // 
      this.AlarmsGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
      this.AlarmsGroupBox.Controls.Add(this.MultiEventGroupBox);
      this.AlarmsGroupBox.Controls.Add(this.SingleEventGroupBox);
      this.AlarmsGroupBox.Controls.Add(this.DeleteListButton);
      this.AlarmsGroupBox.Controls.Add(this.EventlistBox);
      this.AlarmsGroupBox.Controls.Add(this.ArchiveLanguageComboBox);
      this.AlarmsGroupBox.Controls.Add(this.ArchiveLanguagelabel);
      this.AlarmsGroupBox.Controls.Add(this.ChoosenEventLabel);
      this.AlarmsGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Standard;
      this.AlarmsGroupBox.Location = new System.Drawing.Point(0, 0);
      this.AlarmsGroupBox.Name = "AlarmsGroupBox";
      this.AlarmsGroupBox.Size = new System.Drawing.Size(507, 277);
      this.AlarmsGroupBox.TabIndex = 7;
      this.AlarmsGroupBox.TabStop = false;
      this.AlarmsGroupBox.Text = "Alarms";
      // 
      // MultiEventGroupBox
      // 
      this.MultiEventGroupBox.BackColor = System.Drawing.Color.FromArgb(180, 180, 180);
      this.MultiEventGroupBox.Controls.Add(this.FromLabel);
      this.MultiEventGroupBox.Controls.Add(this.ToLabel);
      this.MultiEventGroupBox.Controls.Add(this.MultiExcludeButton);
      this.MultiEventGroupBox.Controls.Add(this.MultiFromTextBox);
      this.MultiEventGroupBox.Controls.Add(this.MultiIncludeButton);
      this.MultiEventGroupBox.Controls.Add(this.MultiToTextBox);
      this.MultiEventGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Standard;
      this.MultiEventGroupBox.Location = new System.Drawing.Point(12, 146);
      this.MultiEventGroupBox.Name = "MultiEventGroupBox";
      this.MultiEventGroupBox.Size = new System.Drawing.Size(304, 89);
      this.MultiEventGroupBox.TabIndex = 18;
      this.MultiEventGroupBox.TabStop = false;
      this.MultiEventGroupBox.Text = "Multi Event";
      // 
      // FromLabel
      // 
      this.FromLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
      this.FromLabel.Location = new System.Drawing.Point(12, 29);
      this.FromLabel.Name = "FromLabel";
      this.FromLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
      this.FromLabel.Size = new System.Drawing.Size(102, 19);
      this.FromLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
      this.FromLabel.TabIndex = 12;
      this.FromLabel.Text = "From:";
      this.FromLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // ToLabel
      // 
      this.ToLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
      this.ToLabel.Location = new System.Drawing.Point(12, 55);
      this.ToLabel.Name = "ToLabel";
      this.ToLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
      this.ToLabel.Size = new System.Drawing.Size(102, 19);
      this.ToLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
      this.ToLabel.TabIndex = 13;
      this.ToLabel.Text = "To:";
      this.ToLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // MultiExcludeButton
      // 
      this.MultiExcludeButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("MultiExcludeButton.IconDisabled")));
      this.MultiExcludeButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("MultiExcludeButton.IconDown")));
      this.MultiExcludeButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("MultiExcludeButton.IconNormal")));
      this.MultiExcludeButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("MultiExcludeButton.IconOver")));
      this.MultiExcludeButton.Location = new System.Drawing.Point(204, 55);
      this.MultiExcludeButton.Name = "MultiExcludeButton";
      this.MultiExcludeButton.Size = new System.Drawing.Size(87, 19);
      this.MultiExcludeButton.TabIndex = 17;
      this.MultiExcludeButton.Text = "Exclude";
      this.MultiExcludeButton.UseVisualStyleBackColor = false;
      this.MultiExcludeButton.Click += new System.EventHandler(this.MultiExcludeButton_Click);
      // 
      // MultiFromTextBox
      // 
      this.MultiFromTextBox.Location = new System.Drawing.Point(120, 29);
      this.MultiFromTextBox.Name = "MultiFromTextBox";
      this.MultiFromTextBox.ShouldValidateValue = true;
      this.MultiFromTextBox.Size = new System.Drawing.Size(78, 19);
      this.MultiFromTextBox.TabIndex = 14;
      this.MultiFromTextBox.Text = "";
      this.MultiFromTextBox.NumericOnly = true;
      this.MultiFromTextBox.MaxLength = 18;
      // 
      // MultiIncludeButton
      // 
      this.MultiIncludeButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("MultiIncludeButton.IconDisabled")));
      this.MultiIncludeButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("MultiIncludeButton.IconDown")));
      this.MultiIncludeButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("MultiIncludeButton.IconNormal")));
      this.MultiIncludeButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("MultiIncludeButton.IconOver")));
      this.MultiIncludeButton.Location = new System.Drawing.Point(204, 29);
      this.MultiIncludeButton.Name = "MultiIncludeButton";
      this.MultiIncludeButton.Size = new System.Drawing.Size(87, 19);
      this.MultiIncludeButton.TabIndex = 16;
      this.MultiIncludeButton.Text = "Include";
      this.MultiIncludeButton.UseVisualStyleBackColor = false;
      this.MultiIncludeButton.Click += new System.EventHandler(this.MultiIncludeButton_Click);
      // 
      // MultiToTextBox
      // 
      this.MultiToTextBox.Location = new System.Drawing.Point(120, 55);
      this.MultiToTextBox.Name = "MultiToTextBox";
      this.MultiToTextBox.ShouldValidateValue = true;
      this.MultiToTextBox.Size = new System.Drawing.Size(78, 19);
      this.MultiToTextBox.TabIndex = 15;
      this.MultiToTextBox.Text = "";
      this.MultiToTextBox.NumericOnly = true;
      this.MultiToTextBox.MaxLength = 18;
      // 
      // SingleEventGroupBox
      // 
      this.SingleEventGroupBox.BackColor = System.Drawing.Color.FromArgb(180, 180, 180);
      this.SingleEventGroupBox.Controls.Add(this.SingleTextBox);
      this.SingleEventGroupBox.Controls.Add(this.SingleExcludeButton);
      this.SingleEventGroupBox.Controls.Add(this.SingleIncludeButton);
      this.SingleEventGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Standard;
      this.SingleEventGroupBox.Location = new System.Drawing.Point(12, 44);
      this.SingleEventGroupBox.Name = "SingleEventGroupBox";
      this.SingleEventGroupBox.Size = new System.Drawing.Size(304, 89);
      this.SingleEventGroupBox.TabIndex = 17;
      this.SingleEventGroupBox.TabStop = false;
      this.SingleEventGroupBox.Text = "Single Event";
      // 
      // SingleExcludeButton
      // 
      this.SingleExcludeButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("SingleExcludeButton.IconDisabled")));
      this.SingleExcludeButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("SingleExcludeButton.IconDown")));
      this.SingleExcludeButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("SingleExcludeButton.IconNormal")));
      this.SingleExcludeButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("SingleExcludeButton.IconOver")));
      this.SingleExcludeButton.Location = new System.Drawing.Point(204, 58);
      this.SingleExcludeButton.Name = "SingleExcludeButton";
      this.SingleExcludeButton.Size = new System.Drawing.Size(87, 19);
      this.SingleExcludeButton.TabIndex = 13;
      this.SingleExcludeButton.Text = "Exclude";
      this.SingleExcludeButton.UseVisualStyleBackColor = false;
      this.SingleExcludeButton.Click += new System.EventHandler(this.SingleExcludeButton_Click);
      // 
      // SingleIncludeButton
      // 
      this.SingleIncludeButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("SingleIncludeButton.IconDisabled")));
      this.SingleIncludeButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("SingleIncludeButton.IconDown")));
      this.SingleIncludeButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("SingleIncludeButton.IconNormal")));
      this.SingleIncludeButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("SingleIncludeButton.IconOver")));
      this.SingleIncludeButton.Location = new System.Drawing.Point(204, 32);
      this.SingleIncludeButton.Name = "SingleIncludeButton";
      this.SingleIncludeButton.Size = new System.Drawing.Size(87, 19);
      this.SingleIncludeButton.TabIndex = 12;
      this.SingleIncludeButton.Text = "Include";
      this.SingleIncludeButton.UseVisualStyleBackColor = false;
      this.SingleIncludeButton.Click += new System.EventHandler(this.SingleIncludeButton_Click);
      // 
      // DeleteListButton
      // 
      this.DeleteListButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("DeleteListButton.IconDisabled")));
      this.DeleteListButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("DeleteListButton.IconDown")));
      this.DeleteListButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("DeleteListButton.IconNormal")));
      this.DeleteListButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("DeleteListButton.IconOver")));
      this.DeleteListButton.Location = new System.Drawing.Point(410, 247);
      this.DeleteListButton.Name = "DeleteListButton";
      this.DeleteListButton.Size = new System.Drawing.Size(87, 19);
      this.DeleteListButton.TabIndex = 16;
      this.DeleteListButton.Text = "Delete List";
      this.DeleteListButton.UseVisualStyleBackColor = false;
      this.DeleteListButton.Click += new System.EventHandler(this.DeleteListButton_Click);
      // 
      // EventlistBox
      // 
      this.EventlistBox.AccessibleName = "listBox1";
      this.EventlistBox.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
      this.EventlistBox.BorderColor = System.Drawing.Color.FromArgb(255, 255, 255);
      this.EventlistBox.DisplayContextMenu = true;
      this.EventlistBox.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
      this.EventlistBox.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
      this.EventlistBox.FormattingEnabled = true;
      this.EventlistBox.Location = new System.Drawing.Point(328, 44);
      this.EventlistBox.Name = "EventlistBox";
      this.EventlistBox.Size = new System.Drawing.Size(169, 191);
      this.EventlistBox.TabIndex = 15;
      // 
      // ArchiveLanguageComboBox
      // 
      this.ArchiveLanguageComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.AutoSize;
      this.ArchiveLanguageComboBox.DisplayContextMenu = true;
      this.ArchiveLanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ArchiveLanguageComboBox.FormattingEnabled = true;
      this.ArchiveLanguageComboBox.ImageList = null;
      this.ArchiveLanguageComboBox.ItemHeight = 12;
      this.ArchiveLanguageComboBox.Items.AddRange(new object[] {
            "German",
            "English",
            "Spanish",
            "French",
            "Italian",
            "Chinese",
            "Japanese"});
      this.ArchiveLanguageComboBox.Location = new System.Drawing.Point(131, 247);
      this.ArchiveLanguageComboBox.MaxDropDownItems = 12;
      this.ArchiveLanguageComboBox.MouseHover = false;
      this.ArchiveLanguageComboBox.MultiLanguageText = null;
      this.ArchiveLanguageComboBox.Name = "ArchiveLanguageComboBox";
      this.ArchiveLanguageComboBox.PromptText = null;
      this.ArchiveLanguageComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("ArchiveLanguageComboBox.SeparatorsList")));
      this.ArchiveLanguageComboBox.ShowPromptText = false;
      this.ArchiveLanguageComboBox.ShowUnitText = false;
      this.ArchiveLanguageComboBox.Size = new System.Drawing.Size(185, 18);
      this.ArchiveLanguageComboBox.TabIndex = 14;
      this.ArchiveLanguageComboBox.UnitText = null;
      // 
      // ArchiveLanguagelabel
      // 
      this.ArchiveLanguagelabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
      this.ArchiveLanguagelabel.Location = new System.Drawing.Point(12, 247);
      this.ArchiveLanguagelabel.Name = "ArchiveLanguagelabel";
      this.ArchiveLanguagelabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
      this.ArchiveLanguagelabel.Size = new System.Drawing.Size(113, 19);
      this.ArchiveLanguagelabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
      this.ArchiveLanguagelabel.TabIndex = 13;
      this.ArchiveLanguagelabel.Text = "Archive Language:";
      this.ArchiveLanguagelabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // ChoosenEventLabel
      // 
      this.ChoosenEventLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
      this.ChoosenEventLabel.Location = new System.Drawing.Point(328, 22);
      this.ChoosenEventLabel.Name = "ChoosenEventLabel";
      this.ChoosenEventLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
      this.ChoosenEventLabel.Size = new System.Drawing.Size(169, 19);
      this.ChoosenEventLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
      this.ChoosenEventLabel.TabIndex = 12;
      this.ChoosenEventLabel.Text = "Chosen Event:";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.AlarmsGroupBox);
      this.panel1.Location = new System.Drawing.Point(12, 13);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(507, 277);
      this.panel1.TabIndex = 1;
      // 
      // EventFilter
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
      this.ClientSize = new System.Drawing.Size(531, 343);
      this.Controls.Add(this.panel1);
      this.Name = "EventFilter";
      this.ShowAcknowledgeArea = true;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Event filter";
      this.Load += new System.EventHandler(this.EventFilter_Load);
      ((System.ComponentModel.ISupportInitialize)(this.SingleTextBox)).EndInit();
      this.AlarmsGroupBox.ResumeLayout(false);
      this.MultiEventGroupBox.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.MultiFromTextBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.MultiToTextBox)).EndInit();
      this.SingleEventGroupBox.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
