/*
 * Request types that each add one concern to JesterRequestModel: a referral template, a summary
 * verbosity defaulting to Standard, or a quick referral's title, description and questions. The
 * strings and the list start empty rather than null.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using System.Collections.Generic;

namespace VelraTix.Core
{
    public class ReferralLetterRequest : JesterRequestModel
    {
        public ReferralTemplate ReferralTemplate;
    }

    public class ConsultationRequest : JesterRequestModel
    {
        public SummaryVerbosity Verbosity = SummaryVerbosity.Standard;
    }

    public class QuickReferral : JesterRequestModel
    {
        public string ReferralTitle { get; set; } = string.Empty;
        public string ReferralDescription { get; set; } = string.Empty;
        public List<QuickReferralQuestion> Questions { get; set; } = [];
    }
}
