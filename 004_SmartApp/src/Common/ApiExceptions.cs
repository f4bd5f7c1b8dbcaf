using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net;
using SmartApp.Resources;
using Newtonsoft.Json;

namespace SmartApp.Common
{
    /// <summary>
    /// For now there is only this error style.
    /// </summary>
    public class ApiResponseException : ApiException
    {
        /// <summary>
        /// Defaults to ServiceUnavailable unless the creator sets another code.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; } = HttpStatusCode.ServiceUnavailable;

        public ApiResponseException(String Message, Exception cause = null) :
            base(Message, cause)
        {
        }
    }

    public class ApiNetworkException : ApiException
    {
        /// <summary>
        /// Always uses the localized no-server-connection message, and the underlying cause is
        /// kept.
        /// </summary>
        public ApiNetworkException(Exception cause = null) : base(Strings.no_server_connection, cause)
        {
        }
    }

    /// <summary>
    /// The server no longer has the alarm (HTTP 412), so it cannot be answered.
    /// </summary>
    public class AlreadyClosedAlarmException : ApiException
    {
        public AlreadyClosedAlarmException(Exception cause = null) : base(Strings.AlarmAlreadyClosed, cause)
        {
        }
    }
}
