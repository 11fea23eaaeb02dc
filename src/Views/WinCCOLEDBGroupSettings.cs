/*
 * Builds the WinCC OLEDB group settings page, a user control with an archive section and a time
 * section. The constructor gets an IPropertyContainer from the core object and writes defaults
 * into three empty properties. It then tags the input controls with property paths and hands the
 * control and the container to a ViewAdapter. The four dialog buttons are each wrapped in a
 * ButtonFacade with its own adapter. The click handlers open modal forms, or a TriggerProvider, on
 * the stored core object and working context. Dispose releases the ViewAdapter and the designer
 * components.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using  Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
    /// <summary>
    /// Everything is set up in the constructor. Disposal of the ViewAdapter goes through the
    /// Dispose override.
    /// </summary>
    internal class WinCCOLEDBGroupSettings : Siemens.Automation.UI.Controls.UserControl
    {
        #region private members
        /// <summary>
        /// Set only by the two-argument constructor when coreObj is not null. Every click handler
        /// passes it on, so it is still null when the parameterless constructor was used.
        /// </summary>
        private ICoreObject m_CoreObject;
        /// <summary>
        /// Stored together with the core object. It is passed to the TimeSpan and StartUpBehavior
        /// forms and to each new TriggerProvider.
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// Created only when the core object supplies an IPropertyContainer. Otherwise it stays
        /// null, and Dispose checks for that.
        /// </summary>
        private ViewAdapter m_ViewAdapter;
        /// <summary>
        /// This adapter and its facade on the next line belong to ProcessValueButton. Like the
        /// other three pairs, they are created only when a property container was found.
        /// </summary>
        private ProcessValueButtonPropertyAdapter m_ProcessValueButtonAdapter;
        private ButtonFacade m_ProcessValueButtonFacade;
        /// <summary>
        /// Adapter and facade pair for EventsButton.
        /// </summary>
        private EventsButtonPropertyAdapter m_EventsButtonAdapter;
        private ButtonFacade m_EventsButtonFacade;
       
        /// <summary>
        /// Adapter and facade pair for TimeSpanButton.
        /// </summary>
        private TimeSpanButtonPropertyAdapter m_TimeSpanButtonAdapter;
        private ButtonFacade m_TimeSpanButtonFacade;
        /// <summary>
        /// Adapter and facade pair for StartUpBehaviorButton.
        /// </summary>
        private StartUpBehaviorButtonPropertyAdapter m_StartUpBehaviorButtonAdapter;
        private ButtonFacade m_StartUpBehaviorButtonFacade;
        /// <summary>
        /// Replaced with a new instance on every TriggerButton click, so it only holds the most
        /// recent provider.
        /// </summary>
        TriggerProvider m_TriggerProviderObj=null; 
        #endregion

        #region designer members
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Siemens.Automation.UI.Controls.Button TimeSpanButton;
        private Siemens.Automation.UI.Controls.GroupBox ArchiveGroupBox;
        private Siemens.Automation.UI.Controls.Button EventsButton;
        private Siemens.Automation.UI.Controls.Button ProcessValueButton;
        private Siemens.Automation.UI.Controls.ComboBox TimeZoneComboBox;
        private Siemens.Automation.UI.Controls.Label TimeZoneforConsumerLabel;
        private Siemens.Automation.UI.Controls.ComboBox ArchiveComboBox;
        private Siemens.Automation.UI.Controls.Label ArchiveLabel;
        private Siemens.Automation.UI.Controls.Button StartUpBehaviorButton;
        private Siemens.Automation.UI.Controls.Button TriggerButton;
        private Siemens.Automation.UI.Controls.ComboBox TimeUnitComboBox;
        private Siemens.Automation.UI.Controls.Label CycleTimeLabel;
        private Siemens.Automation.UI.Controls.TextBox CycleTimeTextBox;
        private Siemens.Automation.UI.Controls.RadioButton TriggeredTimeSpanRadioButton;
        private Siemens.Automation.UI.Controls.GroupBox TimeGroupBox;
        private Siemens.Automation.UI.Controls.RadioButton TriggeredandContinuousRadioButton;
        private Siemens.Automation.UI.Controls.RadioButton CyclicandContinuousRadioButton;
        private Siemens.Automation.UI.Controls.Label WinCCOLEDBTransferSettingsLabel;
        #endregion

        #region public methods
        /// <summary>
        /// Builds only the designer layout. UpdateUI is not called, so the controls keep their
        /// hard-coded designer texts, and there are no bindings or adapters.
        /// </summary>
        public WinCCOLEDBGroupSettings()
        {
            InitializeComponent();
        }

        /// <summary>    
        /// constructor for WinCC OLEDB group's very large individual contet controls
        /// </summary>
        /// <param name="workingContext">IWorkingContext</param>        
        /// <param name="coreObj">coreObject</param>
        public WinCCOLEDBGroupSettings(IWorkingContext workingContext, ICoreObject coreObj)
        {
            // Must run before the steps below, because they set Tags on controls and register an
            // ErrorProvider on a control that InitializeComponent creates.
            InitializeComponent();

            // A null core object returns before UpdateUI runs. The page then shows designer texts,
            // the fields stay null, and the click handlers pass null to the forms they open.
            if (coreObj == null)
                return;

            m_CoreObject = coreObj;
            // The cast on the next line to System.IServiceProvider throws InvalidCastException if
            // the core object does not implement that interface. The "as" cast that follows yields
            // null if the service is not an IPropertyContainer.
            m_WorkingContext = workingContext;
            //IPropertyContainer instance is required for PropertyAdapter to pull the value for UI elements.
            Siemens.Automation.Basics.DataBinding.IPropertyContainer ObjectPropertyContainer = ((System.IServiceProvider)coreObj).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            // Registered before the container check, so CycleTimeTextBox gets its ErrorProvider
            // even when no bindings are created.
            Siemens.Automation.UI.Controls.ErrorProvider.RegisterErrorProvider(this.CycleTimeTextBox, new Siemens.Automation.UI.Controls.ErrorProvider());

            // Without a container, no Tags, facades or adapters are created. UpdateUI still runs,
            // so the page shows localized texts but is not bound to any data.
            if (ObjectPropertyContainer != null)
            {
                // Applies only when the property exists and its string form is empty.
                // Convert.ToString returns an empty string for a null value, so both a null and ""
                // become "Process Value Archive", which is the first item in ArchiveComboBox.
                if ((ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsArchive"] != null) && (Convert.ToString(ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsArchive"].PropertyValue, CommonConstants.FormatProviderCultureInfo)) == string.Empty)
                {
                    ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsArchive"].PropertyValue = "Process Value Archive";
                }
                // An empty time zone is filled with the local machine's zone, converted through
                // TimeZoneInfo.ToString, which gives its display name. An existing value is left
                // unchanged.
                if ((ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsTimeZone"] != null) && (Convert.ToString(ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsTimeZone"].PropertyValue, CommonConstants.FormatProviderCultureInfo)) == string.Empty)
                {
                    ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsTimeZone"].PropertyValue = Convert.ToString(TimeZoneInfo.Local, OLEDBConstants.CultureInformation);
                }
                // An empty time unit defaults to the milliseconds resource string from the Common
                // resources.
                if ((ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit"] != null) && (Convert.ToString(ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit"].PropertyValue, CommonConstants.FormatProviderCultureInfo)) == string.Empty)
                {
                    ObjectPropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit"].PropertyValue = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_MilliSecmsResX;
                }
                // Each Tag holds the full property path of the value behind that control. They are
                // all set before CreateFacades below, so the controls already carry their paths
                // when the adapter receives this control.
                this.ArchiveComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsArchive";
                this.TimeZoneComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsTimeZone";
                // CycleTimeTextBox maps to UpdateTime, which belongs to IOLEDBAttributesExt and
                // not to the settings-data interface used for archive and time zone.
                this.CycleTimeTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.UpdateTime";
                this.TimeUnitComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";
                // All three radio Tags name the same OLEDBGroupOption property, followed by "##"
                // and a different option name. The three buttons therefore stand for alternative
                // values of one property rather than three separate properties.
                this.CyclicandContinuousRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.OLEDBGroupOption##CyclicandContinuously";
                this.TriggeredandContinuousRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.OLEDBGroupOption##TriggeredandContinuously";
                this.TriggeredTimeSpanRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOLEDBAttributesExt.OLEDBGroupOption##TriggeredTimeSpan";

                //viewadapter instance is required, to initialize UI elements based on Binding.
                m_ViewAdapter = new ViewAdapter();
                // Receives this control and the container after all Tags and defaults are in
                // place, so it sees the filled-in defaults rather than empty values.
                m_ViewAdapter.CreateFacades(this, ObjectPropertyContainer);

                //initialize "Process values" Button              
                this.m_ProcessValueButtonFacade = new ButtonFacade(this.ProcessValueButton);
                //intialize the ProcessValueButtonPropertyAdapter instance for ProcessValueButtonFacade.
                m_ProcessValueButtonAdapter = new ProcessValueButtonPropertyAdapter(coreObj);
                // The adapter is built from the same core object that the click handler later
                // passes to its form. The other three buttons follow the same order: create the
                // facade on the button, create the adapter, then assign it.
                m_ProcessValueButtonFacade.Adapter = m_ProcessValueButtonAdapter;

                //initialize "Events" Button        
                this.m_EventsButtonFacade = new ButtonFacade(this.EventsButton);
                //intialize the EventsButtonPropertyAdapter instance for EventsButtonFacade.
                m_EventsButtonAdapter = new EventsButtonPropertyAdapter(coreObj);
                // EventsButton is disabled in the designer, and nothing in this file enables it
                // directly. Any change to its state has to come through this facade and adapter.
                m_EventsButtonFacade.Adapter = m_EventsButtonAdapter;              


                //initialize "Time Span" Button         
              
                this.m_TimeSpanButtonFacade = new ButtonFacade(this.TimeSpanButton);
                //intialize the TimeSpanButtonPropertyAdapter instance for TimeSpanButtonPropertyAdapter.
                m_TimeSpanButtonAdapter = new TimeSpanButtonPropertyAdapter(coreObj);
                // TimeSpanButton is also disabled in the designer, and nothing in this file
                // enables it directly either.
                m_TimeSpanButtonFacade.Adapter = m_TimeSpanButtonAdapter; 
               

                //initialize "Start-Up Behavior" Button            
                this.m_StartUpBehaviorButtonFacade = new ButtonFacade(this.StartUpBehaviorButton);
                //intialize the StartUpBehaviorPropertyAdapter instance for StartUpBehaviorButtonPropertyAdapter.
                m_StartUpBehaviorButtonAdapter = new StartUpBehaviorButtonPropertyAdapter(coreObj);
                // StartUpBehaviorButton and TriggerButton are not disabled in the designer.
                // TriggerButton gets no facade.
                m_StartUpBehaviorButtonFacade.Adapter = m_StartUpBehaviorButtonAdapter;              
            }
            // Runs for every non-null core object, with or without a container, and replaces the
            // designer Text of the labels, group boxes and buttons.
            this.UpdateUI();
        }

        /// <summary>
        /// Updates UI controls with the required resource strings.
        /// </summary>
        private void UpdateUI()
        {
            // Each MultiLanguageString gives a resource key, an assembly name and a resource base
            // name. All thirteen entries use the same Common assembly and resource set. The combo
            // boxes and the text box get no text here.
            this.WinCCOLEDBTransferSettingsLabel.MultiLanguageText = new MultiLanguageString("WinCCOLEDB_GroupSettingsHeadingResX",
                                                                                             "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                                             "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.ArchiveGroupBox.MultiLanguageText = new MultiLanguageString("WinCCOLEDB_ArchiveSettingsResX",
                                                                              "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                              "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.ArchiveLabel.MultiLanguageText = new MultiLanguageString("COM_ArchiveColonResX",
                                                                              "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                              "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.TimeZoneforConsumerLabel.MultiLanguageText = new MultiLanguageString("WinCCOLEDB_TimeZoneforConsumerLabelResX",
                                                                             "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                             "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.ProcessValueButton.MultiLanguageText = new MultiLanguageString("COM_ProcessValueResX",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.EventsButton.MultiLanguageText = new MultiLanguageString("COM_EventsResX",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.TimeGroupBox.MultiLanguageText = new MultiLanguageString("WinCCOLEDB_TimeSettingsResX",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");


            this.CycleTimeLabel.MultiLanguageText = new MultiLanguageString("WinCCOLEDB_CycleTimeLabelResX",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.CyclicandContinuousRadioButton.MultiLanguageText = new MultiLanguageString("WinCCOLEDB_CyclicandContinuouslyRadioButtonResX",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.TriggeredandContinuousRadioButton.MultiLanguageText = new MultiLanguageString("WinCCOLEDB_TriggeredandContinuouslyRadioButtonResX",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.TriggeredTimeSpanRadioButton.MultiLanguageText = new MultiLanguageString("COM_TriggeredTimeSpanResX",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");


            this.TriggerButton.MultiLanguageText = new MultiLanguageString("COM_TriggerLabelResX",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.TimeSpanButton.MultiLanguageText = new MultiLanguageString("COM_TimeSpanResX",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

            this.StartUpBehaviorButton.MultiLanguageText = new MultiLanguageString("COM_StartUpBehaviorResX",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");

        }


        /// <summary>
        /// Invokes the following operations when the ProcessValueButton clicked.Shows the VariableFilter form.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data.</param>
        private void ProcessValueButtonClick(object sender, EventArgs e)
        {
            // Each dialog handler follows the same steps: build the form on the stored core
            // object, hide the size grip, map Enter to OkButton, show it modally, then dispose of
            // it.
            VariableFilter MyVariableFilterForm = new VariableFilter(m_CoreObject);
            MyVariableFilterForm.SizeGripStyle = SizeGripStyle.Hide;
            MyVariableFilterForm.AcceptButton = MyVariableFilterForm.OkButton;
            // ShowDialog blocks until the form closes. A form shown this way is not disposed on
            // close, which is why the explicit Dispose on the next line is needed.
            MyVariableFilterForm.ShowDialog();
            MyVariableFilterForm.Dispose();
        }

        /// <summary>
        /// Invokes the following operations when the EventsButton clicked.Shows the EventFilter form.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data.</param>
        private void EventsButtonClick(object sender, EventArgs e)
        {
            // EventFilter gets only the core object. The result of the dialog is not read here.
            EventFilter MyEventFilterForm = new EventFilter(m_CoreObject);
            MyEventFilterForm.SizeGripStyle = SizeGripStyle.Hide;
            MyEventFilterForm.AcceptButton = MyEventFilterForm.OkButton;
            MyEventFilterForm.ShowDialog();
            MyEventFilterForm.Dispose();
        }

        /// <summary>
        /// Invokes the following operations when the TimeSpanButton clicked.Shows the TimeSpan form.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data.</param>
        private void TimeSpanButtonClick(object sender, EventArgs e)
        {
            // This TimeSpan is a form type that resolves ahead of System.TimeSpan, because types
            // in the enclosing namespace take precedence over those imported by "using System". It
            // gets both the core object and the working context.
            TimeSpan MyTimeSpanForm = new TimeSpan(m_CoreObject, m_WorkingContext);
            MyTimeSpanForm.SizeGripStyle = SizeGripStyle.Hide;
            MyTimeSpanForm.AcceptButton = MyTimeSpanForm.OkButton;
            MyTimeSpanForm.ShowDialog();
            MyTimeSpanForm.Dispose();
        }

        /// <summary>
        /// Invokes the following operations when the StartUpBehaviorButton clicked.Shows the StartUpBehavior form.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data.</param>
        private void StartUpBehaviorButtonClick(object sender, EventArgs e)
        {
            // Like TimeSpan, StartUpBehavior gets both the core object and the working context.
            StartUpBehavior MyStartUpBehaviorForm = new StartUpBehavior(m_CoreObject, m_WorkingContext);
            MyStartUpBehaviorForm.SizeGripStyle = SizeGripStyle.Hide;
            MyStartUpBehaviorForm.AcceptButton = MyStartUpBehaviorForm.OkButton;
            MyStartUpBehaviorForm.ShowDialog();
            MyStartUpBehaviorForm.Dispose();
        }

        /// <summary>
        /// Invokes the following operations when the TriggerButton clicked.Shows the TriggerProvider form.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data.</param>
        private void TriggerButton_Click(object sender, EventArgs e)
        {
            // A new provider is created on every click with the working context and then
            // initialized with the core object. Unlike the other handlers, nothing here shows or
            // disposes a form.
            this.m_TriggerProviderObj = new TriggerProvider(m_WorkingContext);
            this.m_TriggerProviderObj.TriggerProviderInit(m_CoreObject);
        }
        #endregion public methods

        #region protected methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"> Releases the unmanaged resources used by an object and, optionally, releases the managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                // Null when no property container was found, or when the parameterless constructor
                // was used.
                if (m_ViewAdapter != null)
                {
                    m_ViewAdapter.Dispose();
                }

                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Called last so the base control is torn down after the adapter and components it
            // hosts.
            base.Dispose(disposing);
        }
        #endregion protected methods

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WinCCOLEDBGroupSettings));
            this.TimeSpanButton = new Siemens.Automation.UI.Controls.Button();
            this.ArchiveGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.EventsButton = new Siemens.Automation.UI.Controls.Button();
            this.ProcessValueButton = new Siemens.Automation.UI.Controls.Button();
            this.TimeZoneComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.TimeZoneforConsumerLabel = new Siemens.Automation.UI.Controls.Label();
            this.ArchiveComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.ArchiveLabel = new Siemens.Automation.UI.Controls.Label();
            this.StartUpBehaviorButton = new Siemens.Automation.UI.Controls.Button();
            this.TriggerButton = new Siemens.Automation.UI.Controls.Button();
            this.TimeUnitComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.CycleTimeLabel = new Siemens.Automation.UI.Controls.Label();
            this.CycleTimeTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TriggeredTimeSpanRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.TimeGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.TriggeredandContinuousRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.CyclicandContinuousRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.WinCCOLEDBTransferSettingsLabel = new Siemens.Automation.UI.Controls.Label();
            this.ArchiveGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CycleTimeTextBox)).BeginInit();
            this.TimeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // TimeSpanButton
            // 
            this.TimeSpanButton.Enabled = false;
            this.TimeSpanButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("TimeSpanButton.IconDisabled")));
            this.TimeSpanButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("TimeSpanButton.IconDown")));
            this.TimeSpanButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("TimeSpanButton.IconNormal")));
            this.TimeSpanButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("TimeSpanButton.IconOver")));
            this.TimeSpanButton.Location = new System.Drawing.Point(285, 141);
            this.TimeSpanButton.Name = "TimeSpanButton";
            this.TimeSpanButton.Size = new System.Drawing.Size(101, 18);
            this.TimeSpanButton.TabIndex = 20;
            this.TimeSpanButton.Text = "Time Span";
            this.TimeSpanButton.UseVisualStyleBackColor = false;
            this.TimeSpanButton.Click += new System.EventHandler(this.TimeSpanButtonClick);
            // 
            // ArchiveGroupBox
            // 
            this.ArchiveGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.ArchiveGroupBox.Controls.Add(this.EventsButton);
            this.ArchiveGroupBox.Controls.Add(this.ProcessValueButton);
            this.ArchiveGroupBox.Controls.Add(this.TimeZoneComboBox);
            this.ArchiveGroupBox.Controls.Add(this.TimeZoneforConsumerLabel);
            this.ArchiveGroupBox.Controls.Add(this.ArchiveComboBox);
            this.ArchiveGroupBox.Controls.Add(this.ArchiveLabel);
            this.ArchiveGroupBox.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ArchiveGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ArchiveGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Flat;
            this.ArchiveGroupBox.Location = new System.Drawing.Point(12, 31);
            this.ArchiveGroupBox.Name = "ArchiveGroupBox";
            this.ArchiveGroupBox.Size = new System.Drawing.Size(624, 116);
            this.ArchiveGroupBox.TabIndex = 17;
            this.ArchiveGroupBox.TabStop = false;
            this.ArchiveGroupBox.Text = "Archive settings";
            // 
            // EventsButton
            // 
            this.EventsButton.Enabled = false;
            this.EventsButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("EventsButton.IconDisabled")));
            this.EventsButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("EventsButton.IconDown")));
            this.EventsButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("EventsButton.IconNormal")));
            this.EventsButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("EventsButton.IconOver")));
            this.EventsButton.Location = new System.Drawing.Point(502, 90);
            this.EventsButton.Name = "EventsButton";
            this.EventsButton.Size = new System.Drawing.Size(116, 18);
            this.EventsButton.TabIndex = 5;
            this.EventsButton.Text = "Events";
            this.EventsButton.UseVisualStyleBackColor = false;
            this.EventsButton.Click += new System.EventHandler(this.EventsButtonClick);
            // 
            // ProcessValueButton
            // 
            this.ProcessValueButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("ProcessValueButton.IconDisabled")));
            this.ProcessValueButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("ProcessValueButton.IconDown")));
            this.ProcessValueButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("ProcessValueButton.IconNormal")));
            this.ProcessValueButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("ProcessValueButton.IconOver")));
            this.ProcessValueButton.Location = new System.Drawing.Point(380, 90);
            this.ProcessValueButton.Name = "ProcessValueButton";
            this.ProcessValueButton.Size = new System.Drawing.Size(116, 18);
            this.ProcessValueButton.TabIndex = 4;
            this.ProcessValueButton.Text = "Process Value";
            this.ProcessValueButton.UseVisualStyleBackColor = false;
            this.ProcessValueButton.Click += new System.EventHandler(this.ProcessValueButtonClick);
            // 
            // TimeZoneComboBox
            // 
            this.TimeZoneComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.AutoSize;
            this.TimeZoneComboBox.DisplayContextMenu = true;
            this.TimeZoneComboBox.FormattingEnabled = true;
            this.TimeZoneComboBox.ImageList = null;
            this.TimeZoneComboBox.ItemHeight = 12;
            this.TimeZoneComboBox.Location = new System.Drawing.Point(285, 66);
            this.TimeZoneComboBox.MaxDropDownItems = 12;
            this.TimeZoneComboBox.MouseHover = false;
            this.TimeZoneComboBox.MultiLanguageText = null;
            this.TimeZoneComboBox.Name = "TimeZoneComboBox";
            this.TimeZoneComboBox.PromptText = null;
            this.TimeZoneComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("TimeZoneComboBox.SeparatorsList")));
            this.TimeZoneComboBox.ShowPromptText = false;
            this.TimeZoneComboBox.ShowUnitText = false;
            this.TimeZoneComboBox.Size = new System.Drawing.Size(333, 18);
            this.TimeZoneComboBox.TabIndex = 3;
            this.TimeZoneComboBox.UnitText = null;
            // 
            // TimeZoneforConsumerLabel
            // 
            this.TimeZoneforConsumerLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.TimeZoneforConsumerLabel.Location = new System.Drawing.Point(12, 66);
            this.TimeZoneforConsumerLabel.Name = "TimeZoneforConsumerLabel";
            this.TimeZoneforConsumerLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.TimeZoneforConsumerLabel.Size = new System.Drawing.Size(267, 18);
            this.TimeZoneforConsumerLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.TimeZoneforConsumerLabel.TabIndex = 2;
            this.TimeZoneforConsumerLabel.Text = "Time Zone for Consumer:";
            this.TimeZoneforConsumerLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ArchiveComboBox
            // 
            this.ArchiveComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.AutoSize;
            this.ArchiveComboBox.DisplayContextMenu = true;
            this.ArchiveComboBox.FormattingEnabled = true;
            this.ArchiveComboBox.ImageList = null;
            this.ArchiveComboBox.ItemHeight = 12;
            this.ArchiveComboBox.Items.AddRange(new object[] {
            "Process Value Archive",
            "Alarm Message Archive"});
            this.ArchiveComboBox.Location = new System.Drawing.Point(285, 42);
            this.ArchiveComboBox.MaxDropDownItems = 12;
            this.ArchiveComboBox.MouseHover = false;
            this.ArchiveComboBox.MultiLanguageText = null;
            this.ArchiveComboBox.Name = "ArchiveComboBox";
            this.ArchiveComboBox.PromptText = null;
            this.ArchiveComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("ArchiveComboBox.SeparatorsList")));
            this.ArchiveComboBox.ShowPromptText = false;
            this.ArchiveComboBox.ShowUnitText = false;
            this.ArchiveComboBox.Size = new System.Drawing.Size(333, 18);
            this.ArchiveComboBox.TabIndex = 1;
            this.ArchiveComboBox.UnitText = null;
            // 
            // ArchiveLabel
            // 
            this.ArchiveLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.ArchiveLabel.Location = new System.Drawing.Point(12, 42);
            this.ArchiveLabel.Name = "ArchiveLabel";
            this.ArchiveLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.ArchiveLabel.Size = new System.Drawing.Size(267, 18);
            this.ArchiveLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ArchiveLabel.TabIndex = 0;
            this.ArchiveLabel.Text = "Archive:";
            this.ArchiveLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // StartUpBehaviorButton
            // 
            this.StartUpBehaviorButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("StartUpBehaviorButton.IconDisabled")));
            this.StartUpBehaviorButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("StartUpBehaviorButton.IconDown")));
            this.StartUpBehaviorButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("StartUpBehaviorButton.IconNormal")));
            this.StartUpBehaviorButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("StartUpBehaviorButton.IconOver")));
            this.StartUpBehaviorButton.Location = new System.Drawing.Point(392, 141);
            this.StartUpBehaviorButton.Name = "StartUpBehaviorButton";
            this.StartUpBehaviorButton.Size = new System.Drawing.Size(114, 18);
            this.StartUpBehaviorButton.TabIndex = 19;
            this.StartUpBehaviorButton.Text = "Start-Up-Behavior";
            this.StartUpBehaviorButton.UseVisualStyleBackColor = false;
            this.StartUpBehaviorButton.Click += new System.EventHandler(this.StartUpBehaviorButtonClick);
            // 
            // TriggerButton
            // 
            this.TriggerButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("TriggerButton.IconDisabled")));
            this.TriggerButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("TriggerButton.IconDown")));
            this.TriggerButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("TriggerButton.IconNormal")));
            this.TriggerButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("TriggerButton.IconOver")));
            this.TriggerButton.Location = new System.Drawing.Point(512, 141);
            this.TriggerButton.Name = "TriggerButton";
            this.TriggerButton.Size = new System.Drawing.Size(106, 18);
            this.TriggerButton.TabIndex = 18;
            this.TriggerButton.Text = "Trigger";
            this.TriggerButton.UseVisualStyleBackColor = false;
            this.TriggerButton.Click += new System.EventHandler(this.TriggerButton_Click);
            // 
            // TimeUnitComboBox
            // 
            this.TimeUnitComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.AutoSize;
            this.TimeUnitComboBox.DisplayContextMenu = true;
            this.TimeUnitComboBox.FormattingEnabled = true;
            this.TimeUnitComboBox.ImageList = null;
            this.TimeUnitComboBox.ItemHeight = 12;
            this.TimeUnitComboBox.Location = new System.Drawing.Point(570, 39);
            this.TimeUnitComboBox.MaxDropDownItems = 12;
            this.TimeUnitComboBox.MouseHover = false;
            this.TimeUnitComboBox.MultiLanguageText = null;
            this.TimeUnitComboBox.Name = "TimeUnitComboBox";
            this.TimeUnitComboBox.PromptText = null;
            this.TimeUnitComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("TimeUnitComboBox.SeparatorsList")));
            this.TimeUnitComboBox.ShowPromptText = false;
            this.TimeUnitComboBox.ShowUnitText = false;
            this.TimeUnitComboBox.Size = new System.Drawing.Size(48, 18);
            this.TimeUnitComboBox.TabIndex = 17;
            this.TimeUnitComboBox.UnitText = null;
            // 
            // CycleTimeLabel
            // 
            this.CycleTimeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.CycleTimeLabel.Location = new System.Drawing.Point(12, 42);
            this.CycleTimeLabel.Name = "CycleTimeLabel";
            this.CycleTimeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.CycleTimeLabel.Size = new System.Drawing.Size(267, 18);
            this.CycleTimeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.CycleTimeLabel.TabIndex = 15;
            this.CycleTimeLabel.Text = "Cycle Time:";
            this.CycleTimeLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CycleTimeTextBox
            // 
            this.CycleTimeTextBox.Location = new System.Drawing.Point(285, 39);
            this.CycleTimeTextBox.MaxLength = 8;
            this.CycleTimeTextBox.Name = "CycleTimeTextBox";
            this.CycleTimeTextBox.ShouldValidateValue = true;
            this.CycleTimeTextBox.Size = new System.Drawing.Size(279, 18);
            this.CycleTimeTextBox.TabIndex = 16;
            this.CycleTimeTextBox.Text = "";
            // 
            // TriggeredTimeSpanRadioButton
            // 
            this.TriggeredTimeSpanRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 352, 21);
            this.TriggeredTimeSpanRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.TriggeredTimeSpanRadioButton.Location = new System.Drawing.Point(285, 114);
            this.TriggeredTimeSpanRadioButton.Name = "TriggeredTimeSpanRadioButton";
            this.TriggeredTimeSpanRadioButton.Size = new System.Drawing.Size(333, 21);
            this.TriggeredTimeSpanRadioButton.TabIndex = 14;
            this.TriggeredTimeSpanRadioButton.Text = "Triggered Time Span";
            this.TriggeredTimeSpanRadioButton.UseVisualStyleBackColor = true;
            // 
            // TimeGroupBox
            // 
            this.TimeGroupBox.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.TimeGroupBox.Controls.Add(this.TimeSpanButton);
            this.TimeGroupBox.Controls.Add(this.StartUpBehaviorButton);
            this.TimeGroupBox.Controls.Add(this.TriggerButton);
            this.TimeGroupBox.Controls.Add(this.TimeUnitComboBox);
            this.TimeGroupBox.Controls.Add(this.CycleTimeTextBox);
            this.TimeGroupBox.Controls.Add(this.CycleTimeLabel);
            this.TimeGroupBox.Controls.Add(this.TriggeredTimeSpanRadioButton);
            this.TimeGroupBox.Controls.Add(this.TriggeredandContinuousRadioButton);
            this.TimeGroupBox.Controls.Add(this.CyclicandContinuousRadioButton);
            this.TimeGroupBox.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TimeGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TimeGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Flat;
            this.TimeGroupBox.Location = new System.Drawing.Point(12, 158);
            this.TimeGroupBox.Name = "TimeGroupBox";
            this.TimeGroupBox.Size = new System.Drawing.Size(624, 173);
            this.TimeGroupBox.TabIndex = 18;
            this.TimeGroupBox.TabStop = false;
            this.TimeGroupBox.Text = "Time settings";
            // 
            // TriggeredandContinuousRadioButton
            // 
            this.TriggeredandContinuousRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 352, 21);
            this.TriggeredandContinuousRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.TriggeredandContinuousRadioButton.Location = new System.Drawing.Point(285, 89);
            this.TriggeredandContinuousRadioButton.Name = "TriggeredandContinuousRadioButton";
            this.TriggeredandContinuousRadioButton.Size = new System.Drawing.Size(333, 21);
            this.TriggeredandContinuousRadioButton.TabIndex = 13;
            this.TriggeredandContinuousRadioButton.Text = "Triggered & Continuous";
            this.TriggeredandContinuousRadioButton.UseVisualStyleBackColor = true;
            // 
            // CyclicandContinuousRadioButton
            // 
            this.CyclicandContinuousRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 352, 21);
            this.CyclicandContinuousRadioButton.Checked = true;
            this.CyclicandContinuousRadioButton.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.CyclicandContinuousRadioButton.Location = new System.Drawing.Point(285, 63);
            this.CyclicandContinuousRadioButton.Name = "CyclicandContinuousRadioButton";
            this.CyclicandContinuousRadioButton.Size = new System.Drawing.Size(333, 21);
            this.CyclicandContinuousRadioButton.TabIndex = 12;
            this.CyclicandContinuousRadioButton.TabStop = true;
            this.CyclicandContinuousRadioButton.Text = "Cyclic & Continuous";
            this.CyclicandContinuousRadioButton.UseVisualStyleBackColor = true;
            // 
            // WinCCOLEDBTransferSettingsLabel
            // 
            this.WinCCOLEDBTransferSettingsLabel.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.WinCCOLEDBTransferSettingsLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.WinCCOLEDBTransferSettingsLabel.Location = new System.Drawing.Point(14, 7);
            this.WinCCOLEDBTransferSettingsLabel.Name = "WinCCOLEDBTransferSettingsLabel";
            this.WinCCOLEDBTransferSettingsLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.WinCCOLEDBTransferSettingsLabel.Size = new System.Drawing.Size(622, 22);
            this.WinCCOLEDBTransferSettingsLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.WinCCOLEDBTransferSettingsLabel.TabIndex = 19;
            this.WinCCOLEDBTransferSettingsLabel.Text = "WinCC OLEDB transfer settings";
            // 
            // WinCCOLEDBGroupSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(234, 234, 234);
            this.Controls.Add(this.WinCCOLEDBTransferSettingsLabel);
            this.Controls.Add(this.ArchiveGroupBox);
            this.Controls.Add(this.TimeGroupBox);
            this.Name = "WinCCOLEDBGroupSettings";
            this.Size = new System.Drawing.Size(648, 341);
            this.ArchiveGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CycleTimeTextBox)).EndInit();
            this.TimeGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
