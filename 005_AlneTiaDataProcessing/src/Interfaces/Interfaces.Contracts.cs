/*
 * Shared enums, a delegate and interfaces for the processing library: direction and alignment
 * enums, a comparison operator set, and contracts for filters, iterators, identifiable and
 * configurable objects, document and layout providers, expression evaluators, font traits,
 * monikers and context matches. Only declarations are here; implementations supply the behaviour.
 */
using AlneTia.Data.Processing.Text;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Compass directions used to move through a layout with ILayoutItemIterator.
    /// </summary>
    public enum GeoDirection
    {
        North,
        East,
        South,
        West
    }


    /// <summary>
    /// Bit flags, so Bidirectional equals 3 and holds both Direct and Reversed; test single
    /// directions by masking rather than by equality.
    /// </summary>
    [Flags]
    public enum CoDirection : uint
    {
        None = 0x00,
        Direct = 0x01,
        Reversed = 0x02,
        Bidirectional = Direct | Reversed
    }

    
    /// <summary>
    /// The numeric values are explicit, so casts to and from int keep Top as 0 and Bottom as 1.
    /// </summary>
    public enum CellVerticalAlignment
    {
        Top = 0,
        Bottom = 1
    }


    public enum ComparisonOperator
    {
        Equals,
        NotEquals,
        GreaterThan,
        GreaterOrEqual,
        LessThan,
        LessOrEqual
    }


    public delegate void CustomMergeEventHandler<T>(object sender, CustomMergeEventArgs<T> args);


    /// <summary>
    /// T is limited to reference types; Check hands out the predicate that decides whether an item
    /// passes.
    /// </summary>
    public interface IFilter<T> where T : class
    {
        Predicate<T> Check { get; }
    }


    /// <summary>
    /// SearchFor takes a condition and an entry and returns the matching items as a list.
    /// </summary>
    public interface IIterator<T>
    {
        IList<T> SearchFor(Predicate<T> condition, T entry);
    }


    public interface IIdentifiable<T> where T : IEquatable<T>
    {
        T Id { get; }
    }


    public interface IIterable<T> where T : IEquatable<T>
    {
        IIterator<T> Iterator { get; }
    }


    public interface IConfigurable
    {
        IDictionary<string, string> Parameters { get; }
    }


    public interface IKeyValue<T, U>
    {
        T Key { get; }
        U Value { get; }
    }


    public interface IDocumentContainer<T> where T : ITextProvider
    {
        List<T> Documents { get; }
    }


	public interface IDocumentProvider
	{
		ITextProvider Document { get; }
	}


    public interface IFileSystemObject
    {
        FileInfo FileInfo { get; }
    }


    /// <summary>
    /// Evaluate has a parameterless form and a params form; Method exposes the reflected method the
    /// evaluator is built on.
    /// </summary>
    public interface IExpressionEvaluator
    {
        object Evaluate();
        object Evaluate(params object[] parameters);

        MethodInfo Method { get; }
    }


    public interface IFontTraits
    {
        string FontFace { get; }
        float FontSize { get; }
        FontStyle FontStyle { get; }
        Color Color { get; }
    }


    public interface IFunctor<T>
    {
        T Value { get; }
    }


    /// <summary>
    /// The non-generic form carries its value as object, with Type naming its type.
    /// </summary>
    public interface IFunctor : IFunctor<object>
    {
        Type Type { get; }
    }


    public interface ILayoutItem
    {
        int Page { get; }
        RectangleF Bounds { get; }
        void Offset(SizeF vector);
    }


    /// <summary>
    /// Adds typed contents, cloning and equality to a layout item's page, bounds and Offset.
    /// </summary>
    public interface ILayoutItem<T> : ILayoutItem, ICloneable, IEquatable<ILayoutItem<T>>
    {
        T Contents { get; }
    }


    /// <summary>
    /// Navigate returns an iterator positioned in the given direction, while GetNeighbour returns
    /// the neighbouring item itself.
    /// </summary>
    public interface ILayoutItemIterator<T> : ICloneable
    {
        ILayoutItem<T> Value { get; }
        ILayoutItemIterator<T> Navigate(GeoDirection direction);
        ILayoutItem<T> GetNeighbour(GeoDirection direction);
    }


    public interface ILayoutProvider<T>
    {
        ILayout<T> Layout { get; }
    }


    /// <summary>
    /// The generic form adds a string-keyed Properties dictionary of T values to IPropertyMap.
    /// </summary>
    public interface ILateBound<T> : IPropertyMap
    {
        Dictionary<string, T> Properties { get; }
    }


    public interface ILateBound : IPropertyMap
    {
    }


    public interface IFileMoniker : IMoniker
    {

        #region public properties


        /// <summary>
        /// The underlying file infos of the stream of this moniker.
        /// </summary>
        FileInfo Info { get; }


        #endregion

    }


    /// <summary>
    /// Matches maps names to matched text, both as strings.
    /// </summary>
    public interface IContextMatches
    {

        #region public properties


        Dictionary<string, string> Matches { get; }


        #endregion

    }


    /// <summary>
    /// Adds a list of imported images next to the text matches.
    /// </summary>
    public interface IContextMatchesWithImages : IContextMatches
    {
        #region public properties


        IList<ImportImage> Images { get; }


        #endregion
        
    }


    public interface ICompatible<T>
    {

        #region public methods


        /// <summary>
        /// Determines whether this instance is compatible with the given instance.
        /// </summary>
        /// <param name="t">The instance to test.</param>
        /// <returns>
        /// <c>true</c> if the instance is compatible; otherwise, <c>false</c>.
        /// </returns>
        bool CompatibleWith(T t);


        #endregion

	}
}
