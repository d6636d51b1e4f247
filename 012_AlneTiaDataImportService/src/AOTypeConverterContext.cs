namespace AlneTia.Data.Import.Service
{
    /// <summary>
    /// Type descriptor context describing a single property for type conversion.
    /// </summary>
    internal class AOTypeConverterContext : System.ComponentModel.ITypeDescriptorContext, System.IServiceProvider
    {
        /// <summary>
        /// The descriptor is the only thing this context supplies to a converter, so a converter
        /// can read the property's attributes but never the target instance.
        /// </summary>
        private readonly System.ComponentModel.PropertyDescriptor propertyDescriptor;

        /// <summary>
        /// Initializes a new instance of the <see cref="AOTypeConverterContext"/> class.
        /// </summary>
        /// <param name="descriptor">A description of the property being inspected.</param>
        public AOTypeConverterContext(System.ComponentModel.PropertyDescriptor descriptor)
        {
            // Null is rejected here so that PropertyDescriptor never returns null to a converter
            // that relies on it.
            if (descriptor == null) throw new System.ArgumentNullException("descriptor");
            this.propertyDescriptor = descriptor;
        }

        /// <summary>
        /// Gets the container representing this <see cref="T:System.ComponentModel.TypeDescriptor"/> request.
        /// </summary>
        public System.ComponentModel.IContainer Container
        {
            // No container exists for an import target, so converters that ask for one get null.
            get { return null; }
        }

        /// <summary>
        /// Gets the object that is connected with this <see cref="T:System.ComponentModel.TypeDescriptor"/> request.
        /// </summary>
        public object Instance
        {
            // Null because the context is built before the descriptor's value is set, and no
            // instance is passed to it.
            get { return null; }
        }

        /// <summary>
        /// Called when the component has changed; does nothing.
        /// </summary>
        public void OnComponentChanged() { }

        /// <summary>
        /// Called when the component is about to change.
        /// </summary>
        /// <returns>value indicating wether it can be changed</returns>
        public bool OnComponentChanging()
        {
            // Always allows the change, since no designer or change tracking takes part in an
            // import.
            return true;
        }

        /// <summary>
        /// Gets the <see cref="T:System.ComponentModel.PropertyDescriptor"/> describing the property causing this invokation to occur, if any.
        /// </summary>
        public System.ComponentModel.PropertyDescriptor PropertyDescriptor
        {
            get { return this.propertyDescriptor; }
        }

        /// <summary>
        /// Gets the service object of the specified type.
        /// </summary>
        /// <param name="serviceType">An object representing the type of service you want to retrieve.</param>
        public object GetService(System.Type serviceType)
        {
            // No services are offered; a converter that requests one must cope with null.
            return null;
        }
    }

}
