/*
 * Marks a property or field as persistent, with a SettingLocation and an order. Constructors
 * without a location use SettingLocation.CurrentUser, and those without an order use -1.
 * LanguageDependent is a separate settable flag that starts false; one attribute is allowed per
 * member, and it is inherited.
 */
using System;

namespace AlneTia.Data.Processing.Interfaces
{
    [AttributeUsage(
        AttributeTargets.Property | AttributeTargets.Field,
        Inherited=true, AllowMultiple=false)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute()
            : this(SettingLocation.CurrentUser, -1)
        {
        }

        public PersistentAttribute(SettingLocation location)
            : this(location, -1)
        {
        }

        public PersistentAttribute(SettingLocation location, int order)
        {
            Order = order;
            Location = location;
        }

        public PersistentAttribute(int order)
            : this(SettingLocation.CurrentUser, order)
        {
        }

        public readonly SettingLocation Location;

        public readonly int Order;

        public bool LanguageDependent
        {
            get;
            set;
        }
    }
}
