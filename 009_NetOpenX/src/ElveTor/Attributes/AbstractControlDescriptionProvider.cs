/*
 * Redirects TypeDescriptor requests for TAbstract to TBase. When TAbstract is asked for, both the
 * reflection-type lookup and instance creation answer with TBase. Every other request goes to the
 * provider that was registered for TAbstract when this provider was built.
 */
using System;
using System.ComponentModel;

namespace ElveTor.Attributes
{
    public class AbstractControlDescriptionProvider<TAbstract, TBase> : TypeDescriptionProvider
    {
        public AbstractControlDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(TAbstract)))
        {
        }

        public override Type GetReflectionType(Type objectType, object instance)
        {
            if (objectType == typeof(TAbstract))
                return typeof(TBase);
            return base.GetReflectionType(objectType, instance);
        }

        public override object CreateInstance(IServiceProvider provider, Type objectType, Type[] argTypes, object[] args)
        {
            if (objectType == typeof(TAbstract))
                objectType = typeof(TBase);
            return base.CreateInstance(provider, objectType, argTypes, args);
        }
    }
}
