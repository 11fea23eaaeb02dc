// Stand-in for the engineering platform's view binding (Siemens.Automation.UI.Controls): the view adapter binds
// tagged controls to a property container two-way; button and label facades show an adapter's value.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    /// <summary>
    /// Binds one control to one property adapter: Enabled from Enable, refresh on PropertyChanged.
    /// </summary>
    public class Facade : IDisposable
    {
        private IPropertyAdapter m_Adapter;
        private readonly string m_RadioValue;
        private bool m_Refreshing;

        public Facade(Control control)
            : this(control, null)
        {
        }

        internal Facade(Control control, string radioValue)
        {
            Control = control;
            m_RadioValue = radioValue;
            if (control is TextBox)
            {
                control.Validating += TextBoxValidating;
            }
            else if (control is System.Windows.Forms.ComboBox)
            {
                ((System.Windows.Forms.ComboBox)control).SelectedIndexChanged += delegate { Write(((System.Windows.Forms.ComboBox)control).SelectedItem); };
            }
            else if (control is System.Windows.Forms.CheckBox)
            {
                ((System.Windows.Forms.CheckBox)control).CheckedChanged += delegate { Write(((System.Windows.Forms.CheckBox)control).Checked); };
            }
            else if (control is System.Windows.Forms.RadioButton)
            {
                ((System.Windows.Forms.RadioButton)control).CheckedChanged += delegate
                {
                    if (((System.Windows.Forms.RadioButton)control).Checked)
                    {
                        Write(m_RadioValue);
                    }
                };
            }
        }

        public Control Control { get; private set; }

        public IPropertyAdapter Adapter
        {
            get { return m_Adapter; }
            set
            {
                if (m_Adapter != null)
                {
                    m_Adapter.PropertyChanged -= AdapterPropertyChanged;
                }
                m_Adapter = value;
                if (m_Adapter != null)
                {
                    m_Adapter.PropertyChanged += AdapterPropertyChanged;
                }
                Refresh();
            }
        }

        public void Dispose()
        {
            Adapter = null;
        }

        private void AdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// Shows the adapter's value and enable state in the control.
        /// </summary>
        public void Refresh()
        {
            if (m_Adapter == null)
            {
                return;
            }
            m_Refreshing = true;
            try
            {
                Control.Enabled = m_Adapter.Enable;
                string text = Convert.ToString(m_Adapter.PropertyValue, CultureInfo.InvariantCulture);
                if (Control is System.Windows.Forms.ComboBox)
                {
                    RefreshComboBox((System.Windows.Forms.ComboBox)Control, text);
                }
                else if (Control is System.Windows.Forms.CheckBox)
                {
                    ((System.Windows.Forms.CheckBox)Control).Checked = Convert.ToBoolean(m_Adapter.PropertyValue, CultureInfo.InvariantCulture);
                }
                else if (Control is System.Windows.Forms.RadioButton)
                {
                    ((System.Windows.Forms.RadioButton)Control).Checked = text == m_RadioValue;
                }
                else
                {
                    Control.Text = text;
                }
            }
            finally
            {
                m_Refreshing = false;
            }
        }

        private void RefreshComboBox(System.Windows.Forms.ComboBox comboBox, string text)
        {
            TypeConverter converter = m_Adapter.TypeConverter;
            comboBox.Items.Clear();
            if (converter != null && converter.GetStandardValuesSupported())
            {
                foreach (object item in converter.GetStandardValues())
                {
                    comboBox.Items.Add(item);
                }
            }
            bool exclusive = converter != null && converter.GetStandardValuesExclusive() && comboBox.Items.Count > 0;
            comboBox.DropDownStyle = exclusive ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            int index = comboBox.Items.Cast<object>().Select(item => Convert.ToString(item, CultureInfo.InvariantCulture)).ToList().IndexOf(text);
            comboBox.SelectedIndex = index;
            if (!exclusive)
            {
                comboBox.Text = text;
            }
        }

        private void Write(object value)
        {
            if (m_Refreshing || m_Adapter == null || value == null
                || Convert.ToString(value, CultureInfo.InvariantCulture) == Convert.ToString(m_Adapter.PropertyValue, CultureInfo.InvariantCulture))
            {
                return;
            }
            m_Adapter.PropertyValue = value;
        }

        private void TextBoxValidating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)Control;
            if (m_Refreshing || m_Adapter == null || textBox.Text == Convert.ToString(m_Adapter.PropertyValue, CultureInfo.InvariantCulture))
            {
                return;
            }
            IPropertyValidateValue validator = textBox.ShouldValidateValue ? m_Adapter.GetService(typeof(IPropertyValidateValue)) as IPropertyValidateValue : null;
            ErrorInfo errorInfo = new ErrorInfo();
            ErrorProvider errorProvider = ErrorProvider.GetErrorProvider(textBox);
            if (validator != null && !validator.ValidateValue(textBox.Text, null, CultureInfo.CurrentCulture, errorInfo))
            {
                if (errorProvider != null)
                {
                    errorProvider.SetError(textBox, errorInfo.ErrorDescription);
                }
                return;
            }
            if (errorProvider != null)
            {
                errorProvider.SetError(textBox, string.Empty);
            }
            m_Adapter.PropertyValue = textBox.Text;
        }
    }

    public class ButtonFacade : Facade
    {
        public ButtonFacade(System.Windows.Forms.Button button)
            : base(button)
        {
        }
    }

    public class LabelFacade : Facade
    {
        public LabelFacade(System.Windows.Forms.Label label)
            : base(label)
        {
        }
    }

    /// <summary>
    /// Binds every control below a root whose Tag is "name" or "name##value" to the container's property "name".
    /// </summary>
    public class ViewAdapter : IDisposable
    {
        private readonly List<Facade> m_Facades = new List<Facade>();
        private ObjectFrame.CoreObject m_CoreObject;

        /// <summary>
        /// Binds the tagged controls; every facade is refreshed when the container's object changes.
        /// </summary>
        public void CreateFacades(Control root, IPropertyContainer container)
        {
            ObjectFrame.PropertyContainer objectContainer = container as ObjectFrame.PropertyContainer;
            if (objectContainer != null && m_CoreObject == null)
            {
                m_CoreObject = objectContainer.CoreObject;
                m_CoreObject.ObjectChangedEvent += ObjectChanged;
            }
            BindControls(root, container);
        }

        private void ObjectChanged(object sender, ObjectFrame.Events.ObjectChangedEventArgs e)
        {
            m_Facades.ForEach(facade => facade.Refresh());
        }

        private void BindControls(Control root, IPropertyContainer container)
        {
            foreach (Control control in root.Controls)
            {
                string tag = control.Tag as string;
                if (tag != null)
                {
                    string[] parts = tag.Split(new[] { "##" }, StringSplitOptions.None);
                    IPropertyAdapter adapter = container[parts[0]];
                    if (adapter != null)
                    {
                        Facade facade = new Facade(control, parts.Length > 1 ? parts[1] : null);
                        facade.Adapter = adapter;
                        m_Facades.Add(facade);
                    }
                }
                BindControls(control, container);
            }
        }

        public void Dispose()
        {
            if (m_CoreObject != null)
            {
                m_CoreObject.ObjectChangedEvent -= ObjectChanged;
            }
            m_Facades.ForEach(facade => facade.Dispose());
            m_Facades.Clear();
        }
    }
}
