/*
 * Declares string-keyed access to properties through a name-to-PropertyInfo dictionary, with
 * getting and setting by key.
 */
using System.Collections.Generic;
using System.Reflection;

namespace AlneTia.Data.Processing.Interfaces {
    public interface IPropertyMap {
        Dictionary<string, PropertyInfo> PropertyMap { get; }

        object GetValue(string key);

        void SetValue(string key, object value);
    }
}
