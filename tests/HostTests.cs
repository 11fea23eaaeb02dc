/*
 * Checks the host shell: the main window's editor tabs, the XML layout of an exported fresh
 * project, and the cases in which the edit-object command reports failure.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using OledbHost;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics;
using Siemens.Automation.FrameApplication;
using Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB;
using Xunit;

namespace Tests
{
    public class HostTests
    {
        [Fact]
        public void MainWindowShowsTheThreeEditorsAndExportsAFreshProject()
        {
            OledbProject project = OledbProject.Build();
            using (MainForm mainForm = new MainForm(project))
            {
                TabControl tabs = mainForm.Controls.OfType<TabControl>().Single();
                // The tab titles are compared in order.
                Assert.Equal(new[] { "WinCC OLEDB Provider Configuration View", "WinCC OLEDB settings", "OLEDB Provider Mapping View" },
                    tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
            }
            string file = Path.GetTempFileName();
            // The export goes to a temporary file, which is loaded and deleted before the assert.
            // Its root must hold exactly these three child elements, in this order.
            project.Export(file);
            XmlDocument document = new XmlDocument();
            document.Load(file);
            File.Delete(file);

            Assert.Equal(new[] { "Provider", "GroupWinCCSetting", "DataDescProviderWinCC" },
                document.DocumentElement.ChildNodes.Cast<XmlNode>().Select(node => node.Name));
        }

        [Fact]
        public void EditCommandFailsWithoutASingleObjectOrARegisteredView()
        {
            OledbProject project = OledbProject.Build();

            Assert.Equal(CommandReturnCodes.Failed, project.ProviderTarget.Execute(new Command("Application.EditObject")).ReturnCode);
            // Passing two objects fails as well as passing none.
            Assert.Equal(CommandReturnCodes.Failed,
                project.ProviderTarget.Execute(new Command("Application.EditObject", project.Provider, project.Settings)).ReturnCode);
            // This fresh context holds only a new ViewService, which has no view registered for
            // the provider, so even a single object fails.
            WorkingContext context = new WorkingContext();
            context.AddService(typeof(ViewService), new ViewService(context));
            ProviderCommandTarget target = new ProviderCommandTarget();
            target.Attach(context);
            Assert.Equal(CommandReturnCodes.Failed, target.Execute(new Command("Application.EditObject", project.Provider)).ReturnCode);
        }
    }
}
