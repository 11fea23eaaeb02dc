using System;
using System.Linq;
using System.Windows.Forms;
using OledbHost;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Xunit;
using static Tests.Harness;
using Button = Siemens.Automation.UI.Controls.Button;
using ComboBox = Siemens.Automation.UI.Controls.ComboBox;
using RadioButton = Siemens.Automation.UI.Controls.RadioButton;
using TextBox = Siemens.Automation.UI.Controls.TextBox;

namespace Tests
{
    public class SettingsEditorTests
    {
        private readonly OledbProject m_Project = OledbProject.Build();
        private readonly UserControl m_Editor;

        public SettingsEditorTests()
        {
            m_Editor = (UserControl)OpenEditor(m_Project, m_Project.SettingsTarget.Execute, m_Project.Settings);
        }

        private IWinCCOLEDBSettingsData Settings
        {
            get { return Attributes<IWinCCOLEDBSettingsData>(m_Project.Settings); }
        }

        private string UpdateTime
        {
            get { return Attributes<IUpdateTime>(m_Project.Settings).UpdateTime; }
        }

        private void TypeCycleTime(string text)
        {
            Find<TextBox>(m_Editor, "CycleTimeTextBox").Text = text;
            m_Editor.ValidateChildren();
        }

        [Fact]
        public void NewSettingsOpenWithDefaultsAndStoreTheChosenValues()
        {
            Assert.Equal("Process Value Archive", Find<ComboBox>(m_Editor, "ArchiveComboBox").Text);
            Assert.Equal(TimeZoneInfo.Local.DisplayName, Settings.GroupSettingsTimeZone);
            Assert.Equal("ms", Find<ComboBox>(m_Editor, "TimeUnitComboBox").Text);
            Assert.Equal(new object[] { "ms", "s", "min", "h" }, Find<ComboBox>(m_Editor, "TimeUnitComboBox").Items.Cast<object>());

            Find<ComboBox>(m_Editor, "ArchiveComboBox").SelectedItem = "Alarm Message Archive";
            Find<RadioButton>(m_Editor, "TriggeredandContinuousRadioButton").Checked = true;

            Assert.Equal("Alarm Message Archive", Settings.GroupSettingsArchive);
            Assert.Equal(OLEDBGroupOptions.TriggeredandContinuously, Settings.OLEDBOptionsEnum);
            Settings.OLEDBOptionsEnum = OLEDBGroupOptions.TriggeredTimeSpan;
            Assert.True(Find<RadioButton>(m_Editor, "TriggeredTimeSpanRadioButton").Checked);
        }

        [Fact]
        public void CycleTimeIsStoredInMillisecondsAndShownInTheChosenUnit()
        {
            Find<ComboBox>(m_Editor, "TimeUnitComboBox").SelectedItem = "s";
            TypeCycleTime("2");
            Assert.Equal("2000", UpdateTime);

            Find<ComboBox>(m_Editor, "TimeUnitComboBox").SelectedItem = "ms";
            Assert.Equal("2000", Find<TextBox>(m_Editor, "CycleTimeTextBox").Text);
        }

        [Fact]
        public void CycleTimeChangeReachesEachListenerOnce()
        {
            int changes = 0;
            Property(m_Project.Settings, ModelData + "IOLEDBAttributesExt.UpdateTime").PropertyChanged += (sender, e) => changes++;

            Property(m_Project.Settings, ModelData + "IUpdateTime.UpdateTime").PropertyValue = "5000";

            Assert.Equal(1, changes);
        }

        [Theory]
        [InlineData("")]
        [InlineData("abc")]
        [InlineData("0")]
        [InlineData("3000000")]
        public void InvalidCycleTimeShowsTheErrorAndStoresNothing(string cycleTime)
        {
            Find<ComboBox>(m_Editor, "TimeUnitComboBox").SelectedItem = "s";
            TypeCycleTime("2");
            TypeCycleTime(cycleTime);

            Assert.Equal("2000", UpdateTime);
            TextBox cycleTimeTextBox = Find<TextBox>(m_Editor, "CycleTimeTextBox");
            Assert.Equal("Error", Siemens.Automation.UI.Controls.ErrorProvider.GetErrorProvider(cycleTimeTextBox).GetError(cycleTimeTextBox));
        }

        [Fact]
        public void DialogButtonsFollowTheArchiveAndTheTransferOption()
        {
            Assert.True(Find<Button>(m_Editor, "ProcessValueButton").Enabled);
            Assert.False(Find<Button>(m_Editor, "EventsButton").Enabled);
            Assert.False(Find<Button>(m_Editor, "TimeSpanButton").Enabled);
            Assert.True(Find<Button>(m_Editor, "StartUpBehaviorButton").Enabled);

            Find<ComboBox>(m_Editor, "ArchiveComboBox").SelectedItem = "Alarm Message Archive";
            Find<RadioButton>(m_Editor, "TriggeredTimeSpanRadioButton").Checked = true;

            Assert.False(Find<Button>(m_Editor, "ProcessValueButton").Enabled);
            Assert.True(Find<Button>(m_Editor, "EventsButton").Enabled);
            Assert.True(Find<Button>(m_Editor, "TimeSpanButton").Enabled);
            Assert.False(Find<Button>(m_Editor, "StartUpBehaviorButton").Enabled);
        }

        [Fact]
        public void DialogButtonsReleaseTheirDialogsWhenTheyClose()
        {
            foreach (string button in new[] { "ProcessValueButton", "StartUpBehaviorButton", "EventsButton", "TimeSpanButton" })
            {
                if (button == "EventsButton")
                {
                    Find<ComboBox>(m_Editor, "ArchiveComboBox").SelectedItem = "Alarm Message Archive";
                    Find<RadioButton>(m_Editor, "TriggeredTimeSpanRadioButton").Checked = true;
                }
                Form shown = null;
                WhenDialogShown(dialog =>
                {
                    shown = dialog;
                    ((Siemens.Automation.UI.Controls.DialogWindow)dialog).RejectButton.PerformClick();
                });

                Find<Button>(m_Editor, button).PerformClick();

                Assert.True(shown.IsDisposed, button);
            }
        }
    }
}
