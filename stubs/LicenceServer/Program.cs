// Stand-in for the licence service, which can't be had here. Like every stand-in of a licence
// server it refuses every request: 401 with the service's error body, type 202 (credentials error),
// naming the refused method and path. It never answers yes.
using System;
using System.Net;
using System.Text;
using Ixsato.Licence.Services.Exceptions;
using Newtonsoft.Json;

namespace LicenceServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var prefix = $"http://127.0.0.1:{int.Parse(args[0])}/";
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("Licence service stand-in refusing every request at " + prefix);
            while (true)
            {
                var context = listener.GetContext();
                var message = $"Licence service stand-in: {context.Request.HttpMethod} {context.Request.Url.AbsolutePath} refused";
                var refusal = new ApiResponseException { Message = message, StatusCode = HttpStatusCode.Unauthorized, Type = ExceptionType.UnauthorizedException_CredentialsError };
                var body = new ApiServerResponseException { Error = new ApiServerErrorException { Code = "ApiResponseException", Message = message, InnerError = JsonConvert.SerializeObject(refusal) } };
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body));
                Console.WriteLine(message);
                context.Response.StatusCode = (int)HttpStatusCode.Unauthorized;
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
