namespace AlneTia.Data.Import.Service
{
    /// <summary>
    /// runtime specific type which creates a new target out of a typeholder.
    /// </summary>
    public class TargetCreator<T> where T : class
    {
        /// <summary>
        /// builds a new instance of the target class out of the matches
        /// </summary>
        /// <param name="matches">contains a dictionary of prop name dest/matches</param>
        public T CreateFrom(AlneTia.Data.Processing.Interfaces.IContextMatches matches)
        {
            if (matches == null) throw new System.ArgumentNullException("matches");
            // T needs a public parameterless constructor, or Activator throws.
            T result = System.Activator.CreateInstance(typeof(T)) as T;
            this.MapContextToTarget(matches, result);
            return result;
        }

        /// <summary>
        /// extracts mapped attributes from the target element and tries to set the value from the matches.
        /// </summary>
        private void MapContextToTarget(AlneTia.Data.Processing.Interfaces.IContextMatches matches, object target)
        {
            // Properties are handled one at a time in descriptor order, and each one reads only
            // its own match, so the order does not change the result.
            foreach (System.ComponentModel.PropertyDescriptor descriptor in this.GetImportableProperties(target))
            {
                // This cast cannot yield null, because GetImportableProperties keeps only
                // descriptors that carry an ImportAttribute.
                AlneTia.Data.Processing.Interfaces.ImportAttribute attr = (AlneTia.Data.Processing.Interfaces.ImportAttribute)descriptor.Attributes[typeof(AlneTia.Data.Processing.Interfaces.ImportAttribute)];
                System.ComponentModel.TypeConverter converter = descriptor.Converter;
                AOTypeConverterContext context = new AOTypeConverterContext(descriptor);
                // A context-bound property gets the whole matches object, not a single string.
                if (attr.UseContext)
                {                    
                    // The check is for string, but the matches object is what gets passed, so the
                    // converter has to accept that object in ConvertFrom.
                    if (converter.CanConvertFrom(context, typeof(string)))
                    {
                        object value = converter.ConvertFrom(context, System.Globalization.CultureInfo.InvariantCulture, matches);
                        // A null result leaves the constructor's default value in place instead of
                        // overwriting it.
                        if (value != null)
                            descriptor.SetValue(target, value);
                    }
                }
                else if (matches.Matches.ContainsKey(attr.PropertyName))
                {
                    string match = matches.Matches[attr.PropertyName];
                    // A string property takes the match as it is, with no converter call, so an
                    // empty match stays an empty string.
                    if (typeof(string) == descriptor.PropertyType)
                    {
                        descriptor.SetValue(target, match);
                    }
                    else
                    {
                        // A type with no string conversion is skipped without an error.
                        if (converter.CanConvertFrom(context, typeof(string)))
                        {
                            // The invariant culture makes "1.5" parse the same way whatever
                            // culture the service runs under; a badly formatted match throws from
                            // here.
                            object value = converter.ConvertFromString(context, System.Globalization.CultureInfo.InvariantCulture, match);
                            if (value != null)
                                descriptor.SetValue(target, value);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Gets the properties of the target that carry an import attribute.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <returns>
        /// a list with the PropertyDescriptors of the importable properties
        /// </returns>
        private System.Collections.Generic.List<System.ComponentModel.PropertyDescriptor> GetImportableProperties(object target)
        {
            System.Collections.Generic.List<System.ComponentModel.PropertyDescriptor> result = new System.Collections.Generic.List<System.ComponentModel.PropertyDescriptor>();
            foreach (System.ComponentModel.PropertyDescriptor descriptor in System.ComponentModel.TypeDescriptor.GetProperties(target))
            {
                // The loop stops at the first ImportAttribute, so a property with several of them
                // is added only once.
                foreach (System.Attribute attr in descriptor.Attributes)
                {
                    AlneTia.Data.Processing.Interfaces.ImportAttribute importAttribute = attr as AlneTia.Data.Processing.Interfaces.ImportAttribute;
                    if (importAttribute != null)
                    {
                        result.Add(descriptor);
                        break;
                    }
                }
            }
            return result;
        }
    }
}
