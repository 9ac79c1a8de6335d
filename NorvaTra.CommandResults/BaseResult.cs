/*
 * Holds a command's outcome as a message, an error list and an HTTP status code, with success
 * worked out from that code alone.
 */
using System.Collections.Generic;
using System.Net;

namespace NorvaTra.CommandResults
{
    public class BaseResult
    {
        public bool IsSuccess
        {
            get
            {
                // Success covers 200, 201, 202, 204 and 304; any other code, such as 400 or 500,
                // reads as failure.
                if (ResponseStatusCode == HttpStatusCode.OK || ResponseStatusCode == HttpStatusCode.Created
                    || ResponseStatusCode == HttpStatusCode.Accepted || ResponseStatusCode == HttpStatusCode.NoContent
                    || ResponseStatusCode == HttpStatusCode.NotModified)
                    return true;

                return false;
            }
        }

        public string Message { get; set; }
        public IList<string> Errors { get; set; }
        public HttpStatusCode ResponseStatusCode { get; set; }
    }
}
