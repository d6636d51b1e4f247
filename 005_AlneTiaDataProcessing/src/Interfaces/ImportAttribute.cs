using System;

namespace AlneTia.Data.Processing.Interfaces
{
    /// <summary>
    /// Marks a field or property to be filled from the named ContextMatches property; one per
    /// member and not inherited.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
    public class ImportAttribute : Attribute
    {

        #region public constructors


        /// <summary>
        /// Initializes a new instance of the <see cref="ImportAttribute"/> class.
        /// </summary>
        /// <param name="propertyName">The name of a ContextMatches property to be injected into the the member on which this attribute is defined.</param>
        public ImportAttribute(string propertyName)
        {
            this.propertyName = propertyName;
            // Defaults to injecting from the default (main) context.
            useContext = false;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="ImportAttribute"/> class.
        /// </summary>
        /// <param name="propertyName">The name of a ContextMatches property to be injected into the the member on which this attribute is defined.</param>
        /// <param name="useContext">if set to <c>true</c> injection is to be done with ContextMatches <c>context</c> parameter rather than <c>default</c>.</param>
        public ImportAttribute(string propertyName, bool useContext)
        {
            this.propertyName = propertyName;
            // True selects the context parameter rather than the default one.
            this.useContext = useContext;
        }


        #endregion

        
        #region public properties


        /// <summary>
        /// Gets the name of the match property to map to.
        /// </summary>
        /// <value>The name of the ContextMatches property.</value>
        public string PropertyName { get { return propertyName; } }


        /// <summary>
        /// Gets or sets a value indicating whether the <c>Context</c> on which to match is to be used.
        /// </summary>
        /// <value>If <c>true</c>, the context is used, otherwise the default (main) context is being used.</value>
        public bool UseContext { get { return useContext; } set { useContext = value; } }


        #endregion


        #region private fields


        private string propertyName;
        private bool useContext;


        #endregion

    }
}
