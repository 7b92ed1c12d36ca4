/*
 * Names the headings a consultation entry can fall under, numbered implicitly from zero.
 */
namespace VelraTix.Core.Enums
{
    // Enum for consultation headers
    public enum ConsultationHeaders
    {
        /// <summary>
        /// Problem is 0 and the default; inserting members shifts later values.
        /// </summary>
        Problem,
        Examination,
        History,
        Diagnosis,
        Plan,
        Comment,
        Family_History,
        Social,
        Medication,
        Follow_Up,
        Procedure,
        Test_Request,
        Referral,
        Document,
        Allergy,
        Care_Plan,
        Additional,
        Assessment,
        Result,
        AlertType,
        MRC,
    }
}
