// Stand-in for the engineering platform's controls (Siemens.Automation.UI.Controls): thin WinForms subclasses
// with the members the plug-in's designers set; MultiLanguageText sets Text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;

namespace Siemens.Automation.UI.Controls
{
    public enum GroupBoxStyles { Standard, Flat, Framed, WelratorFlat }
    public enum LabelLine { SingleLine, OneLine, ThreeLines }
    public enum SchemaType { Default, Label, Welrator }
    public enum LabelStyle { Normal, H1 }
    public enum ComboBoxDropDownListWidth { AutoSize, DropDownListWidthIncreased }

    public class UserControl : System.Windows.Forms.UserControl
    {
    }

    public class Panel : System.Windows.Forms.Panel
    {
    }

    public class ListBox : System.Windows.Forms.ListBox
    {
        public Color BorderColor { get; set; }
        public bool DisplayContextMenu { get; set; }
    }

    public class Button : System.Windows.Forms.Button
    {
        public Bitmap IconDisabled { get; set; }
        public Bitmap IconDown { get; set; }
        public Bitmap IconNormal { get; set; }
        public Bitmap IconOver { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = Convert.ToString(value); }
        }

        /// <summary>
        /// Draws the face and the text over the whole client area, as the platform's button does, so that
        /// the text shows on buttons lower than the font and padding.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPaint.DrawButton(e.Graphics, ClientRectangle, Enabled ? ButtonState.Normal : ButtonState.Inactive);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class Label : System.Windows.Forms.Label
    {
        public LabelLine LabelLines { get; set; }
        public SchemaType SchemaType { get; set; }
        public LabelStyle Style { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = Convert.ToString(value); }
        }
    }

    public class GroupBox : System.Windows.Forms.GroupBox
    {
        public GroupBoxStyles GroupBoxStyle { get; set; }
        public Color LineColor { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = Convert.ToString(value); }
        }
    }

    public class CheckBox : System.Windows.Forms.CheckBox
    {
        public Rectangle AreaRectangle { get; set; }
        public LabelLine LabelLines { get; set; }
        public bool ReadOnly { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = Convert.ToString(value); }
        }
    }

    public class RadioButton : System.Windows.Forms.RadioButton
    {
        public Rectangle AreaRectangle { get; set; }
        public LabelLine LabelLines { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set { Text = Convert.ToString(value); }
        }
    }

    /// <summary>
    /// Text box; NumericOnly accepts digits only.
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox, ISupportInitialize
    {
        public bool NumericOnly { get; set; }
        public bool ShouldValidateValue { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = NumericOnly && !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            base.OnKeyPress(e);
        }
    }

    public class ComboBox : System.Windows.Forms.ComboBox
    {
        public ComboBoxDropDownListWidth ComoBoxDropDownListWidth { get; set; }
        public bool DisplayContextMenu { get; set; }
        public ImageList ImageList { get; set; }
        public new bool MouseHover { get; set; }
        public string PromptText { get; set; }
        public List<int> SeparatorsList { get; set; }
        public bool ShowPromptText { get; set; }
        public bool ShowUnitText { get; set; }
        public string UnitText { get; set; }

        public MultiLanguageString MultiLanguageText
        {
            set
            {
                if (value != null)
                {
                    Text = value.ToString();
                }
            }
        }
    }

    public class PlatformOpenFileDialog : Component
    {
        private readonly OpenFileDialog m_Dialog = new OpenFileDialog();

        public string Filter
        {
            get { return m_Dialog.Filter; }
            set { m_Dialog.Filter = value; }
        }

        public string FileName
        {
            get { return m_Dialog.FileName; }
            set { m_Dialog.FileName = value; }
        }

        public DialogResult ShowDialog()
        {
            return m_Dialog.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Dialog.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A dialog whose acknowledge area at the bottom holds OK and Cancel.
    /// </summary>
    public class DialogWindow : Form
    {
        private readonly FlowLayoutPanel m_AcknowledgeArea = new FlowLayoutPanel();

        public DialogWindow()
        {
            OkButton = new Button { Text = "OK" };
            RejectButton = new Button { Text = "Cancel" };
            m_AcknowledgeArea.FlowDirection = FlowDirection.RightToLeft;
            m_AcknowledgeArea.Dock = DockStyle.Bottom;
            m_AcknowledgeArea.Height = 32;
            m_AcknowledgeArea.Controls.Add(RejectButton);
            m_AcknowledgeArea.Controls.Add(OkButton);
            m_AcknowledgeArea.Visible = false;
            Controls.Add(m_AcknowledgeArea);
        }

        public Button OkButton { get; private set; }
        public Button RejectButton { get; private set; }

        public bool ShowAcknowledgeArea
        {
            get { return m_AcknowledgeArea.Visible; }
            set { m_AcknowledgeArea.Visible = value; }
        }
    }

    /// <summary>
    /// Shows a validation error beside a control.
    /// </summary>
    public class ErrorProvider : System.Windows.Forms.ErrorProvider
    {
        private static readonly Dictionary<Control, ErrorProvider> s_Registered = new Dictionary<Control, ErrorProvider>();

        public static void RegisterErrorProvider(Control control, ErrorProvider errorProvider)
        {
            s_Registered[control] = errorProvider;
        }

        public static ErrorProvider GetErrorProvider(Control control)
        {
            ErrorProvider errorProvider;
            return s_Registered.TryGetValue(control, out errorProvider) ? errorProvider : null;
        }
    }
}
