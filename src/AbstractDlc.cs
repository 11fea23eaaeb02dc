using Siemens.Automation.Basics;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB
{
    /// <summary>
    /// Abstract DLC serves as basic class for all DLCs.
    /// All settings-specific DLCs should be derived from this class.
    /// </summary>
    public abstract class AbstractDlc : IDlc
    {
        //----------------------------------------------------------------------
        #region "Fields"
        //----------------------------------------------------------------------
        IWorkingContext m_WorkingContext; // see workingContext field documentation


        /// <summary>
        /// Dlc is Atached to the PM
        /// Performs the operations to be carried when the DLC is Attached to the core
        /// </summary>
        /// <param name="workingContext">The working context to which the DLC is attached</param>
        /// <returns>Returns true if attached else returns false</returns>

        public bool Attach(IWorkingContext workingContext)
        {
            //Assign references
            m_WorkingContext = workingContext;
            // Always reports success; the context is only stored.
            return true;
        }

        #region abstract members

        #region PM event handlers

        /// <summary>
        /// PM closing event handler
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void projectManager_Closing(object sender, System.EventArgs e) { }
        /// <summary>
        /// PM Saving event handler
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="e">Not used</param>
        private void projectManager_Saving(object sender,
            CancelEventArgs e)
        { }
        #endregion

        #region abstract members

        /// <summary>
        /// Always allows unloading.
        /// </summary>
        public PreDetachResults CanUnload
        {
            get { return PreDetachResults.Yes; }
        }

        public string ClassName
        {
            // The runtime type's full name, so each derived DLC reports its own class rather than
            // AbstractDlc.
            get { return GetType().ToString(); }
        }

        /// <summary>
        /// Clone the DLC
        /// </summary>
        /// <param name="workingContext"></param>
        /// <returns></returns>
        public IDlc Clone(IWorkingContext workingContext)
        {
            return null;
        }

        /// <summary>
        /// Dlc is Detached from the PM
        /// Performs the operations to be carried when the DLC is Detached from the core
        /// </summary>
        public void Detach()
        {
        }

        public void PostAttach()
        {
        }

        public void PreDetach()
        {
        }

        /// <summary>
        /// Reference to the context for non statical access to PM and other engineering tools tools
        /// </summary>
        public IWorkingContext WorkingContext
        {
            // Null until Attach has been called. Detach does not clear it, so the reference is
            // kept afterwards.
            get { return m_WorkingContext; }
        }

        #endregion

        #endregion
        #endregion
    }
}
