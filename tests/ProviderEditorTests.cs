using System.Linq;
using OledbHost;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class ProviderEditorTests
    {
        [Fact]
        public void ChosenProjectFileFillsProjectNameAndComputerNames()
        {
            OledbProject project = OledbProject.Build();
            System.Windows.Forms.Control editor = OpenEditor(project, project.ProviderTarget.Execute, project.Provider);
            TextBox projectName = Find<TextBox>(editor, "ProjectNameTextBox");
            ComboBox computerName = Find<ComboBox>(editor, "ComputerNameComboBox");
            CheckBox sposa = Find<CheckBox>(editor, "UseTransperentAccessCheckBox");
            Assert.False(Find<TextBox>(editor, "ProjectFileTextBox").Enabled);
            Assert.False(projectName.Enabled || computerName.Enabled || sposa.Enabled);

            Property(project.Provider, ModelData + "IWinCCOLEDBProviderData.ProjectFile").PropertyValue = DataFile("Project.xml");

            IWinCCOLEDBProviderData data = Attributes<IWinCCOLEDBProviderData>(project.Provider);
            Assert.Equal("PlantProject", data.ProjectName);
            Assert.Equal("PlantProject", projectName.Text);
            Assert.True(projectName.Enabled && computerName.Enabled && sposa.Enabled);
            Assert.Equal(new object[] { "WINCCSRV01" }, computerName.Items.Cast<object>());

            computerName.SelectedIndex = 0;
            Assert.Equal("WINCCSRV01", data.ComputerName);

            sposa.Checked = true;
            Assert.True(data.UseTransperentAccess);
            Assert.Equal(string.Empty, data.ComputerName);
            Assert.Equal(new object[] { "STATION_A" }, computerName.Items.Cast<object>());
            Assert.Equal("Server Name:", Find<Label>(editor, "ComputerNameLabel").Text);
        }

        [Fact]
        public void UnreadableProjectFileShowsTheErrorText()
        {
            OledbProject project = OledbProject.Build();
            System.Windows.Forms.Control editor = OpenEditor(project, project.ProviderTarget.Execute, project.Provider);

            Property(project.Provider, ModelData + "IWinCCOLEDBProviderData.ProjectFile").PropertyValue = DataFile("Missing.xml");

            Assert.Equal("Error", Find<TextBox>(editor, "ProjectNameTextBox").Text);
        }

        [Fact]
        public void ProjectFileChangeReachesEachListenerOnce()
        {
            OledbProject project = OledbProject.Build();
            OpenEditor(project, project.ProviderTarget.Execute, project.Provider);
            int changes = 0;
            Property(project.Provider, ModelData + "IWinCCOLEDBProviderData.UseTransperentAccess").PropertyChanged += (sender, e) => changes++;

            Property(project.Provider, ModelData + "IWinCCOLEDBProviderData.ProjectFile").PropertyValue = DataFile("Project.xml");

            Assert.Equal(1, changes);
        }
    }
}
