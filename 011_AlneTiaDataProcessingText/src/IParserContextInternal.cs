/*
 * Extends the public parser context with the members rules call back into. Propagate hands a
 * rule's output on, OnMatchFound and OnTextFoundCallback receive named results, and RuleProducer
 * builds rules from XML.
 */
using System;
using System.Collections.Generic;
using AlneTia.Data.Processing.Interfaces;
using System.Text.RegularExpressions;

namespace AlneTia.Data.Processing.Text
{
    public interface IParserContextInternal : IParserContext, IContextMatches, IEnumerable<IRule>, ICloneable
    {
        ITextProvider Propagate(IRule current, ITextProvider text);

		ITextProvider Propagate(IRule current, string text);

        void OnMatchFound(string name, Match match);

        IRuleProducer RuleProducer { get; }

        /// <summary>
        /// Handler signature that RuleBase subscribes to each rule's TextFound event when an
        /// InsertAs name is set.
        /// </summary>
        void OnTextFoundCallback(Object sender, KeyValueEventArgs<string, string> args);

    }
}
