using System.Collections.Generic;
using System.Drawing;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
    public partial class TimeSpan
    {
        private System.ComponentModel.IContainer components;
        private ComboBox TimeZoneComboBox;
        private Button ApplyToButton;
        private Button ApplyFromButton;
        private TextBox ToTextBox;
        private RadioButton PlusMinusRadioButton;
        private Label TimeZonefordataofOPCVariablesLabel;
        private RadioButton ToRadioButton;
        private GroupBox DefineUpdateCycleGroupBox;
        private TextBox FromTextBox;
        private Label FromLabel;
        private Panel OPCPanel;
        private Label msLabel;

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(TimeSpan));
            TimeZoneComboBox = new ComboBox();
            ApplyToButton = new Button();
            ApplyFromButton = new Button();
            ToTextBox = new TextBox();
            PlusMinusRadioButton = new RadioButton();
            TimeZonefordataofOPCVariablesLabel = new Label();
            ToRadioButton = new RadioButton();
            DefineUpdateCycleGroupBox = new GroupBox();
            msLabel = new Label();
            FromTextBox = new TextBox();
            FromLabel = new Label();
            OPCPanel = new Panel();
            ((System.ComponentModel.ISupportInitialize)ToTextBox).BeginInit();
            DefineUpdateCycleGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)FromTextBox).BeginInit();
            SuspendLayout();
            //
            // TimeZoneComboBox
            //
            TimeZoneComboBox.ComoBoxDropDownListWidth = ComboBoxDropDownListWidth.AutoSize;
            TimeZoneComboBox.DisplayContextMenu = true;
            TimeZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            TimeZoneComboBox.FormattingEnabled = true;
            TimeZoneComboBox.ImageList = null;
            TimeZoneComboBox.ItemHeight = 12;
            TimeZoneComboBox.Location = new Point(386, 221);
            TimeZoneComboBox.MaxDropDownItems = 12;
            TimeZoneComboBox.MouseHover = false;
            TimeZoneComboBox.MultiLanguageText = null;
            TimeZoneComboBox.Name = "TimeZoneComboBox";
            TimeZoneComboBox.PromptText = null;
            TimeZoneComboBox.SeparatorsList = (List<int>)resources.GetObject("TimeZoneComboBox.SeparatorsList");
            TimeZoneComboBox.ShowPromptText = false;
            TimeZoneComboBox.ShowUnitText = false;
            TimeZoneComboBox.Size = new Size(327, 18);
            TimeZoneComboBox.TabIndex = 13;
            TimeZoneComboBox.UnitText = null;
            //
            // ApplyToButton
            //
            ApplyToButton.IconDisabled = (Bitmap)resources.GetObject("ApplyToButton.IconDisabled");
            ApplyToButton.IconDown = (Bitmap)resources.GetObject("ApplyToButton.IconDown");
            ApplyToButton.IconNormal = (Bitmap)resources.GetObject("ApplyToButton.IconNormal");
            ApplyToButton.IconOver = (Bitmap)resources.GetObject("ApplyToButton.IconOver");
            ApplyToButton.Location = new Point(604, 65);
            ApplyToButton.Name = "ApplyToButton";
            ApplyToButton.Size = new Size(92, 18);
            ApplyToButton.TabIndex = 7;
            ApplyToButton.Text = "Apply";
            ApplyToButton.UseVisualStyleBackColor = false;
            ApplyToButton.Click += ApplyToButton_Click;
            //
            // ApplyFromButton
            //
            ApplyFromButton.IconDisabled = (Bitmap)resources.GetObject("ApplyFromButton.IconDisabled");
            ApplyFromButton.IconDown = (Bitmap)resources.GetObject("ApplyFromButton.IconDown");
            ApplyFromButton.IconNormal = (Bitmap)resources.GetObject("ApplyFromButton.IconNormal");
            ApplyFromButton.IconOver = (Bitmap)resources.GetObject("ApplyFromButton.IconOver");
            ApplyFromButton.Location = new Point(604, 41);
            ApplyFromButton.Name = "ApplyFromButton";
            ApplyFromButton.Size = new Size(92, 18);
            ApplyFromButton.TabIndex = 6;
            ApplyFromButton.Text = "Apply";
            ApplyFromButton.UseVisualStyleBackColor = false;
            ApplyFromButton.Click += ApplyFromButton_Click;
            //
            // ToTextBox
            //
            ToTextBox.Location = new Point(375, 65);
            ToTextBox.Name = "ToTextBox";
            ToTextBox.ShouldValidateValue = true;
            ToTextBox.Size = new Size(194, 18);
            ToTextBox.TabIndex = 5;
            ToTextBox.Text = "";
            //
            // PlusMinusRadioButton
            //
            PlusMinusRadioButton.AreaRectangle = new Rectangle(0, 0, 57, 18);
            PlusMinusRadioButton.AutoSize = true;
            PlusMinusRadioButton.LabelLines = LabelLine.SingleLine;
            PlusMinusRadioButton.Location = new Point(331, 65);
            PlusMinusRadioButton.Name = "PlusMinusRadioButton";
            PlusMinusRadioButton.Size = new Size(38, 18);
            PlusMinusRadioButton.TabIndex = 4;
            PlusMinusRadioButton.TabStop = true;
            PlusMinusRadioButton.Text = "+/-";
            PlusMinusRadioButton.UseVisualStyleBackColor = true;
            //
            // TimeZonefordataofOPCVariablesLabel
            //
            TimeZonefordataofOPCVariablesLabel.LabelLines = LabelLine.SingleLine;
            TimeZonefordataofOPCVariablesLabel.Location = new Point(11, 224);
            TimeZonefordataofOPCVariablesLabel.Name = "TimeZonefordataofOPCVariablesLabel";
            TimeZonefordataofOPCVariablesLabel.SchemaType = SchemaType.Default;
            TimeZonefordataofOPCVariablesLabel.Size = new Size(369, 19);
            TimeZonefordataofOPCVariablesLabel.Style = LabelStyle.Normal;
            TimeZonefordataofOPCVariablesLabel.TabIndex = 12;
            TimeZonefordataofOPCVariablesLabel.Text = "Time Zone for data of OPC Variables:";
            TimeZonefordataofOPCVariablesLabel.TextAlign = ContentAlignment.TopRight;
            //
            // ToRadioButton
            //
            ToRadioButton.AreaRectangle = new Rectangle(0, 0, 56, 18);
            ToRadioButton.AutoSize = true;
            ToRadioButton.Checked = true;
            ToRadioButton.LabelLines = LabelLine.SingleLine;
            ToRadioButton.Location = new Point(246, 65);
            ToRadioButton.Name = "ToRadioButton";
            ToRadioButton.Size = new Size(37, 18);
            ToRadioButton.TabIndex = 3;
            ToRadioButton.TabStop = true;
            ToRadioButton.Text = "To";
            ToRadioButton.UseVisualStyleBackColor = true;
            //
            // DefineUpdateCycleGroupBox
            //
            DefineUpdateCycleGroupBox.BackColor = Color.FromArgb(204, 204, 204);
            DefineUpdateCycleGroupBox.Controls.Add(msLabel);
            DefineUpdateCycleGroupBox.Controls.Add(ApplyToButton);
            DefineUpdateCycleGroupBox.Controls.Add(ApplyFromButton);
            DefineUpdateCycleGroupBox.Controls.Add(ToTextBox);
            DefineUpdateCycleGroupBox.Controls.Add(PlusMinusRadioButton);
            DefineUpdateCycleGroupBox.Controls.Add(ToRadioButton);
            DefineUpdateCycleGroupBox.Controls.Add(FromTextBox);
            DefineUpdateCycleGroupBox.Controls.Add(FromLabel);
            DefineUpdateCycleGroupBox.GroupBoxStyle = GroupBoxStyles.Standard;
            DefineUpdateCycleGroupBox.Location = new Point(11, 253);
            DefineUpdateCycleGroupBox.Name = "DefineUpdateCycleGroupBox";
            DefineUpdateCycleGroupBox.Size = new Size(702, 95);
            DefineUpdateCycleGroupBox.TabIndex = 11;
            DefineUpdateCycleGroupBox.TabStop = false;
            DefineUpdateCycleGroupBox.Text = "Define Update Cycle";
            //
            // msLabel
            //
            msLabel.LabelLines = LabelLine.SingleLine;
            msLabel.Location = new Point(573, 67);
            msLabel.Name = "msLabel";
            msLabel.SchemaType = SchemaType.Default;
            msLabel.Size = new Size(25, 19);
            msLabel.Style = LabelStyle.Normal;
            msLabel.TabIndex = 8;
            msLabel.Text = "ms";
            //
            // FromTextBox
            //
            FromTextBox.Location = new Point(375, 41);
            FromTextBox.Name = "FromTextBox";
            FromTextBox.ShouldValidateValue = true;
            FromTextBox.Size = new Size(223, 18);
            FromTextBox.TabIndex = 2;
            FromTextBox.Text = "";
            //
            // FromLabel
            //
            FromLabel.LabelLines = LabelLine.SingleLine;
            FromLabel.Location = new Point(6, 41);
            FromLabel.Name = "FromLabel";
            FromLabel.SchemaType = SchemaType.Default;
            FromLabel.Size = new Size(363, 18);
            FromLabel.Style = LabelStyle.Normal;
            FromLabel.TabIndex = 0;
            FromLabel.Text = "From:";
            FromLabel.TextAlign = ContentAlignment.TopRight;
            //
            // OPCPanel
            //
            OPCPanel.Location = new Point(12, 12);
            OPCPanel.Name = "OPCPanel";
            OPCPanel.Size = new Size(701, 192);
            OPCPanel.TabIndex = 14;
            //
            // TimeSpan
            //
            AutoScaleDimensions = new SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = Color.FromArgb(234, 234, 234);
            ClientSize = new Size(725, 403);
            Controls.Add(OPCPanel);
            Controls.Add(TimeZoneComboBox);
            Controls.Add(TimeZonefordataofOPCVariablesLabel);
            Controls.Add(DefineUpdateCycleGroupBox);
            Name = "TimeSpan";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Time span";
            Load += TimeSpan_Load;
            ((System.ComponentModel.ISupportInitialize)ToTextBox).EndInit();
            DefineUpdateCycleGroupBox.ResumeLayout(false);
            DefineUpdateCycleGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)FromTextBox).EndInit();
            ResumeLayout(false);
        }
    }
}
