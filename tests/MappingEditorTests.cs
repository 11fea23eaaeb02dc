using System.Linq;
using System.Windows.Forms;
using OledbHost;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    public class MappingEditorTests
    {
        private readonly OledbProject m_Project = OledbProject.Build();

        private static string[] Columns(Control editor)
        {
            return Find<DataGridView>(editor, "ColumnGrid").Rows.Cast<DataGridViewRow>().Select(row => (string)row.Cells[0].Value).ToArray();
        }

        [Fact]
        public void ChosenColumnStoresColumnNameAndDataType()
        {
            OpenEditor(m_Project, m_Project.SettingsTarget.Execute, m_Project.Settings);
            Control editor = OpenEditor(m_Project, m_Project.ConnectionTarget.Execute, m_Project.Connection);
            DataGridView grid = Find<DataGridView>(editor, "ColumnGrid");
            Assert.Equal(new[] { "ValueName", "ValueID", "TimeStamp", "VariantValue", "Quality", "Flags" }, Columns(editor));
            Assert.Equal(new[] { "Column Name", "Data Type" }, grid.Columns.Cast<DataGridViewColumn>().Select(column => column.HeaderText));

            grid.Rows[2].Selected = true;

            Assert.Equal("TimeStamp", Attributes<IColumnName>(m_Project.Connection).ColumnName);
            Assert.Equal("Date (VT_DATE)", Attributes<IDataType>(m_Project.Connection).DataType);
        }

        [Theory]
        [InlineData("OldProject.xml", "TxtAck")]
        [InlineData("Project.xml", "StateText")]
        public void ArchiveChangeRefreshesTheAlarmColumnsWithTheProjectsTail(string projectFile, string lastColumn)
        {
            Attributes<IWinCCOLEDBProviderData>(m_Project.Provider).ProjectFile = DataFile(projectFile);
            Control editor = OpenEditor(m_Project, m_Project.ConnectionTarget.Execute, m_Project.Connection);

            Harness.Property(m_Project.Settings, ModelData + "IWinCCOLEDBSettingsData.GroupSettingsArchive").PropertyValue = "Alarm Message Archive";

            string[] columns = Columns(editor);
            Assert.Equal("MsgNr", columns[0]);
            Assert.Equal(lastColumn, columns.Last());
        }
    }
}
