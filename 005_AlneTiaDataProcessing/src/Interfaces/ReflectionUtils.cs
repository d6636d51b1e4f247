/*
 * Collects the library's shared delegates and enums: event handler shapes over SimpleEventArgs,
 * ValidateEventArgs and KeyValueEventArgs, and a Mutation delegate that maps a T to a T. The enums
 * cover axis order, spatial relations, search direction, matching options, duplicate handling and
 * parser strategy, among others. The file also holds the ISearchPattern contract.
 */
using System;


namespace AlneTia.Data.Processing.Interfaces {
    public delegate void SimpleEventHandler<T>(object sender, SimpleEventArgs<T> args);

    public delegate void ValidateEventHandler<T>(object sender, ValidateEventArgs<T> args);

    public delegate void KeyValueEventHandler<T, U>(object sender, KeyValueEventArgs<T, U> args);

    public delegate T Mutation<T>(T t);

    public enum YAxisOrder {
        Ascending = 1,
        Descending = -1
    }

    public enum MutualRelationship {
        None,
        HorizontalDirect,
        HorizontalReversed,
        VerticalDirect,
        VerticalReversed,
        LeftDominates,
        RightDominates,
        Overlapping
    }

    /// <summary>
    /// Flags enum: Both is the bitwise OR of Vertical (1) and Horizontal (2), so its value is 3.
    /// </summary>
    [Flags]
    public enum SpatialOrientation {
        None = 0,
        Vertical = 1<<0,
        Horizontal = 1<<1,
        Both = Vertical | Horizontal
    }

    [Flags]
    public enum SearchDirection : uint {
        Forward = 1<<0,
        Backward = 1 << 1
    }

    /// <summary>
    /// Flags enum: each member takes its own bit, from 1 up to 64, so options combine with OR; for
    /// example, Word | Pattern gives 1 | 2 = 3.
    /// </summary>
    [Flags]
    public enum MatchingStrategy : uint {
        Word = 1<<0,
        Pattern = 1 << 1,
        Words = 1 << 2,
        Patterns = 1 << 3,
        TypingFriendly = 1 << 4,
        Fuzzy1 = 1<<5,
        Fuzzy2 = 1<<6
    }

    public enum SettingLocation {
        LocalMachine,
        CurrentUser
    }

    public interface ISearchPattern {
        string Value { get; }

        bool IgnoreCase { get; }

        MatchingStrategy Strategy { get; }
    }

    /// <summary>
    /// Each alias shares its value with a primary member, so DoNothing equals Leave (0) and Replace
    /// equals Overwrite. The paired names compare equal, and ToString may return either one.
    /// </summary>
    public enum IfDuplicateFoundBehavior {
        Leave = 0,
        Append,
        Prepend,
        Overwrite,
        Throw,
        Accumulate,
        Multiply,
        DoNothing = Leave,
        AppendWithNewLine = Append,
        PrependWithNewLine = Prepend,
        Replace = Overwrite,
        MultiplyNumbers = Multiply
    }

    public enum ParserStrategy {
        Parse = 0,
        Transform,
        Normalize,
        Validate,
        Parsing = Parse,
        Parser = Parse,
        Transformation = Transform,
        Normalization = Normalize,
        Normalizer = Normalize,
        Validation = Validate,
        Validator = Validate
    }

    public enum LikenessOperator {
        Like,
        NotLike
    }

    public enum UnitMeaning {
        Physical,
        Logical
    }

    public enum MergeBehavior {
        None,
        LeftWins,
        RightWins,
        Merge
    }

    [Flags]
    public enum KeyboardModifiers
    {
        None=0,
        Alt=1 << 0,
        Shift=1<<1,
        Control=1<<2
    }

    public enum SimpleColumnAlignment
    {
        Left,
        Centered,
        Right
    }
}
