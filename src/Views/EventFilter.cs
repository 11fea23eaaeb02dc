/*
 * Lets the user build a list of event numbers and number ranges plus an archive language, and
 * stores both in the property container obtained from the core object passed to the constructor.
 * Load reads the stored list and language into the list box and combo box. The include and exclude
 * buttons edit the list box in place through IncludeEventItem and ExcludeEventItem, which treat
 * entries such as "7" or "1 - 3" as ascending ranges and merge or split them. OK writes the list
 * and language back and closes. The list box is the working state shared by all these methods, and
 * invalid text box input is swallowed by the click handlers.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using System;
using System.Collections.Generic;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using System.Threading;

namespace Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.Views
{
  public partial class EventFilter : DialogWindow
  {
    /// <summary>
    /// Splits a stored entry into its bounds. Entries are written as "low - high" with spaces,
    /// which the Int64 parsing tolerates, or as a bare number when both bounds are equal. Include
    /// and exclude reject a negative start, so for entries they write the dash is never read as a
    /// sign.
    /// </summary>
    private const char m_ItemSeparator = '-';
    private ICoreObject m_CoreObject;
    /// <summary>
    /// Stays null when the constructor gets no core object or the core object offers no
    /// IPropertyContainer; Load and OK then skip reading and writing settings.
    /// </summary>
    private IPropertyContainer m_PropCont;

    public EventFilter(ICoreObject corObj)
    {
      InitializeComponent();
      // With no core object the dialog is still built, but no settings are read or written and the
      // OK and Reject handlers are not attached.
      if (corObj == null)
      {
        return;
      }
      m_CoreObject = corObj;

      // The direct cast throws if the core object is not a service provider, while the as-cast
      // below yields null when no property container is offered.
      IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
      m_PropCont = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

      ShowAcknowledgeArea = true;

      // Attached here rather than in the designer; Dispose detaches both.
      OkButton.Click += new EventHandler(OkButton_Click);
      RejectButton.Click += new EventHandler(RejectButton_Click);
    }

    /// <summary>
    /// Replaces the designer's fixed captions with localized resource texts; called from Load.
    /// </summary>
    private void UpdateUI()
    {
      this.Text = Resources.DB_EventFilterResX;

      AlarmsGroupBox.MultiLanguageText = (MultiLanguageString)Resources.COM_AlarmsResX;
      SingleEventGroupBox.MultiLanguageText = (MultiLanguageString)Resources.DB_SingleEventResX;
      SingleIncludeButton.MultiLanguageText = (MultiLanguageString)Resources.COM_IncludeResX;
      SingleExcludeButton.MultiLanguageText = (MultiLanguageString)Resources.COM_ExcludeResX;
      MultiEventGroupBox.MultiLanguageText = (MultiLanguageString)Resources.COM_MultiEventResX;
      FromLabel.MultiLanguageText = (MultiLanguageString)Resources.WinCCOLEDB_FromLabelResX;
      ToLabel.MultiLanguageText = (MultiLanguageString)Resources.WinCCOLEDB_ToLabelResX;
      MultiIncludeButton.MultiLanguageText = (MultiLanguageString)Resources.COM_IncludeResX;
      MultiExcludeButton.MultiLanguageText = (MultiLanguageString)Resources.COM_ExcludeResX;
      ArchiveLanguagelabel.MultiLanguageText = (MultiLanguageString)Resources.WinCCOLEDB_ArchiveLanguagelabelResX;
      ChoosenEventLabel.MultiLanguageText = (MultiLanguageString)Resources.COM_ChoosenEventsResX;
      DeleteListButton.MultiLanguageText = (MultiLanguageString)Resources.COM_DeleteListResX;
    }

    /// <summary>
    /// Adds initialRange..finalRange to the list, merging it with each entry it overlaps or
    /// touches, so that one combined entry replaces them at the first affected index. Any failure,
    /// including non-numeric text, is rethrown as IdbcsException.
    /// </summary>
    private void IncludeEventItem(string initialRange, string finalRange)
    {
      try
      {
        // An empty text box makes this throw a format error, which the click handlers swallow.
        long intialValue = Convert.ToInt64(initialRange, System.Threading.Thread.CurrentThread.CurrentCulture);
        long finalValue = Convert.ToInt64(finalRange, System.Threading.Thread.CurrentThread.CurrentCulture);

        // the finalVulue hast to be bigger than the initialValue
        if (finalValue < intialValue || intialValue < 0)
          return;

        int position = -1;
        List<int> positionList = new List<int>();

        // Relies on the entries being in ascending order: the scan stops at the first entry that
        // starts above finalValue.
        foreach (object obj in EventlistBox.Items)
        {
          position = EventlistBox.Items.IndexOf(obj);
          string item = Convert.ToString(obj, System.Threading.Thread.CurrentThread.CurrentCulture);
          string[] splittedRange = item.Split(m_ItemSeparator);

          long itemRangeInitialValue = Convert.ToInt64(splittedRange[0], Thread.CurrentThread.CurrentCulture);
          long itemRangeFinalValue;

          if (splittedRange.Length > 1)
            itemRangeFinalValue = Convert.ToInt64(splittedRange[1], Thread.CurrentThread.CurrentCulture);
          else
            itemRangeFinalValue = itemRangeInitialValue;

          //if the range is already included no one is inserted
          if ((intialValue >= itemRangeInitialValue) && (finalValue <= itemRangeFinalValue))
          {
            // Nothing to add when an existing entry already covers the whole new range, e.g.
            // adding 4..5 to "1 - 10".
            return;
          }

          //if the range is included inside an other 
          //then need to adjust the range in the ListBox
          //Now all consecutives ranges are being adjusted or deleted and at the end a new range is added
          if ((intialValue <= itemRangeInitialValue && finalValue >= itemRangeInitialValue) ||
              (finalValue >= itemRangeFinalValue && intialValue <= itemRangeFinalValue)||
              itemRangeInitialValue - 1 == intialValue || itemRangeFinalValue + 1 == intialValue || itemRangeInitialValue - 1 == finalValue)
          {
            if (!positionList.Contains(position))
              positionList.Add(position);
          }

          // When the loop breaks here, position keeps this entry's index, so a range that touches
          // nothing is inserted before it. Otherwise position is reset to -1 and the new entry is
          // appended.
          if (finalValue < itemRangeInitialValue)
          {
            break;
          }
          position = -1;
        }

        long newIntitialValue = intialValue;
        long newFinalValue = finalValue;

        // The merged entry runs from the first collected entry's start to the last one's end,
        // widened where the new range reaches further. For the example above this gives "1 - 9".
        if (positionList.Count > 0)
        {
          string firstRange = Convert.ToString(EventlistBox.Items[positionList[0]], Thread.CurrentThread.CurrentCulture);
          string lastRange = String.Empty;

          if (positionList.Count > 1)
          lastRange = Convert.ToString(EventlistBox.Items[positionList[positionList.Count-1]], Thread.CurrentThread.CurrentCulture);
          else
              lastRange = firstRange;

          string[] splittedRange = firstRange.Split(m_ItemSeparator);
          string[] splittedLastRange = lastRange.Split(m_ItemSeparator);
          newIntitialValue = Convert.ToInt64(splittedRange[0], Thread.CurrentThread.CurrentCulture);
          if (splittedLastRange.Length > 1)
            newFinalValue = Convert.ToInt64(splittedLastRange[1], Thread.CurrentThread.CurrentCulture);
          else
            newFinalValue = Convert.ToInt64(splittedLastRange[0], Thread.CurrentThread.CurrentCulture);

          if (intialValue < newIntitialValue)
          {
            newIntitialValue = intialValue;
          }

          if (finalValue > newFinalValue)
          {
            newFinalValue = finalValue;
          }

          position = positionList[0];
        }

        string concatenatedRange = String.Empty;
        if (newIntitialValue == newFinalValue)
        {
          concatenatedRange = newIntitialValue.ToString(Thread.CurrentThread.CurrentCulture);
        }
        else
        {
          concatenatedRange = newIntitialValue + " - " + newFinalValue;
        }
        // Removes positionList.Count entries at one index; each removal shifts the next entry into
        // that slot.
        for (long i = 0; i < positionList.Count; i++)
        {
          EventlistBox.Items.RemoveAt(position);
        }
        // Appends when position is -1 or past the end, e.g. after every entry was removed.
        if (EventlistBox.Items.Count > position && position >= 0)
        {
          EventlistBox.Items.Insert(position, concatenatedRange);
        }
        else
        {
          EventlistBox.Items.Add(concatenatedRange);
        }
      }
      catch (Exception e)
      {
        throw new IdbcsException(this.GetType().ToString(), e);
      }
    }

    /// <summary>
    /// Removes initialRange..finalRange from the list, deleting fully covered entries and trimming
    /// or splitting partly covered ones. Failures are rethrown as IdbcsException.
    /// </summary>
    private void ExcludeEventItem(string initialRange, string finalRange)
    {
      try
      {
        long intialValue = Convert.ToInt64(initialRange, Thread.CurrentThread.CurrentCulture);
        long finalValue = Convert.ToInt64(finalRange, Thread.CurrentThread.CurrentCulture);

        // the finalVulue hast to be bigger than the initialValue
        if (finalValue < intialValue || intialValue < 0)
          return;

        List<int> positionList = new List<int>();
        foreach (Object obj in EventlistBox.Items)
        {
          int position = EventlistBox.Items.IndexOf(obj);
          string item = Convert.ToString(obj, Thread.CurrentThread.CurrentCulture);
          string[] splittedRange = item.Split(m_ItemSeparator);

          long itemRangeInitialValue = Convert.ToInt64(splittedRange[0], Thread.CurrentThread.CurrentCulture);
          long itemRangeFinalValue;

          if (splittedRange.Length > 1)
            itemRangeFinalValue = Convert.ToInt64(splittedRange[1], Thread.CurrentThread.CurrentCulture);
          else
            itemRangeFinalValue = itemRangeInitialValue;

          //if the range is included inside an other 
          //then need to adjust the range in the ListBox
          if (intialValue >= itemRangeInitialValue && finalValue <= itemRangeFinalValue)
          {

            //if the range to exclude have one ListBoxItem
            //need to split the ListBoxItem and insert the part in the ListBox
            positionList.Add(position);
            // An entry holding the whole range is the only one affected; it is split below.
            break;

          }
          // Only true overlap counts here; entries merely adjacent to the range are left alone.
          if ((intialValue <= itemRangeInitialValue && finalValue >= itemRangeInitialValue) ||
              (finalValue >= itemRangeFinalValue && intialValue <= itemRangeFinalValue))
          {
            if (!positionList.Contains(position))
              positionList.Add(position); ;
          }
          if (finalValue < itemRangeInitialValue)
          {
            break;
          }
        }
        // Only the first and last collected entries can keep a part: the head of the first below
        // initialValue and the tail of the last above finalValue. Entries between them are fully
        // covered.
        if (positionList.Count > 0)
        {
          string firstRange = Convert.ToString(EventlistBox.Items[positionList[0]], Thread.CurrentThread.CurrentCulture);
          string lastRange = Convert.ToString(EventlistBox.Items[positionList[positionList.Count - 1]], Thread.CurrentThread.CurrentCulture);


          string[] splitedRange = firstRange.Split(m_ItemSeparator);
          string[] splitedLastRange = lastRange.Split(m_ItemSeparator);

          long firstLowLimit = Convert.ToInt64(splitedRange[0], Thread.CurrentThread.CurrentCulture);

          long firstHighLimit;

          if (splitedRange.Length == 2)
            firstHighLimit = Convert.ToInt64(splitedRange[1], Thread.CurrentThread.CurrentCulture);
          else
            firstHighLimit = firstLowLimit;

          long lastLowLimit = Convert.ToInt64(splitedLastRange[0], Thread.CurrentThread.CurrentCulture);

          long lastHighLimit;

          if (splitedLastRange.Length == 2)
            lastHighLimit = Convert.ToInt64(splitedLastRange[1], Thread.CurrentThread.CurrentCulture);
          else
            lastHighLimit = lastLowLimit;

          for (long i = 0; i < positionList.Count; i++)
          {
            // Always removes at the first collected index, since each removal shifts the next
            // entry down.
            EventlistBox.Items.RemoveAt(positionList[0]);
          }

          // -1 for both bounds tells InsertItemRange to insert nothing.
          if (lastHighLimit > finalValue)
            lastLowLimit = finalValue + 1;
          else
            lastHighLimit = lastLowLimit = -1;


          // The tail goes in first, and the head is then inserted at the same index ahead of it,
          // keeping ascending order. Example: excluding 4..6 from "1 - 10" leaves "1 - 3" then "7
          // - 10".
          InsertItemRange(positionList[0], lastLowLimit, lastHighLimit);

          if (firstLowLimit < intialValue)
            firstHighLimit = intialValue - 1;
          else
            firstHighLimit = firstLowLimit = -1;

          InsertItemRange(positionList[0], firstLowLimit, firstHighLimit);
        }
      }
      catch (Exception ex)
      {
        throw new IdbcsException(this.GetType().ToString(), ex);
      }
    }

    /// <summary>
    /// Inserts low..high at affectedIndex, or appends when the index is past the end. Equal bounds
    /// give a single number, -1 for both gives nothing, and a text already in the list is not
    /// inserted again.
    /// </summary>
    private void InsertItemRange(int affectedIndex, long lowItem, long highItem)
    {
      try
      {
        string newRange = String.Empty;
        if (highItem != lowItem)
        {
          newRange = lowItem + " - " + highItem;
        }
        else if (lowItem != -1)
        {
          newRange = lowItem.ToString(System.Threading.Thread.CurrentThread.CurrentCulture);
        }
        if (!String.IsNullOrEmpty(newRange) && !EventlistBox.Items.Contains(newRange))
        {
          if (EventlistBox.Items.Count > affectedIndex)
          {
            EventlistBox.Items.Insert(affectedIndex, newRange);
          }
          else
          {
            EventlistBox.Items.Add(newRange);
          }
        }
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// Fills the language box with localized names, replacing the designer's entries, then loads
    /// the stored event list in its stored order and the archive language when a property container
    /// exists. Argument and IdbcsException failures are swallowed, leaving whatever was loaded so
    /// far.
    /// </summary>
    private void EventFilter_Load(object sender, EventArgs e)
    {
      List<String> archiveLanguages = new List<string>{Resources.COM_GermanResX,
                                                  Resources.COM_EnglishResX,
                                                  Resources.COM_SpanishResX,
                                                  Resources.COM_FrenchResX,
                                                  Resources.WinCCOLEDB_ArchiveLanguageComboBox_ItalianResX,
                                                  Resources.WinCCOLEDB_ArchiveLanguageComboBox_ChineseResX,
                                                  Resources.WinCCOLEDB_ArchiveLanguageComboBox_JapaneseResX    };
      try
      {
        UpdateUI();
        ArchiveLanguageComboBox.Items.Clear();
        foreach (String archiveLanguage in archiveLanguages)
        {
          ArchiveLanguageComboBox.Items.Add(archiveLanguage);
        }
        if (m_PropCont == null)
        {
          return;
        }
        // Both the property and its value are checked, so a missing or unset event list leaves the
        // box empty.
        if (m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.Events"] != null && m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.Events"].PropertyValue != null)
        {
          CoreArrayString list = (CoreArrayString)m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.Events"].PropertyValue;
          foreach (String item in (CoreArray)list)
          {
            EventlistBox.Items.Add(item);
          }
        }
        if (m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.ArchiveLanguage"] != null)
        {
          // The stored text is converted with the OLEDB culture and assigned to the drop-down list
          // whose entries were just replaced by localized names.
          ArchiveLanguageComboBox.Text = Convert.ToString(m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.ArchiveLanguage"].PropertyValue, OLEDBConstants.CultureInformation);
        }
      }
      catch(ArgumentException)
      {
        archiveLanguages = null;
      }
      catch (IdbcsException)
      {
        archiveLanguages = null;
      }
    }

    /// <summary>
    /// Clears all entries; nothing is stored until OK.
    /// </summary>
    private void DeleteListButton_Click(object sender, EventArgs e)
    {
      EventlistBox.Items.Clear();
    }

    /// <summary>
    /// Copies every list entry, in display order, into a new string array and stores it with the
    /// selected language, but only when the container and both properties exist. The dialog is
    /// closed even when nothing was stored.
    /// </summary>
    private void OkButton_Click(object sender, EventArgs e)
    {
      CoreArrayString coreArrayStringList = new CoreArrayString();

      try
      {
        int counter = 0;
        foreach (Object obj in EventlistBox.Items)
        {
          coreArrayStringList.Add(EventlistBox.Items[counter].ToString());

          counter++;
        }

        if (m_PropCont != null && m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.Events"] != null && m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.ArchiveLanguage"] != null)
        {
          m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.Events"].PropertyValue = coreArrayStringList;
          m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IWinCCOLEDBSettingsData.ArchiveLanguage"].PropertyValue = ArchiveLanguageComboBox.Text;
        }
        Close();
      }
      catch (Exception exception)
      {
        // Only invalid-operation and disposed-object failures are swallowed, leaving the dialog
        // open; any other exception propagates.
        if (exception is InvalidOperationException ||
           exception is ObjectDisposedException)
        {
          coreArrayStringList = null;
        }
        else
        {
          throw;
        }
      }
    }

    /// <summary>
    /// Closes without writing anything back.
    /// </summary>
    private void RejectButton_Click(object sender, EventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Passes the same text as both bounds, so a single event is handled as a one-value range.
    /// Failures arrive as IdbcsException and are swallowed, so empty or non-numeric input leaves
    /// the list unchanged.
    /// </summary>
    private void SingleIncludeButton_Click(object sender, EventArgs e)
    {
      try
      {
        IncludeEventItem(SingleTextBox.Text, SingleTextBox.Text);
      }
      catch (IdbcsException)
      {
        sender = null;
      }
    }

    /// <summary>
    /// Uses the From and To boxes as bounds; a To below From, or a negative From, is ignored
    /// without an error.
    /// </summary>
    private void MultiIncludeButton_Click(object sender, EventArgs e)
    {
      try
      {
        IncludeEventItem(MultiFromTextBox.Text, MultiToTextBox.Text);
      }
      catch (IdbcsException)
      {
        sender = null;
      }
    }

    /// <summary>
    /// Excludes one event by passing the same text as both bounds; failures are swallowed as with
    /// including.
    /// </summary>
    private void SingleExcludeButton_Click(object sender, EventArgs e)
    {
      try
      {
        ExcludeEventItem(SingleTextBox.Text, SingleTextBox.Text);
      }
      catch (IdbcsException)
      {
        sender = null;
      }
    }

    /// <summary>
    /// Excludes the From..To range; failures are swallowed as with including.
    /// </summary>
    private void MultiExcludeButton_Click(object sender, EventArgs e)
    {
      try
      {
        ExcludeEventItem(MultiFromTextBox.Text, MultiToTextBox.Text);
      }
      catch (IdbcsException)
      {
        sender = null;
      }

    }

    /// <summary>
    /// Detaches the button handlers added in the constructor. Removing a handler that was never
    /// attached, as happens when the core object was null, has no effect.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (OkButton != null)
        {
          OkButton.Click -= OkButton_Click;
        }

        if (RejectButton != null)
        {
          RejectButton.Click -= RejectButton_Click;
        }

        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }
  }
}
