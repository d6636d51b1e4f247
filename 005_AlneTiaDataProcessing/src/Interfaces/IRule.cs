/*
 * Declares a text rule that turns one text provider into another, may chain further rules, and
 * reports found text through an event. UsingRule lists the kinds of rule.
 */
using System;
using System.Collections.Generic;

namespace AlneTia.Data.Processing.Interfaces {
    public interface IRule : ICloneable {
        ITextProvider DoAction(ITextProvider input);

        string Name { get; }

        event KeyValueEventHandler<string, string> TextFound;

        string InsertAs { get; }

        IList<IRule> ChainedRules { get; }

        IList<String> Insertables { get; }
    }

    public enum UsingRule {
        Match,
        Replace,
        RegEx,
        DigitsOnly
    }
}
