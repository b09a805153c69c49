using System;
using System.Collections.Generic;

namespace FM.Common.Framework.OpenIdConnect
{
    /// <summary>
    /// Thrown by the generated web API clients when a call answers with an unexpected HTTP status or
    /// a body that cannot be read: the status code, the body as received and the response headers.
    /// </summary>
    public class SwaggerException : Exception
    {
        public SwaggerException(string message, string statusCode, string response, IReadOnlyDictionary<string, IEnumerable<string>> headers, Exception innerException)
            : base(message, innerException)
        {
            StatusCode = statusCode;
            Response = response;
            Headers = headers;
        }

        public string StatusCode { get; private set; }

        public string Response { get; private set; }

        public IReadOnlyDictionary<string, IEnumerable<string>> Headers { get; private set; }
    }
}
