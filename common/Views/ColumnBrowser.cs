/*
 * Shows a DataTable in a read-only grid that selects one whole row at a time, and ties that grid
 * to a connection object. On each refresh, the row whose first cell matches the connection's
 * stored column name is selected. When the user picks a row, its first two cells are written to
 * the connection's column name and data type properties through a property container. The
 * m_Updating flag keeps these two directions apart, so selection changes caused by refilling the
 * grid are not written back.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views
{
    /// <summary>
    /// Shows the columns a connection can map to; choosing a row stores its column name and data type.
    /// </summary>
    public class ColumnBrowser : UserControl
    {
        /// <summary>
        /// Full property names used as keys into the property container that RowChosen gets for the
        /// connection.
        /// </summary>
        private const string ColumnNameProperty = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName";
        private const string DataTypeProperty = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";

        private readonly DataGridView m_Grid = new DataGridView
        {
            Name = "ColumnGrid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
        };
        private readonly ICoreObject m_Connection;
        /// <summary>
        /// True only while UpdateGrid runs. RowChosen returns early then, so the SelectionChanged
        /// events raised while rows are cleared and added do not overwrite the stored values.
        /// </summary>
        private bool m_Updating;

        public ColumnBrowser(DataTable table, ICoreObject connection, IWorkingContext workingContext, string[] dataTypes)
        {
            m_Connection = connection;
            Size = new System.Drawing.Size(600, 400);
            m_Grid.SelectionChanged += RowChosen;
            Controls.Add(m_Grid);
            UpdateGrid(table);
        }

        /// <summary>
        /// Shows a table and keeps the stored column selected.
        /// </summary>
        public void UpdateGrid(DataTable table)
        {
            m_Updating = true;
            try
            {
                m_Grid.Rows.Clear();
                m_Grid.Columns.Clear();
                foreach (DataColumn column in table.Columns)
                {
                    // Header text is looked up in the resources by the column's caption; when no
                    // resource exists, the caption itself is shown.
                    m_Grid.Columns.Add(column.ColumnName, Resources.ResourceManager.GetString(column.Caption, Resources.Culture) ?? column.Caption);
                }
                // Read once per refresh. A connection without an IColumnName set gives null, and
                // then no row is selected.
                IColumnName stored = m_Connection.GetAttributeSet(typeof(IColumnName), false) as IColumnName;
                foreach (DataRow row in table.Rows)
                {
                    int index = m_Grid.Rows.Add(row.ItemArray);
                    // Only the first cell is compared, as text in the common culture: a stored
                    // name "Temp" selects the row whose first cell reads "Temp".
                    m_Grid.Rows[index].Selected = stored != null && Convert.ToString(row[0], CommonConstants.FormatProviderCultureInfo) == stored.ColumnName;
                }
            }
            finally
            {
                // Runs even if filling the grid throws, so later user selections are still stored.
                m_Updating = false;
            }
        }

        private void RowChosen(object sender, EventArgs e)
        {
            if (m_Updating || m_Grid.SelectedRows.Count == 0)
            {
                return;
            }
            IPropertyContainer container = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_Connection);
            DataGridViewRow row = m_Grid.SelectedRows[0];
            // Expects the column name in cell 0 and the data type in cell 1, so the table needs at
            // least two columns in that order.
            container[ColumnNameProperty].PropertyValue = Convert.ToString(row.Cells[0].Value, CommonConstants.FormatProviderCultureInfo);
            container[DataTypeProperty].PropertyValue = Convert.ToString(row.Cells[1].Value, CommonConstants.FormatProviderCultureInfo);
        }
    }
}
