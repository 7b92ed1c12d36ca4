/*
 * Pairs an AltatecUser with a record time; both are set once by the constructor and read-only.
 */
namespace VelraTix.Core.Models.EMISAPI;

public class ConsultationProcessingContext
{
    public AltatecUser User { get; }
    public DateTime RecordDateTime { get; }

    public ConsultationProcessingContext(AltatecUser user, DateTime recordDateTime)
    {
        User = user;
        RecordDateTime = recordDateTime;
    }
}
