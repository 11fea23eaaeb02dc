// Namespaces of the platform and the product that the plug-in's files name in usings but take no type from.
namespace Siemens.Automation.UI { }
namespace Siemens.Automation.Basics.UndoManagement { }
namespace Siemens.Automation.Basics.ConsistencyCheck { }
namespace Siemens.Automation.Basics.DataBinding.EntityAdapters { }
namespace Siemens.Automation.ObjectFrame.Utilities { }
namespace Siemens.Automation.ObjectFrame.Associations { }
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls { }
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Models { }
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Constants { }
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ConnectionNode.TriggerProvisioning { }
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.TriggerCompositeControl.Dialogs { }
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.SharedBusinessLogic.ValidationUtility { }
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.DataAccessObjects.WebAccess { }
namespace Siemens.Welrator.Hmi.WinCCIDB.Common.UIObjects { }
namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.DataAccessObjects { }
