/*
 * Lets the user choose archive variables from a project XML file and saves the chosen entries to
 * the settings object's SelectedVariable property as "archive\variable" strings. The constructor
 * stores the settings object and its property container. On Load, the dialog reads provider data
 * through a link on the object's parent, fills the archive combo box from the file and restores
 * the entries already saved. Choosing an archive reloads the file and lists that archive's
 * variables. The four arrow buttons move entries into or out of the right-hand list. OK writes
 * that list back and closes; Reject closes without writing.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Xml;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views

{
    /// <summary>
    /// Represents the winnccoledb variable filter
    /// </summary>
    public class VariableFilter : DialogWindow
    {        
        /// <summary>
        /// The settings object passed to the constructor. Its parent holds the link to the provider
        /// data that names the project file. It stays null when the constructor gets null.
        /// </summary>
        private ICoreObject m_CoreObject;
        /// <summary>
        /// Property container taken from the settings object's service provider. SelectedVariable
        /// is read from it on Load and written to it on OK. Every use checks for null first.
        /// </summary>
        private IPropertyContainer m_PropCont;
        private System.ComponentModel.IContainer components;
        private Siemens.Automation.UI.Controls.Button DeSelectAllButton;
        private Siemens.Automation.UI.Controls.Button DeSelectOneButton;
        private Siemens.Automation.UI.Controls.Button SelectOneButton;
        private Siemens.Automation.UI.Controls.ComboBox ArchiveComboBox;
        private Siemens.Automation.UI.Controls.Button SelectAllButton;
        private System.Windows.Forms.ListBox SelectedVariableListBox;
        private System.Windows.Forms.ListBox VariableListBox;
        private Siemens.Automation.UI.Controls.GroupBox ArchiveVariableGroupBox;
        private Siemens.Automation.UI.Controls.Panel panel1;
        private Siemens.Automation.UI.Controls.Label ArchiveLabel;

        #region Constructor
        /// <summary>
        /// The constructor
        /// </summary>
        /// <param name="corObj">The winnccoledb settings object</param>
        public VariableFilter(
            ICoreObject corObj
            )
        {
            // Controls are built before the null check, so the dialog can still be shown without a
            // settings object.
            InitializeComponent();

            if (corObj == null)
            {
                // Returning early leaves both fields null and skips the OK and Reject handler
                // wiring further down.
                return;
            }

            if (corObj != null)
            {
                m_CoreObject = corObj;

                // The cast needs the core object to implement IServiceProvider; if it does not, an
                // InvalidCastException is thrown here. If the container service is missing, the
                // "as" cast leaves m_PropCont null.
                IServiceProvider coreServices = (IServiceProvider)m_CoreObject;
                m_PropCont = coreServices.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            }

            ShowAcknowledgeArea = true;

            // adds the event handlers for creating the dialog
            this.OkButton.Click += new EventHandler(OkButton_Click);
            // These subscriptions are undone in Dispose with equal delegates.
            this.RejectButton.Click += new EventHandler(RejectButton_Click);
        }

        #endregion
 
        /// <summary>
        /// Resource Loader Method to Update the UI with resource strings
        /// </summary>
        private void UpdateUI()
        {
            // Runs at the end of Load, so these resource strings replace the fixed English texts
            // set in InitializeComponent.
            this.Text = Resources.DB_VariableFilterResX;
            this.ArchiveLabel.MultiLanguageText = Resources.COM_ArchiveColonResX;
            this.ArchiveVariableGroupBox.MultiLanguageText = Resources.WinCCOLEDB_ArchiveVariableGroupBoxResX;
            this.SelectAllButton.MultiLanguageText = Resources.WinCCOLEDB_SelectAllButtonResX;
            this.SelectOneButton.MultiLanguageText = Resources.WinCCOLEDB_SelectOneButtonResX;
            this.DeSelectOneButton.MultiLanguageText = Resources.WinCCOLEDB_DeSelectOneButtonResX;
            this.DeSelectAllButton.MultiLanguageText = Resources.WinCCOLEDB_DeSelectAllButtonResX;
        }
        /// <summary>
        /// Event Handler For OkButton Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
 
        void OkButton_Click(object sender, System.EventArgs e)
        {
            // Copies every right-hand entry, in display order, into a new string array. This array
            // replaces the stored value as a whole rather than being merged into it.
            var tempList = new CoreArrayString();
            int index = 0;
            foreach (var items in this.SelectedVariableListBox.Items)
            {
                // The loop variable is unused; the counter indexes the same items in the same
                // order.
                tempList.Add(Convert.ToString(SelectedVariableListBox.Items[index], CommonConstants.FormatProviderCultureInfo));
                index++;
            }


            // If the container or the SelectedVariable property is missing, the list is not
            // stored, but the dialog still closes.
            if (this.m_PropCont != null)
            {
                //Sets the selected variable list to PropertySet for displaying 
                if (this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.SelectedVariable"] != null)
                {
                    this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.SelectedVariable"].PropertyValue = tempList;
                }
            }

            // Close runs whether or not anything was saved.
            this.Close();
        }

        /// <summary>
        /// Event Handler For RejectButton Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RejectButton_Click(object sender, System.EventArgs e)
        {
            // Closes without touching the property container, so the stored selection stays as it
            // was when the dialog opened.
            this.Close();
        }

        /// <summary>
        /// Method for ‘Select All’ button click event handler 
        /// It will take all the variables present in the select variable list and append the archive name and '\\' with each variables and it will transfer the combined string to the Selected variable list.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectAllButton_Click(object sender, EventArgs e)
        {
            // Adds every variable of the current archive. With archive "A1" and variables "T1" and
            // "T2", the entries are "A1\T1" and "A1\T2".
            for (int itemIndex = 0; itemIndex < VariableListBox.Items.Count; itemIndex++)
            {
                // The archive part comes from the combo box Text, not from the selected item, so
                // it uses whatever text the box shows at click time.
                object str = ArchiveComboBox.Text + "\\" + this.VariableListBox.Items[itemIndex];

                // Contains uses value equality on strings, so an entry that is already listed is
                // not added again. Pressing the button twice leaves the list unchanged.
                if (!SelectedVariableListBox.Items.Contains(str))
                {
                    SelectedVariableListBox.Items.Add(str);
                }
            }
        }

    /// <summary>
    /// Method for ‘select one’ button click event handler 
    /// This method will combine the value of selected variable and the value of archive selected that will be send to the selected variable list.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
        private void SelectOneButton_Click(object sender, EventArgs e)
        {
            // The flag becomes false when the combined name already appears in the right-hand
            // list.
            bool unique = true;
            string tempItem = null;
            string concItem = null;
            // An empty variable list ends the handler, which also protects the SetSelected(0) call
            // below.
            if (VariableListBox.Items == null || VariableListBox.Items.Count == 0)
            {
                return;
            }

            if (VariableListBox.SelectedItem == null)
            {
                // If nothing is selected, the first variable is selected, so a click always
                // transfers something.
                VariableListBox.SetSelected(0, true);
            }

            // InitializeComponent sets no SelectionMode, so the list box keeps its default single
            // selection and this loop sees one item.
            foreach (var variableItem in VariableListBox.SelectedItems)
            {
                foreach (var item in SelectedVariableListBox.Items)
                {
                    // Builds the same "archive\variable" form that SelectAll builds. For example,
                    // archive "A1" and variable "T1" give "A1\T1", which is compared as a string
                    // against each listed entry.
                    concItem = this.ArchiveComboBox.Text + "\\" + variableItem;
                    if (concItem == Convert.ToString(item, CommonConstants.FormatProviderCultureInfo))
                    {
                        unique = false;
                    }
                }

                tempItem = Convert.ToString(variableItem, CommonConstants.FormatProviderCultureInfo);
            }

            if (unique)
            {
                // Adds the combined name only when no duplicate was found. Otherwise the click has
                // no visible effect.
                SelectedVariableListBox.Items.Add(this.ArchiveComboBox.Text + "\\" + tempItem);
            }

            // Clearing the selection means the next click with nothing selected falls back to the
            // first variable again.
            VariableListBox.SelectedItems.Clear();
        }
        /// <summary>
        /// Method for ‘De-select One ‘button click event handler 
        /// This method will remove one selected variable from the selected variable list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeSelectOneButton_Click(object sender, EventArgs e)
        {
            // The count check means a click on an empty list does nothing.
            if (SelectedVariableListBox.Items.Count > 0)
            {
                SelectedVariableListBox.Items.Remove(SelectedVariableListBox.SelectedItem);
            }
        }
        /// <summary>
        ///  Method for ‘DeSelect All’ button click event handler 
        ///  This method will remove all the selected variable from the selected variable list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeSelectAllButton_Click(object sender, EventArgs e)
        {
            // Each entry is marked selected before the list is emptied.
            for (int itemIndex = 0; itemIndex < SelectedVariableListBox.Items.Count; itemIndex++)
            {
                SelectedVariableListBox.SetSelected(itemIndex, true);
            }

            // The count check means a click on an empty list does nothing.
            if (SelectedVariableListBox.Items.Count > 0)
            {
                SelectedVariableListBox.Items.Clear();
            }
        }
        /// <summary>
        /// This method is to fill the archive combobox with the respective archive names stored in the project file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VariableFilter_Load(object sender, EventArgs e)
        {            
            // The document is declared outside the try block so the catch block can reset it.
            XmlDocument projectFile = new XmlDocument();
            // A null resolver stops the XmlDocument from fetching external DTDs or entities that
            // the project file refers to.
            projectFile.XmlResolver = null;
            try
            {
                // Without a settings object or its parent, no archives are loaded. The saved
                // selection is still restored below.
                if (m_CoreObject != null && m_CoreObject.GetParent() != null)
                {
                    // Follows the parent's outbound link to the provider and reads its provider
                    // data. The "as" cast gives null when that attribute set has another type.
                    IWinCCOLEDBProviderData provData = m_CoreObject.GetParent().GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider", GetLinkedObjectsFlags.MakePersistent|GetLinkedObjectsFlags.Outbound) .GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData;

                    String computerName = String.Empty;

                    // If the project file path does not exist, the combo box keeps its designer
                    // state and stays empty.
                    if (provData != null && File.Exists(provData.ProjectFile))
                    {
                        projectFile.Load(provData.ProjectFile);

                        computerName = Convert.ToString(provData.ComputerName, OLEDBConstants.CultureInformation);
                        // Cleared before filling, so only the archives read from the file are
                        // listed.
                        this.ArchiveComboBox.Items.Clear();


                        if (projectFile != null)
                        {   
                            //To load the Archives name if transperant access to SQL is selected as FALSE
                            if (projectFile.GetElementsByTagName("Tag_Logging").Count > 0)
                            {
                                // Without transparent access, the layout is Tag_Logging, then a
                                // node whose name is in ArchiveStringsList, then archive nodes.
                                // Each archive node's name becomes a combo box item.
                                if (!provData.UseTransperentAccess)
                                {
                                    foreach (XmlNode node in projectFile.GetElementsByTagName("Tag_Logging")[0].ChildNodes)
                                    {   
                                        
                                       // Child nodes without a name attribute, such as text or
                                       // comment nodes, are skipped by this check.
                                       if (node.Attributes["name"] != null && OLEDBConstants.ArchiveStringsList.Contains(node.Attributes["name"].Value))
                                        {
                                            foreach (XmlNode nod in node.ChildNodes)
                                            {                                                
                                                if (nod.Attributes["name"] != null)
                                                {
                                                    this.ArchiveComboBox.Items.Add(nod.Attributes["name"].Value);
                                                }
                                            }
                                        }
                                    }                                    

                                    
                                }
                                else //To load the Archive names if transperant access to SQL is selected as TRUE
                                {
                                    foreach (XmlNode node in projectFile.GetElementsByTagName("Tag_Logging")[0].ChildNodes)
                                    {
                                        // With transparent access, one more level is added at the
                                        // top: Tag_Logging, then a node named after the computer,
                                        // then a listed node, then archives. Both names are
                                        // upper-cased with the same culture, so "Pc1" matches
                                        // "PC1".
                                        if (node.Attributes["name"] != null && node.Attributes["name"].Value.ToUpper(OLEDBConstants.CultureInformation) == computerName.ToUpper(OLEDBConstants.CultureInformation))
                                        {
                                            foreach (XmlNode subNode in node.ChildNodes)
                                            {
                                                if (subNode.Attributes["name"] != null && OLEDBConstants.ArchiveStringsList.Contains(subNode.Attributes["name"].Value))
                                                {
                                                    foreach (XmlNode subSubnode in subNode.ChildNodes)
                                                    {
                                                        if (subSubnode.Attributes["name"] != null)
                                                        {
                                                            this.ArchiveComboBox.Items.Add(subSubnode.Attributes["name"].Value);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Shows the first archive found. ArchiveComboBox_SelectedIndexChanged matches
                    // archive nodes against this Text.
                    if (this.ArchiveComboBox.Items.Count != 0)
                    {
                        this.ArchiveComboBox.Text = Convert.ToString(ArchiveComboBox.Items[0], OLEDBConstants.CultureInformation);
                    }
                }
            }
            catch (Exception ex)
            {
                // These are the errors that loading or reading the file can raise. They are
                // absorbed, and any archives added before the failure stay in the combo box.
                if (ex is XmlException || ex is ArgumentException || ex is IOException || ex is UnauthorizedAccessException || ex is SecurityException || ex is NotSupportedException)
                {
                    projectFile = null;
                }
                else
                {
                    // A bare throw rethrows any other exception with its original stack trace.
                    throw;
                }
            }

            // Restoring the saved selection runs after the try block, so it also happens when
            // reading the file failed.
            CoreArrayString SelectedVariableList = null;
            if (this.m_PropCont != null)
            {
                //Sets ther selected variable to the selected variable listbox
                if (this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.SelectedVariable"] != null)
                {
                    // A value that is not a CoreArrayString gives null, and the right-hand list
                    // then starts empty.
                    SelectedVariableList = this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.SelectedVariable"].PropertyValue as CoreArrayString;
                }
            }

            if (SelectedVariableList != null)
            {
                foreach (string str in SelectedVariableList)
                {
                    // Saved entries are added as stored, with no check against the archives that
                    // were found in the file.
                    SelectedVariableListBox.Items.Add(str);
                }
            }

            UpdateUI(); //updatui to get language specific resources
        } 

        
        /// <summary>
        /// This method is to fill the variable list box with the variable names from the selected archive
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ArchiveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            String computerName = String.Empty;
            
            // The file is read again on every archive change, so edits made to it while the dialog
            // is open are picked up.
            if (m_CoreObject != null && m_CoreObject.GetParent() != null)
            {
                IWinCCOLEDBProviderData provData = m_CoreObject.GetParent().GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider", GetLinkedObjectsFlags.MakePersistent| GetLinkedObjectsFlags.Outbound) .GetAttributeSet(typeof(IWinCCOLEDBProviderData), false) as IWinCCOLEDBProviderData;

                // Clearing here, before the file check, empties the variable list even when the
                // project file cannot be found.
                this.VariableListBox.Items.Clear();

                if (provData != null && File.Exists(provData.ProjectFile))
                {
                    // A null resolver is set here for the same reason as in Load.
                    XmlDocument projectFile = new XmlDocument();
                    projectFile.XmlResolver = null;
                    projectFile.Load(provData.ProjectFile);

                    computerName = Convert.ToString(provData.ComputerName, OLEDBConstants.CultureInformation);
                    this.VariableListBox.Items.Clear();
                                        
                    if (projectFile != null)
                    {

                        //To fill the variable list box when the transperant access to SQL is FALSE
                        if (!provData.UseTransperentAccess && projectFile.GetElementsByTagName("Tag_Logging").Count > 0)
                        {
                            foreach (XmlNode node in projectFile.GetElementsByTagName("Tag_Logging")[0].ChildNodes)
                            {
                                if (node.Attributes["name"] != null && OLEDBConstants.ArchiveStringsList.Contains(node.Attributes["name"].Value))
                                {
                                    foreach (XmlNode nod in node.ChildNodes)
                                    {
                                        if (nod.Attributes["name"] != null && nod.Attributes["name"].Value == this.ArchiveComboBox.Text)
                                        {
                                            foreach (XmlNode subNod in nod.ChildNodes)
                                            {
                                                if (subNod.Attributes["name"] != null)
                                                {
                                                    this.VariableListBox.Items.Add(subNod.Attributes["name"].Value);
                                                }
                                            }
                                        }
                                    }
                                }
                            }                            
                        }
                        else if (projectFile.GetElementsByTagName("Tag_Logging").Count > 0)// To fill the variable list box when the transperant access to SQL is TRUE
                        {                           
                        // With transparent access, the computer level sits above the listed node.
                        // The computer name is matched without regard to case, but the archive
                        // name must match the combo box Text exactly.
                        foreach (XmlNode node in projectFile.GetElementsByTagName("Tag_Logging")[0].ChildNodes)
                            {
                                if (node.Attributes["name"] != null && node.Attributes["name"].Value.ToUpper(OLEDBConstants.CultureInformation) == computerName.ToUpper(OLEDBConstants.CultureInformation))
                                {
                                    foreach (XmlNode subNode in node.ChildNodes)
                                    {
                                        
                                        if (subNode.Attributes["name"] != null && OLEDBConstants.ArchiveStringsList.Contains(subNode.Attributes["name"].Value))
                                        {
                                            foreach (XmlNode subSubnode in subNode.ChildNodes)
                                            {
                                                if (subSubnode.Attributes["name"] != null && subSubnode.Attributes["name"].Value == this.ArchiveComboBox.Text)
                                                {
                                                    foreach (XmlNode subSub in subSubnode.ChildNodes)
                                                    {
                                                        if (subSub.Attributes["name"] != null)
                                                        {
                                                            this.VariableListBox.Items.Add(subSub.Attributes["name"].Value);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Method to unsubscribe the event handler registered previously.
        /// </summary>
        /// <param name="disposing">True if the managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Handlers are unsubscribed and components are disposed only when disposing from code,
            // not during finalization.
            if (disposing)
            {
                if (this.OkButton != null)
                {
                    // A new delegate for the same method on the same instance compares equal, so
                    // this removes the handler added in the constructor.
                    this.OkButton.Click -= new EventHandler(OkButton_Click);
                }
                if (this.RejectButton != null)
                {
                    this.RejectButton.Click -= new EventHandler(RejectButton_Click);
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base dialog disposes its own resources after this class's cleanup.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls of the dialog
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableFilter));
            this.DeSelectAllButton = new Siemens.Automation.UI.Controls.Button();
            this.DeSelectOneButton = new Siemens.Automation.UI.Controls.Button();
            this.SelectOneButton = new Siemens.Automation.UI.Controls.Button();
            this.ArchiveComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.SelectAllButton = new Siemens.Automation.UI.Controls.Button();
            this.SelectedVariableListBox = new System.Windows.Forms.ListBox();
            this.VariableListBox = new System.Windows.Forms.ListBox();
            this.ArchiveVariableGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.panel1 = new Siemens.Automation.UI.Controls.Panel();
            this.ArchiveLabel = new Siemens.Automation.UI.Controls.Label();
            this.ArchiveVariableGroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DeSelectAllButton
            // 
            this.DeSelectAllButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("DeSelectAllButton.IconDisabled")));
            this.DeSelectAllButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("DeSelectAllButton.IconDown")));
            this.DeSelectAllButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("DeSelectAllButton.IconNormal")));
            this.DeSelectAllButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("DeSelectAllButton.IconOver")));
            this.DeSelectAllButton.Location = new System.Drawing.Point(230, 247);
            this.DeSelectAllButton.Name = "DeSelectAllButton";
            this.DeSelectAllButton.Size = new System.Drawing.Size(66, 19);
            this.DeSelectAllButton.TabIndex = 13;
            this.DeSelectAllButton.Text = "<<";
            this.DeSelectAllButton.UseVisualStyleBackColor = false;
            this.DeSelectAllButton.Click += new System.EventHandler(this.DeSelectAllButton_Click);
            // 
            // DeSelectOneButton
            // 
            this.DeSelectOneButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("DeSelectOneButton.IconDisabled")));
            this.DeSelectOneButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("DeSelectOneButton.IconDown")));
            this.DeSelectOneButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("DeSelectOneButton.IconNormal")));
            this.DeSelectOneButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("DeSelectOneButton.IconOver")));
            this.DeSelectOneButton.Location = new System.Drawing.Point(230, 221);
            this.DeSelectOneButton.Name = "DeSelectOneButton";
            this.DeSelectOneButton.Size = new System.Drawing.Size(66, 19);
            this.DeSelectOneButton.TabIndex = 11;
            this.DeSelectOneButton.Text = "<";
            this.DeSelectOneButton.UseVisualStyleBackColor = false;
            this.DeSelectOneButton.Click += new System.EventHandler(this.DeSelectOneButton_Click);
            // 
            // SelectOneButton
            // 
            this.SelectOneButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("SelectOneButton.IconDisabled")));
            this.SelectOneButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("SelectOneButton.IconDown")));
            this.SelectOneButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("SelectOneButton.IconNormal")));
            this.SelectOneButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("SelectOneButton.IconOver")));
            this.SelectOneButton.Location = new System.Drawing.Point(230, 194);
            this.SelectOneButton.Name = "SelectOneButton";
            this.SelectOneButton.Size = new System.Drawing.Size(66, 19);
            this.SelectOneButton.TabIndex = 10;
            this.SelectOneButton.Text = ">";
            this.SelectOneButton.UseVisualStyleBackColor = false;
            this.SelectOneButton.Click += new System.EventHandler(this.SelectOneButton_Click);
            // 
            // ArchiveComboBox
            // 
            this.ArchiveComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.AutoSize;
            this.ArchiveComboBox.DisplayContextMenu = true;
            this.ArchiveComboBox.FormattingEnabled = true;
            this.ArchiveComboBox.ImageList = null;
            this.ArchiveComboBox.ItemHeight = 12;
            this.ArchiveComboBox.Location = new System.Drawing.Point(142, 13);
            this.ArchiveComboBox.MaxDropDownItems = 12;
            this.ArchiveComboBox.MouseHover = false;
            this.ArchiveComboBox.MultiLanguageText = null;
            this.ArchiveComboBox.Name = "ArchiveComboBox";
            this.ArchiveComboBox.PromptText = null;
            this.ArchiveComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("ArchiveComboBox.SeparatorsList")));
            this.ArchiveComboBox.ShowPromptText = false;
            this.ArchiveComboBox.ShowUnitText = false;
            this.ArchiveComboBox.Size = new System.Drawing.Size(397, 18);
            this.ArchiveComboBox.TabIndex = 1;
            this.ArchiveComboBox.UnitText = null;
            this.ArchiveComboBox.SelectedIndexChanged += new System.EventHandler(this.ArchiveComboBox_SelectedIndexChanged);
            // 
            // SelectAllButton
            // 
            this.SelectAllButton.IconDisabled = ((System.Drawing.Bitmap)(resources.GetObject("SelectAllButton.IconDisabled")));
            this.SelectAllButton.IconDown = ((System.Drawing.Bitmap)(resources.GetObject("SelectAllButton.IconDown")));
            this.SelectAllButton.IconNormal = ((System.Drawing.Bitmap)(resources.GetObject("SelectAllButton.IconNormal")));
            this.SelectAllButton.IconOver = ((System.Drawing.Bitmap)(resources.GetObject("SelectAllButton.IconOver")));
            this.SelectAllButton.Location = new System.Drawing.Point(230, 167);
            this.SelectAllButton.Name = "SelectAllButton";
            this.SelectAllButton.Size = new System.Drawing.Size(66, 19);
            this.SelectAllButton.TabIndex = 8;
            this.SelectAllButton.Text = ">>";
            this.SelectAllButton.UseVisualStyleBackColor = false;
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // SelectedVariableListBox
            // 
            this.SelectedVariableListBox.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectedVariableListBox.FormattingEnabled = true;
            this.SelectedVariableListBox.ItemHeight = 14;
            this.SelectedVariableListBox.Location = new System.Drawing.Point(302, 36);
            this.SelectedVariableListBox.Name = "SelectedVariableListBox";
            this.SelectedVariableListBox.Size = new System.Drawing.Size(213, 340);
            this.SelectedVariableListBox.TabIndex = 7;
            // 
            // VariableListBox
            // 
            this.VariableListBox.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VariableListBox.FormattingEnabled = true;
            this.VariableListBox.ItemHeight = 14;
            this.VariableListBox.Location = new System.Drawing.Point(12, 36);
            this.VariableListBox.Name = "VariableListBox";
            this.VariableListBox.Size = new System.Drawing.Size(213, 340);
            this.VariableListBox.TabIndex = 6;
            // 
            // ArchiveVariableGroupBox
            // 
            this.ArchiveVariableGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ArchiveVariableGroupBox.Controls.Add(this.DeSelectAllButton);
            this.ArchiveVariableGroupBox.Controls.Add(this.DeSelectOneButton);
            this.ArchiveVariableGroupBox.Controls.Add(this.SelectOneButton);
            this.ArchiveVariableGroupBox.Controls.Add(this.SelectAllButton);
            this.ArchiveVariableGroupBox.Controls.Add(this.SelectedVariableListBox);
            this.ArchiveVariableGroupBox.Controls.Add(this.VariableListBox);
            this.ArchiveVariableGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.Framed;
            this.ArchiveVariableGroupBox.Location = new System.Drawing.Point(12, 41);
            this.ArchiveVariableGroupBox.Name = "ArchiveVariableGroupBox";
            this.ArchiveVariableGroupBox.Size = new System.Drawing.Size(527, 396);
            this.ArchiveVariableGroupBox.TabIndex = 5;
            this.ArchiveVariableGroupBox.TabStop = false;
            this.ArchiveVariableGroupBox.Text = "Archive variable";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.panel1.Controls.Add(this.ArchiveVariableGroupBox);
            this.panel1.Controls.Add(this.ArchiveComboBox);
            this.panel1.Controls.Add(this.ArchiveLabel);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(551, 450);
            this.panel1.TabIndex = 1;
            // 
            // ArchiveLabel
            // 
            this.ArchiveLabel.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.ArchiveLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.SingleLine;
            this.ArchiveLabel.Location = new System.Drawing.Point(12, 13);
            this.ArchiveLabel.Name = "ArchiveLabel";
            this.ArchiveLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Default;
            this.ArchiveLabel.Size = new System.Drawing.Size(124, 19);
            this.ArchiveLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Normal;
            this.ArchiveLabel.TabIndex = 0;
            this.ArchiveLabel.Text = "Archive:";
            this.ArchiveLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // VariableFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 503);
            this.Controls.Add(this.panel1);
            this.Name = "VariableFilter";
            this.ShowAcknowledgeArea = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Variable filter";
            this.Load += new System.EventHandler(this.VariableFilter_Load);
            this.ArchiveVariableGroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
