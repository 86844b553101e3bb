/*
 * Marks client classes with the API version that ClientBase puts into each route, and falls back
 * to version 1.0 for a class without the mark.
 */
using System;
using System.Linq;
using System.Reflection;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ApiVersionAttribute : Attribute
    {
        public static ApiVersionAttribute Default => new ApiVersionAttribute("1.0");

        public static string GetVersion<T>() where T : ClientBase => GetVersion(typeof(T));

        /// <summary>
        /// Only attributes declared on the class itself count, not inherited ones; with several,
        /// whichever one reflection returns first is used.
        /// </summary>
        public static string GetVersion(Type clientType) => clientType.GetCustomAttributes<ApiVersionAttribute>(false).DefaultIfEmpty(Default).FirstOrDefault().Version;

        public string Version { get; }

        public ApiVersionAttribute(string version)
        {
            Version = version ?? throw new ArgumentNullException(nameof(version));
        }
    }
}
