/*
 * Stand-in for the Moonlit library, which no registry serves: only the members that the module
 * calls. Enumeration keeps a kind's id and name, and FromValue finds the kind of a stored id among
 * the public static fields of its class.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Moonlit
{
    /// <summary>
    /// Names a type by a stable alias.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TypeAliasAttribute : Attribute
    {
        public TypeAliasAttribute(string alias)
        {
        }
    }

    /// <summary>
    /// A kind with a fixed id and a display name, exposed as static fields of its class.
    /// </summary>
    public abstract class Enumeration
    {
        protected Enumeration(int id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        public int Id { get; }

        public string Name { get; }

        /// <summary>
        /// Returns the static instance of T whose Id is id; an unknown id throws
        /// InvalidOperationException.
        /// </summary>
        public static T FromValue<T>(int id) where T : Enumeration
        {
            return typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(field => field.GetValue(null))
                .OfType<T>()
                .First(item => item.Id == id);
        }
    }
}

namespace Moonlit.Domain
{
    public class DomainEntity
    {
    }
}

namespace Moonlit.Data
{
    public interface IEntity<TKey>
    {
    }
}

namespace Moonlit.WeixinMP
{
    public interface IWeixinMPClient
    {
    }
}
