/*
 * ExceptionFactory marks the static method that ApiException registers to rebuild one
 * ExceptionType. DefaultExceptionType tags ExceptionType fields with the HTTP code that
 * ApiException.Default matches against.
 */
using System;

namespace Ixsato.Licence.Services.Exceptions
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ExceptionFactoryAttribute : Attribute
    {
        public ExceptionFactoryAttribute(ExceptionType code) => this.Type = code;

        public ExceptionType Type { get; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class DefaultExceptionTypeAttribute : Attribute
    {
        public DefaultExceptionTypeAttribute(Int32 code) => this.Code = code;
        
        public Int32 Code { get; }
    }
}
