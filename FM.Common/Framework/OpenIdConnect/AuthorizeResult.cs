/*
 * Holds the outcome of an authorization attempt: error text, returned data, a user-cancel flag and
 * the request state.
 */
using System;

namespace FM.Common.Framework.OpenIdConnect
{
    public class AuthorizeResult
    {
        public AuthorizeResult()
        {
        }

        public AuthorizeResult(string error)
        {
            Error = error;
        }
        /// <summary>
        /// Whitespace-only error text counts as no error.
        /// </summary>
        public bool IsError => !String.IsNullOrWhiteSpace(Error);        
        public string Error { get; set; }
        public string Data { get; set; }
        public bool UserCancelled { get; set; }
        public AuthorizeState State { get; set; }
    }


}
