/*
 * Builds the host window around an OledbProject: a strip with Export and Import buttons above a
 * tab control that gets one page per opened view. The ViewOpened handler is subscribed before the
 * three EditObject commands run, so any view opened while they run is added as a tab. Main builds
 * the project with OledbProject.Build and runs the form.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace OledbHost
{
    /// <summary>
    /// The host's window: the three editors in tabs, Export and Import of the runtime XML.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Command name sent to each command target together with the object to edit.
        /// </summary>
        private const string EditObject = "Application.EditObject";

        private readonly OledbProject m_Project;
        private readonly TabControl m_Tabs = new TabControl { Dock = DockStyle.Fill };

        public MainForm(OledbProject project)
        {
            m_Project = project;
            Text = "WinCC OLEDB provider";
            Width = 1000;
            Height = 700;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            Button exportButton = new Button { Text = "Export...", Width = 100 };
            Button importButton = new Button { Text = "Import...", Width = 100 };
            exportButton.Click += ExportClick;
            importButton.Click += ImportClick;
            buttons.Controls.Add(exportButton);
            buttons.Controls.Add(importButton);
            // The fill-docked tabs are added before the top-docked strip, so WinForms docks the
            // strip first and the tabs take the remaining space; the reverse order would put the
            // tabs under the strip.
            Controls.Add(m_Tabs);
            Controls.Add(buttons);

            // Must be subscribed before the Execute calls below, or views opened by them would get
            // no tab.
            project.ViewService.ViewOpened += ShowView;
            project.ProviderTarget.Execute(new Command(EditObject, project.Provider));
            project.SettingsTarget.Execute(new Command(EditObject, project.Settings));
            project.ConnectionTarget.Execute(new Command(EditObject, project.Connection));
        }

        private void ShowView(IViewStarter starter, string title)
        {
            // AutoScroll lets an editor larger than the page be scrolled.
            TabPage page = new TabPage(title) { AutoScroll = true };
            page.Controls.Add(starter.Control);
            m_Tabs.TabPages.Add(page);
        }

        private void ExportClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "XML Files(.xml)|*.xml" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    m_Project.Export(dialog.FileName);
                }
            }
        }

        private void ImportClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "XML Files(.xml)|*.xml" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        m_Project.Import(dialog.FileName);
                    }
                    catch (Exception ex) when (ex is IdbcsException || ex is XmlException)
                    {
                        MessageBox.Show(this, "The file " + dialog.FileName + " could not be imported.", Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// WinForms and its file dialogs need a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm(OledbProject.Build()));
        }
    }
}
