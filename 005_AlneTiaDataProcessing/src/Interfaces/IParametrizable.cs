/*
 * Declares named parameters held as a key-value list, and a WithParameter method that returns an
 * IParametrizable so calls can be chained.
 */
using System.Collections.Generic;

namespace AlneTia.Data.Processing.Interfaces
{
    public interface IParametrizable
    {
        IList<KeyValuePair<string, object>> Parameters { get; }

        IParametrizable WithParameter(string id, object value);
    }
}
