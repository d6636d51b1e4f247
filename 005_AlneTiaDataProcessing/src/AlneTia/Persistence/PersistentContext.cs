/*
 * A minimal ITypeDescriptorContext that carries only an object and one of its property
 * descriptors, for passing to type converters and similar code. It has no container and provides
 * no services, since both return null. It always allows a change and does nothing when notified
 * that one has happened.
 */
using System;
using System.ComponentModel;

namespace AlneTia.Persistence
{
    public class PersistentContext : ITypeDescriptorContext, IServiceProvider
    {
        PropertyDescriptor m_Descriptor;
        object m_Target;

        public PersistentContext(object instance, PropertyDescriptor descriptor)
        {
            m_Descriptor = descriptor;
            m_Target = instance;
        }

        public IContainer Container
        {
            get
            {
                return null;
            }
        }

        public object Instance
        {
            get
            {
                return m_Target;
            }
        }

        public void OnComponentChanged()
        {
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public PropertyDescriptor PropertyDescriptor
        {
            get
            {
                return m_Descriptor;
            }
        }

        public object GetService(System.Type serviceType)
        {
            return null;
        }
    }
}
