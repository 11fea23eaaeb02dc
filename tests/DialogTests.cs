/*
 * Drives the plug-in's settings dialogs through their named controls and checks what each one
 * writes back to the settings object of a freshly built project. xUnit creates a new class
 * instance for each test, so the field initializer builds a separate project every time and stored
 * values never carry over between tests. Each dialog is shown first, so that WinForms raises its
 * Load event before any control is read. Buttons are then clicked with PerformClick, and list
 * selections and text values are set directly. The modal trigger dialog is different: it is driven
 * from an idle callback that is registered before the dialog opens.
 */
using System.Linq;
using System.Windows.Forms;
using OledbHost;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views;
using Xunit;
using static Tests.Harness;
using Button = Siemens.Automation.UI.Controls.Button;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using RadioButton = Siemens.Automation.UI.Controls.RadioButton;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using TimeSpan = Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views.TimeSpan;

namespace Tests
{
    /// <summary>
    /// Each dialog built as its button in the group settings builds it, then loaded and driven through its buttons.
    /// </summary>
    public class DialogTests
    {
        private readonly OledbProject m_Project = OledbProject.Build();

        /// <summary>
        /// The settings attribute set is fetched anew on each read, so every assert sees whatever
        /// the dialogs last stored.
        /// </summary>
        private IWinCCOLEDBSettingsData Settings
        {
            get { return Attributes<IWinCCOLEDBSettingsData>(m_Project.Settings); }
        }

        /// <summary>
        /// Searches by the WinForms Button base type rather than the aliased Siemens Button; Find
        /// throws if no control has the name.
        /// </summary>
        private static void Click(Control root, string name)
        {
            Find<System.Windows.Forms.Button>(root, name).PerformClick();
        }

        /// <summary>
        /// Selects the entry at this position in the OPC item list; each test asserts the item ID
        /// that its chosen position yields.
        /// </summary>
        private static void ChooseOpcItem(Control dialog, int index)
        {
            Find<System.Windows.Forms.ListBox>(dialog, "ItemListBox").SelectedIndex = index;
        }

        [Fact]
        public void VariableFilterStoresTheSelectedArchiveTags()
        {
            // The archive names and tags offered by the dialog come from Project.xml in the test
            // Data folder, named through the provider's ProjectFile attribute.
            Attributes<IWinCCOLEDBProviderData>(m_Project.Provider).ProjectFile = DataFile("Project.xml");
            using (VariableFilter dialog = new VariableFilter(m_Project.Settings))
            {
                dialog.Show();
                ComboBox archives = Find<ComboBox>(dialog, "ArchiveComboBox");
                // The archives must be listed in this order, because index 1 below picks
                // FastArchive.
                Assert.Equal(new object[] { "SystemArchive", "FastArchive" }, archives.Items.Cast<object>());
                // The sequence is: select all tags of the first archive, add one tag of
                // FastArchive, then drop the second entry of the selected list. The two tags left
                // over are the ones asserted after OK.
                Click(dialog, "SelectAllButton");
                archives.SelectedIndex = 1;
                Click(dialog, "SelectOneButton");
                ListBox selected = Find<ListBox>(dialog, "SelectedVariableListBox");
                selected.SelectedIndex = 1;
                Click(dialog, "DeSelectOneButton");
                dialog.OkButton.PerformClick();
            }
            // SelectedVariable is an array attribute whose ToString joins the stored tags with
            // commas.
            Assert.Equal(@"SystemArchive\Temperature,FastArchive\Flow", Settings.SelectedVariable.ToString());

            using (VariableFilter dialog = new VariableFilter(m_Project.Settings))
            {
                dialog.Show();
                // Reopening lists the two stored tags, which shows that the dialog reads its
                // selection back from the settings.
                Assert.Equal(2, Find<ListBox>(dialog, "SelectedVariableListBox").Items.Count);
                Click(dialog, "DeSelectAllButton");
                // Reject discards the emptied list, so the stored count stays 2.
                dialog.RejectButton.PerformClick();
            }
            Assert.Equal(2, Settings.SelectedVariable.Count);

            string brokenProjectFile = System.IO.Path.GetTempFileName();
            // The text "<data>" has no closing tag, so the file is not well-formed XML. Confirming
            // the dialog with this unreadable project must leave the stored tags as they were.
            System.IO.File.WriteAllText(brokenProjectFile, "<data>");
            Attributes<IWinCCOLEDBProviderData>(m_Project.Provider).ProjectFile = brokenProjectFile;
            using (VariableFilter dialog = new VariableFilter(m_Project.Settings))
            {
                dialog.Show();
                dialog.OkButton.PerformClick();
            }
            System.IO.File.Delete(brokenProjectFile);
            Assert.Equal(2, Settings.SelectedVariable.Count);
        }

        [Fact]
        public void EventFilterMergesIncludedAndExcludedRangesInOrder()
        {
            using (EventFilter dialog = new EventFilter(m_Project.Settings))
            {
                dialog.Show();
                TextBox single = Find<TextBox>(dialog, "SingleTextBox");
                TextBox from = Find<TextBox>(dialog, "MultiFromTextBox");
                TextBox to = Find<TextBox>(dialog, "MultiToTextBox");
                // Four single numbers are included out of order; the stored text lists them in
                // ascending order.
                foreach (string number in new[] { "5", "7", "6", "1" })
                {
                    single.Text = number;
                    Click(dialog, "SingleIncludeButton");
                }
                from.Text = "10";
                to.Text = "12";
                Click(dialog, "MultiIncludeButton");
                // Excluding 6 removes the earlier include of 6.
                single.Text = "6";
                Click(dialog, "SingleExcludeButton");
                // A range whose start exceeds its end adds nothing, and neither does the empty
                // single entry below.
                from.Text = "9";
                to.Text = "8";
                Click(dialog, "MultiIncludeButton");
                single.Text = string.Empty;
                Click(dialog, "SingleIncludeButton");
                // The language is typed into the combo box text rather than chosen by index.
                Find<ComboBox>(dialog, "ArchiveLanguageComboBox").Text = "English";
                dialog.OkButton.PerformClick();
            }
            // Tracing the steps: the includes 1, 5, 6, 7 and 10 to 12, minus the excluded 6, give
            // the singles followed by the range written as "10 - 12".
            Assert.Equal("1,5,7,10 - 12", Settings.Events.ToString());
            Assert.Equal("English", Settings.ArchiveLanguage);
        }

        [Fact]
        public void TimeSpanStoresTheAppliedOpcItems()
        {
            // TimeSpan here is the dialog class aliased above, not System.TimeSpan; unlike the
            // filter dialogs, it also takes the working context.
            using (TimeSpan dialog = new TimeSpan(m_Project.Settings, m_Project.WorkingContext))
            {
                dialog.Show();
                // Item 0 becomes the From item and item 4 the To item. For each, the dialog stores
                // the item ID and a data type text such as "Date (VT_DATE)".
                ChooseOpcItem(dialog, 0);
                Click(dialog, "ApplyFromButton");
                ChooseOpcItem(dialog, 4);
                Click(dialog, "ApplyToButton");
                Find<RadioButton>(dialog, "PlusMinusRadioButton").Checked = true;
                // The time zone is set but not asserted.
                Find<ComboBox>(dialog, "TimeZoneComboBox").Text = "UTC";
                dialog.OkButton.PerformClick();
            }
            Assert.Equal("Plant.Line1.Start", Settings.From);
            Assert.Equal("Date (VT_DATE)", Settings.FromDataType);
            Assert.Equal("Plant.Line1.Span", Settings.To);
            Assert.Equal("8-byte real (VT_R8)", Settings.ToDataType);
            // PlusMinusRadioButon is spelled as the settings interface declares it.
            Assert.True(Settings.PlusMinusRadioButon);
        }

        [Fact]
        public void StartUpBehaviorStoresThePointInTimeItemAndNothingWhenMaxTimeIsNotNumeric()
        {
            using (StartUpBehavior dialog = new StartUpBehavior(m_Project.Settings, m_Project.WorkingContext))
            {
                dialog.Show();
                Find<RadioButton>(dialog, "PointintimedefinedinOPCitemRadioButton").Checked = true;
                ChooseOpcItem(dialog, 3);
                Click(dialog, "ApplyButton");
                // The max time is entered as text and stored as the number 30.
                Find<TextBox>(dialog, "MaxTimeTextBox").Text = "30";
                dialog.OkButton.PerformClick();
            }
            Assert.True(Settings.PointintimedefinedinOPCitem);
            Assert.False(Settings.TransferNothing);
            Assert.Equal("Plant.Line1.Counter", Settings.OPCItem);
            Assert.Equal("4-byte signed int (VT_I4)", Settings.OPCItemDataType);
            Assert.Equal(30, Settings.MaxTime);

            using (StartUpBehavior dialog = new StartUpBehavior(m_Project.Settings, m_Project.WorkingContext))
            {
                dialog.Show();
                Find<RadioButton>(dialog, "TransferNothingRadioButton").Checked = true;
                Find<TextBox>(dialog, "MaxTimeTextBox").Text = "abc";
                // With a non-numeric max time, OK leaves the dialog open and nothing from this
                // session is stored: MaxTime keeps 30, and TransferNothing stays false although
                // its radio button was checked.
                dialog.OkButton.PerformClick();
                Assert.True(dialog.Visible);
            }
            Assert.Equal(30, Settings.MaxTime);
            Assert.False(Settings.TransferNothing);
        }

        [Fact]
        public void TriggerDialogStoresTheAppliedOpcItem()
        {
            // The callback must be registered before TriggerProviderInit, which shows the trigger
            // dialog modally and returns only after that dialog closes. The callback picks item 2,
            // applies it, and casts the form to DialogWindow to reach its OkButton.
            WhenDialogShown(dialog =>
            {
                ChooseOpcItem(dialog, 2);
                Click(dialog, "ApplyButton");
                ((Siemens.Automation.UI.Controls.DialogWindow)dialog).OkButton.PerformClick();
            });

            new TriggerProvider(m_Project.WorkingContext).TriggerProviderInit(m_Project.Settings);

            // The trigger item is read from the settings object's ITriggerData attribute set, not
            // from its settings data interface.
            Assert.Equal("Plant.Line1.Trigger", Attributes<ITriggerData>(m_Project.Settings).TriggerItem);
        }
    }
}
