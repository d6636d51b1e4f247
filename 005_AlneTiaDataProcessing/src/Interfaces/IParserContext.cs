/*
 * Declares the context a document processor works in: an enumerable, cloneable set of rules,
 * together with its rule set name, strategy, insertable names and the ones still missing, its
 * processor factory, and events for found text and regex matches.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using AlneTia.Data.Processing.Text;

namespace AlneTia.Data.Processing.Interfaces {
    public interface IParserContext : IContextMatches, IEnumerable<IRule>, ICloneable {
        bool IsEmpty { get; }

        string RuleSet { get; }

        ParserStrategy Strategy { get; }

        IList<string> Insertables { get; }

        IList<string> MissingInsertables { get; }

        IDocumentProcessorFactory Factory { get; }

        // event handlers
        event KeyValueEventHandler<string, string> TextFound;

        event KeyValueEventHandler<string, Match> MatchFound;
    }
}
