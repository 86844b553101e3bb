/*
 * Base for API exceptions that carry an HTTP status code, an ExceptionType and optional Datas, and
 * that round-trip through ApiResponseException. CreateResponse turns an exception into a response,
 * and FromResponse turns a response back by calling the static method registered for its Type.
 * That registry is built lazily by reflection on the first lookup and shared by all callers. A
 * type with no registered factory goes through Default, which picks an ExceptionType from the
 * status code and otherwise falls back to an internal server error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reflection;

namespace Ixsato.Licence.Services.Exceptions
{
    public abstract class ApiException : Exception
    {
        #region Private ExceptionMethods:

        /// <summary>
        /// Maps each ExceptionType to the single factory method that rebuilds it; stays null until
        /// the first TryGetExceptionFactory call fills it.
        /// </summary>
        private static Dictionary<ExceptionType, MethodInfo> _exceptionFactories = null;

        #endregion
        #region Properties :

        public        HttpStatusCode StatusCode    { get; } = HttpStatusCode.InternalServerError;
        protected     ApiResponseException Response { get; }
        public virtual ExceptionType ExceptionType  { get; }

        public virtual Dictionary<String, Object> Datas { get; }

        #endregion
        #region Constructors :

        protected ApiException(ExceptionType exceptionType, String message, HttpStatusCode statusCode, Dictionary<String, Object> datas = null) : base(message)
        {
            this.StatusCode    = statusCode;
            this.Datas         = datas;
            this.ExceptionType = exceptionType;
        }

        #endregion
        #region Methods :

        /// <summary>
        /// The response shares this exception's Datas dictionary rather than receiving a copy.
        /// </summary>
        public virtual ApiResponseException CreateResponse() => new ApiResponseException()
        {
            Message    = this.Message,
            Type       = this.ExceptionType,
            StatusCode = this.StatusCode,
            Datas      = this.Datas
        };

        #endregion
        #region Static methods :

        /// <summary>
        /// Example: for code 404, if no ExceptionType field is tagged DefaultExceptionType(404),
        /// the type stays InternalServerErrorException_Default. Its factory returns a 500 exception
        /// with the given message, so the original 404 status is lost.
        /// </summary>
        public static ApiException Default(HttpStatusCode code, String message)
        {
            ExceptionType defaultExceptionType = ExceptionType.InternalServerErrorException_Default;

            // Takes the first enum field whose attribute code equals the numeric status code.
            foreach (FieldInfo field in typeof(ExceptionType).GetFields().Where(x => x.IsDefined(typeof(DefaultExceptionTypeAttribute))))
            {
                DefaultExceptionTypeAttribute attribute = field.GetCustomAttribute<DefaultExceptionTypeAttribute>();
                
                if (attribute.Code == (Int32)code)
                {
                    defaultExceptionType = (ExceptionType)field.GetValue(null);
                    break;
                }
            }
            
            // The response built here has no Datas, so a chosen factory that reads Datas would
            // throw.
            if (TryGetExceptionFactory(defaultExceptionType, out MethodInfo method)) return _createInstance(method, new ApiResponseException() { Message = message, StatusCode = code, Type = defaultExceptionType });
            
            return ApiInternalServerErrorException.Default(message);
        }

        public static ApiException FromResponse(ApiResponseException response)
        {
            // Invoke wraps any exception thrown inside a factory, such as a missing Datas key, in
            // a TargetInvocationException.
            if (TryGetExceptionFactory(response.Type, out MethodInfo factoryMethod)) return _createInstance(factoryMethod, response);
            else return Default(response.StatusCode, response.Message);
        }

        internal static Boolean TryGetExceptionFactory(ExceptionType exceptionType, out MethodInfo factoryMethod)
        {
            if (_exceptionFactories == null)
            {
                // Built whole before it is published, so another thread never sees it half filled.
                var exceptionFactories = new Dictionary<ExceptionType, MethodInfo>();
                
                foreach (Type type in Assembly.GetExecutingAssembly().GetTypes().Where(t => typeof(ApiException).IsAssignableFrom(t)))
                {
                    // Both public and non-public static methods are scanned, so the private
                    // response overloads in subclasses are found.
                    foreach (MethodInfo factoryMethodInfo in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(x => x.IsDefined(typeof(ExceptionFactoryAttribute))))
                    {
                        ExceptionFactoryAttribute factoryAttribute = factoryMethodInfo.GetCustomAttribute<ExceptionFactoryAttribute>();
                        
                        // When an ExceptionType appears twice, the first method found is kept and
                        // later ones only produce a console warning.
                        if (!exceptionFactories.ContainsKey(factoryAttribute.Type))
                            exceptionFactories.Add(factoryAttribute.Type, factoryMethodInfo);
                        else
                            Console.WriteLine($"WARNING : ExceptionFactory for type {factoryAttribute.Type} has been defined more than once on {type.Name}.");
                    }
                }

                _exceptionFactories = exceptionFactories;
            }

            return _exceptionFactories.TryGetValue(exceptionType, out factoryMethod);
        }
        private static ApiException _createInstance(MethodInfo factoryMethod, ApiResponseException response)
        {
            ParameterInfo[] parameters = factoryMethod.GetParameters();
            // Parameters of type ApiResponseException receive the response and any other parameter
            // is passed as null; a parameterless factory receives an empty array.
            Object[] arguments = new Object[parameters.Length];
            
            for (Int32 p = 0; p < parameters.Length; p++)
                if (parameters[p].ParameterType == typeof(ApiResponseException))
                    arguments[p] = response;

            return factoryMethod.Invoke(null, arguments) as ApiException;
        }

        #endregion
    }
}
