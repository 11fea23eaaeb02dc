/*
 * Builds the WinCC OLEDB column-mapping view: a header label above a panel that holds a
 * ColumnBrowser grid listing the fixed OLEDB column names and their data types. The constructor
 * loads the data type list, fills a two-column DataTable through LoadGrid, hands it to the
 * ColumnBrowser and binds the control to the core object's property container through a
 * ViewAdapter. It also subscribes to the parent's GroupSettingsArchive property, so that a change
 * of archive type rebuilds the table and pushes it into the same browser. Dispose removes that
 * subscription and releases the view adapter.
 */
using System;
using System.Data;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Views;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
    internal partial class WinCCOLEDBConnectionMapping : UserControl
    {
        #region Data Members
        /// <summary>
        /// Kept so ArchiveTypeChanged can rebuild the table later; it is set only when the
        /// parameterized constructor gets a non-null object.
        /// </summary>
        private ICoreObject m_CoreObject;
        private ViewAdapter m_ViewAdapter;
        /// <summary>
        /// Grid control created once per view; later rebuilds only replace its data through
        /// UpdateGrid.
        /// </summary>
        private ColumnBrowser m_ColumnBrowser;
        /// <summary>
        /// Parent's GroupSettingsArchive property adapter, held so the same handler can be detached
        /// in Dispose.
        /// </summary>
        private IPropertyAdapter m_TableUpdate;
        /// <summary>
        /// Replaced by a new instance on every LoadGrid call, so references taken before a rebuild
        /// point to the old table.
        /// </summary>
        private DataTable m_OledbMappingDataTable;
        /// <summary>
        /// Type names indexed by position when rows are built; each row's second cell is one entry
        /// of this array.
        /// </summary>
        private string[] m_DataTypeList;
        #endregion
        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public WinCCOLEDBConnectionMapping()
        {
            // Used by the designer; this path builds no grid, adapter or subscription.
            InitializeComponent();
        }

        /// <summary>
        /// Parameterized constructor.
        /// </summary>
        /// <param name="workingContext"></param>
        /// <param name="coreObj"></param>
        public WinCCOLEDBConnectionMapping (IWorkingContext workingContext, ICoreObject coreObj)
        {
            InitializeComponent();
            // With no core object the view shows only the designer layout: no grid, bindings or
            // archive-type handler.
            if (coreObj ==null)
            return;
            // Must precede LoadGrid, because every row it adds reads an entry of this array.
            m_DataTypeList = ServerConnectionManager.SingletonInstance.DataTypeList();
            LoadGrid(coreObj);
            if (coreObj != null)
                m_CoreObject = coreObj;
            // The browser receives the table just built by LoadGrid, so the order of these calls
            // cannot be swapped.
            m_ColumnBrowser = new ColumnBrowser(m_OledbMappingDataTable, coreObj,workingContext, m_DataTypeList);
            m_ColumnBrowser.UpdateGrid(m_OledbMappingDataTable);
            m_ColumnBrowser.Location = new System.Drawing.Point(12, 12);
            OLEDBConnectionMappingPanel.Controls.Add(m_ColumnBrowser);
            // A direct cast, so a core object that does not implement IServiceProvider throws
            // InvalidCastException here.
            IServiceProvider sp = (IServiceProvider)coreObj;
            IPropertyContainer propCntr = sp.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            // Archive settings live on the parent object, not on coreObj itself, so their
            // container is fetched separately.
            IPropertyContainer tempPropCntr =  CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObj.GetParent());
            //handle archivalType change
            m_TableUpdate = tempPropCntr["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.GroupSettingsArchive"];
            if(m_TableUpdate != null)
            {
              // Subscribed only when the parent exposes the property; Dispose checks the same
              // field before detaching.
              m_TableUpdate.PropertyChanged +=new EventHandler<PropertyAdapterUpdateEventArgs>(ArchiveTypeChanged) ; 
            }
            if (propCntr != null)
            {
                // Creates view adapter and connects it to the model
                m_ViewAdapter = new ViewAdapter();
                // Without a property container no view adapter exists, and Dispose skips it
                // because the field stays null.
                m_ViewAdapter.CreateFacades(this, propCntr);
            }
            
        }

        /// <summary>
        /// Ignores sender and arguments: any change rebuilds the whole table from m_CoreObject and
        /// hands the new instance to the existing browser.
        /// </summary>
        private void ArchiveTypeChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {            
          LoadGrid(m_CoreObject);
          m_ColumnBrowser.UpdateGrid(m_OledbMappingDataTable);
        }
        /// <summary>
        /// This method loads the data table with data.    
       /// </summary>
        private void LoadGrid(ICoreObject coreObj)
        {
            // Builds a fresh two-column table whose rows depend on the parent's archive type and
            // alarm view type.
            try
            {
                m_OledbMappingDataTable = new DataTable();
                m_OledbMappingDataTable.Locale = (OLEDBConstants.CultureInformation);
                // Column names double as the lookup keys used on the next lines, so renaming one
                // requires changing both places.
                m_OledbMappingDataTable.Columns.AddRange(new DataColumn[2] { new DataColumn("Column Name"), new DataColumn("Data Type") });
                m_OledbMappingDataTable.Columns["Column Name"].Caption = "COM_ColumnNameLabelResX";
                // A read-only column still accepts values through Rows.Add on new rows, but
                // rejects later edits to existing rows.
                m_OledbMappingDataTable.Columns["Column Name"].ReadOnly = true;
                m_OledbMappingDataTable.Columns["Data Type"].Caption = "COM_DataTypeResX";
                m_OledbMappingDataTable.Columns["Data Type"].ReadOnly = true;
                // Returning here leaves the table with columns but no rows.
                if(coreObj.GetParent() == null && m_DataTypeList != null)
                    return;
                // An exact, case-sensitive string match selects the six process-value columns; a
                // missing settings set or any other value falls through to the alarm column list.
                if (coreObj.GetParent().GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false) != null && 
                    ((coreObj.GetParent().GetAttributeSet(typeof(IWinCCOLEDBSettingsData), false)) as IWinCCOLEDBSettingsData).GroupSettingsArchive == "Process Value Archive")
                {
                    // Each row pairs a fixed column name with the data type at the given position
                    // of m_DataTypeList.
                    m_OledbMappingDataTable.Rows.Add(new object[] { "ValueName", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "ValueID", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "TimeStamp", m_DataTypeList[7] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "VariantValue", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Quality", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Flags", m_DataTypeList[3] });
                }
                else
                {
                    // The alarm list starts with 56 fixed rows, so the finished table has 67 rows
                    // in the old alarm view branch and 59 in the other.
                    m_OledbMappingDataTable.Rows.Add(new object[] { "MsgNr", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "State", m_DataTypeList[2] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "DateTime", m_DataTypeList[7] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Instance", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Flags1", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValueUsed", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue1", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue2", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue3", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue4", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue5", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue6", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue7", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue8", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue9", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PValue10", m_DataTypeList[5] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText1", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText2", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText3", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText4", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText5", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText6", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText7", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText8", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText9", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "PText10", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "ComputerName", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Application", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "comment", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "UserName", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Counter", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "TimeDiff", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "ClassName", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "TypeName", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Class", m_DataTypeList[2] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Type", m_DataTypeList[2] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text1", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text2", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text3", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text4", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text5", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text6", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text7", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text8", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text9", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Text10", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "AG_NR", m_DataTypeList[2] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "CPU_NR", m_DataTypeList[2] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Priority", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "AP_type", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "AP_name", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "AP_PAR", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "InfoText", m_DataTypeList[8] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "AlarmTag", m_DataTypeList[3] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "AckType", m_DataTypeList[2] });
                    m_OledbMappingDataTable.Rows.Add(new object[] { "Params", m_DataTypeList[3] });
                    // The alarm view type of the parent decides which of the two trailing column
                    // groups is appended.
                    if (CommonHelper.SingletonInstance.CheckAlarmViewTypeOld(coreObj.GetParent()))
                    {
                        // Eleven extra rows for the old alarm view type.
                        m_OledbMappingDataTable.Rows.Add(new object[] { "CrComeFor", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "CrComeBack", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "CrGoFor", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "CrGoBack", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "CrAckFor", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "CrAckBack", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "LocaIID", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "TxtCame", m_DataTypeList[8] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "TxtWent", m_DataTypeList[8] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "TxtCameNWent", m_DataTypeList[8] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "TxtAck", m_DataTypeList[8] });
                    }

                    else
                    {
                        // Three extra rows used when the alarm view type is not the old one.
                        m_OledbMappingDataTable.Rows.Add(new object[] { "CrForeColor", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "CrBackColor", m_DataTypeList[3] });
                        m_OledbMappingDataTable.Rows.Add(new object[] { "StateText", m_DataTypeList[8] });
                    }
                }
            }
            catch(Exception exception)
            {
                // These exception types end the load quietly, keeping whatever rows were added
                // before the failure.
                if (exception is InvalidCastException || exception is ArgumentException || exception is NoNullAllowedException || exception is ConstraintException)
                {
                    // Reassigns the same culture set at the start of the load, then returns
                    // without rethrowing.
                    m_OledbMappingDataTable.Locale = (OLEDBConstants.CultureInformation);
                    return;
                }
                else
                {
                    // Any other failure, such as an index beyond the data type list, is wrapped
                    // with the "OLEDB" tag and propagated to the caller.
                    throw new IdbcsException("OLEDB", exception);
                }
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (m_ViewAdapter != null)
                    m_ViewAdapter.Dispose();
                //archive type changed code
                if (m_TableUpdate != null)
                {
                    // A new delegate for the same method on the same instance compares equal, so
                    // this removes the handler added in the constructor.
                    m_TableUpdate.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(ArchiveTypeChanged);
                }
                if (components != null)
                    components.Dispose();
            }
            // Always called, so the base control's resources are freed whether or not disposing is
            // true.
            base.Dispose(disposing);
        }
        #endregion
    }
}
