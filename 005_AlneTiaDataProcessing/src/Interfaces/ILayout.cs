/*
 * Declares a generic layout: a cloneable, enumerable, text-providing collection of items, grouped
 * into rows and columns, with bounds, translation, search, conversion and change events.
 * IMergingLayout adds a merging tolerance and an event raised when items merge.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using AlneTia.Data.Processing.Text.Layout;

namespace AlneTia.Data.Processing.Interfaces {
    public interface ILayout<T> : IEnumerable<ILayoutItem<T>>, ICloneable, ITextProvider {
        IList<ILayoutItem<T>> Items { get; }

        IList<LayoutItemRowColumn<T>> Columns { get; }

        IList<LayoutItemRowColumn<T>> Rows { get; }

        void Add(ILayoutItem<T> item);

        void Add(ILayout<T> layout);

        void AddRange(IEnumerable<ILayoutItem<T>> items);

        ILayoutItemIterator<T> CreateIterator(ILayoutItem<T> origin);

        List<ILayoutItem<T>> FindAll(Predicate<ILayoutItem<T>> condition);

        void ForEach(Action<ILayoutItem<T>> action);

        /// <summary>
        /// ConvertAll passes each item through the converter to build a layout whose items are of
        /// another type U.
        /// </summary>
        ILayout<U> ConvertAll<U>(Converter<ILayoutItem<T>, ILayoutItem<U>> converter);

        bool TrueForAll(Predicate<ILayoutItem<T>> condition);

        void Clear();

        /// <summary>
        /// The two Translate overloads take the same offset in two forms: a size vector, or
        /// separate x and y amounts.
        /// </summary>
        void Translate(SizeF vector);

        void Translate(float x, float y);

        RectangleF Bounds { get; }

        void Remove(ILayoutItem<T> item);

        SizeF Tolerance { get; }

        IList<ILayoutItem<T>> Flatten();

        event SimpleEventHandler<ILayoutItem<T>> ItemAdded;

        event EventHandler<SimpleMutableEventArgs<ILayoutItem<T>>> AddingItem;

        event SimpleEventHandler<ILayoutItem<T>> ItemRemoved;

        event EventHandler Reset;

        /// <summary>
        /// Uses the YAxisOrder values +1 for Ascending and -1 for Descending.
        /// </summary>
        YAxisOrder YAxisOrder { get; }

        LayoutItemRowColumn<T> FindRow(ILayoutItem<T> item);

        LayoutItemRowColumn<T> FindColumn(ILayoutItem<T> item);
    }

    public interface IMergingLayout<T> : ILayout<T> {
        float MergingTolerance { get; }

        event SimpleEventHandler<ILayoutItem<T>> ItemMerged;
    }
}
