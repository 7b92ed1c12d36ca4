/*
 * Carries a referral submission's outcome: a success flag, an optional HTTP status, the resulting
 * ClientRecord and an error message.
 */
using VelraTix.Models;
using VelraTix.Models.MidaTo;
using VelraTix.SharedLibrary.MidaTo.Models;
using Newtonsoft.Json;
using System.Net;

namespace VelraTix.PlatformServices
{
    public class ReferralSubmissionResult
    {
        public bool IsSuccess { get; set; }
        public HttpStatusCode? StatusCode { get; set; }
        public ClientRecord ClientRecord { get; set; }
        public string ErrorMessage { get; set; }
    }
}
