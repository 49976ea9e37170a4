/*
 * Stand-in for the Sysato.TypeDescription library, which no registry serves: a type descriptor
 * keeps a formatter for each property that an entity registers, and formats that property of an
 * entity with it.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Moonlit;

namespace Sysato.TypeDescription
{
    /// <summary>
    /// What an entity uses to describe its properties for display.
    /// </summary>
    public interface ITypeDescriptorBuilder<T>
    {
        PropertyDescriptorBuilder Property<TProperty>(Expression<Func<T, TProperty>> property);
    }

    /// <summary>
    /// Sets how one property is formatted.
    /// </summary>
    public class PropertyDescriptorBuilder
    {
        private readonly Action<Func<object, string>> _setFormatter;

        public PropertyDescriptorBuilder(Action<Func<object, string>> setFormatter)
        {
            this._setFormatter = setFormatter;
        }

        /// <summary>
        /// Shows the stored int as the Name of the TEnumeration kind with that id.
        /// </summary>
        public void AddEnumerationFormatter<TEnumeration>() where TEnumeration : Enumeration
        {
            this._setFormatter(value => Enumeration.FromValue<TEnumeration>((int) value).Name);
        }
    }

    /// <summary>
    /// The builder that the back end creates and hands to an entity's CreateTypeDescriptor.
    /// </summary>
    public class TypeDescriptorBuilder<T> : ITypeDescriptorBuilder<T>
    {
        private readonly Dictionary<string, Func<object, string>> _formatters = new Dictionary<string, Func<object, string>>();

        public PropertyDescriptorBuilder Property<TProperty>(Expression<Func<T, TProperty>> property)
        {
            var name = ((MemberExpression) property.Body).Member.Name;
            return new PropertyDescriptorBuilder(formatter => this._formatters[name] = formatter);
        }

        /// <summary>
        /// Formats the named property of entity with the formatter registered for it.
        /// </summary>
        public string Format(T entity, string propertyName)
        {
            return this._formatters[propertyName](typeof(T).GetProperty(propertyName).GetValue(entity));
        }
    }
}
