/*
 * Holds a data list's row-info objects in a List. Add rejects entries whose DataField is already
 * present, remembers the first color and the first enabled row-info, and stamps each item with its
 * index and owning data list. Lookups by DataField scan linearly.
 */
using System;
using System.Collections.Generic;
using System.Text;

using AlneTia.Controls;

namespace AlneTia.Controls 
{
  public class IdentifiableObjectNotFoundException : Exception
  {
    public IdentifiableObjectNotFoundException(String message) : base(message) { }
    public IdentifiableObjectNotFoundException(String message, Exception innerException) : base(message, innerException) { }
  }

  public class DataListRowInfoCollection : List<DataListRowInfo>
  {
    private AODataListBase dataList;

    internal DataListRowColorInfo RowColorInfo;
    internal DataListRowEnabledInfo RowEnabledInfo;

    /// <summary>
    /// Declared new, so calls made through List&lt;DataListRowInfo&gt; or IList reach base.Add and
    /// skip these checks. Messages for every existing match are joined by newlines and thrown
    /// before the list changes.
    /// </summary>
    public new DataListRowInfo Add(DataListRowInfo rowInfo)
    {
      // check if we already have the passed column
      string error = null;
      foreach (DataListRowInfo oc in this)
      {
        if (oc.DataField == rowInfo.DataField)
        {
          if (error != null)
            error += Environment.NewLine;
          error += Globals.ResourceHandler.GetString("exception_duplicateRowInfoObject", new object[] { rowInfo.DataField });
        }
      }
      if (error != null)
        throw new Exceptions.DuplicateColumnException(error);

      // remember special rowinfo objects
      if (rowInfo is DataListRowColorInfo)
      {
        // Only the first such object is remembered; later ones are still added but not tracked.
        if (this.RowColorInfo == null)
          this.RowColorInfo = (DataListRowColorInfo)rowInfo;
      }
      else if (rowInfo is DataListRowEnabledInfo)
      {
        if (this.RowEnabledInfo == null)
          this.RowEnabledInfo = (DataListRowEnabledInfo)rowInfo;
      }

      // add new column to List
      base.Add(rowInfo);
      // The item was appended, so its index is the last position.
      rowInfo.index = Count - 1;
      rowInfo.DataList = this.dataList;
      return rowInfo;
    }

    /// <summary>
    /// Unlike Add, there is no duplicate check or special-object tracking here, and only the
    /// inserted item's index field is set.
    /// </summary>
    public new void Insert(int index, DataListRowInfo rowInfo)
    {
      // insert new column to List
      base.Insert(index, rowInfo);
      rowInfo.index = index;
      rowInfo.DataList = this.dataList;
    }

    public bool Exists(string dataField)
    {
      for (int i = 0; i < this.Count; i++)
      {
        DataListRowInfo rowInfo = this[i];
        if (rowInfo.DataField == dataField)
        {
          return true;
        }
      }
      return false;
    }

    public DataListRowInfo FindRowInfoObject(string dataField) 
    {
      for (int i = 0; i < this.Count; i++){
        DataListRowInfo rowInfo = this[i];
        if (rowInfo.DataField == dataField)
        {
          return rowInfo;
        }
      }
      // Returns null when no entry has that DataField.
      return null;
    }

    public DataListRowInfoCollection(AODataListBase dataList)
    {
      this.dataList = dataList;
    }
  }
}
