/*
 * Declares a simple table of typed rows with named columns. Rows are added one at a time and
 * removed by index, and events are raised before a row is added, after it is added, and when one
 * is being removed.
 */
using System;
using System.Collections.Generic;

using AlneTia.Data.Processing.Interfaces;


namespace AlneTia.Data.Processing.Interfaces {
    public interface ISimpleTable<TItem> : IEnumerable<SimpleRow<TItem>> {
         IList<string> ColumnNames { get; }

         IList<SimpleColumn> Columns { get; }

         IList<SimpleRow<TItem>> Rows { get; }

         void AddRow(SimpleRow<TItem> row);

         SimpleRow<TItem> RemoveAt(int index);

         event EventHandler<SimpleMutableEventArgs<SimpleRow<TItem>>> AddingRow;

         event SimpleEventHandler<SimpleRow<TItem>> AddedRow;

         event SimpleEventHandler<SimpleRow<TItem>> RemovingRow;
    }
}
