/*
 * Builds a WhatsApp signpost activity from a response record's delivery details and a patient's
 * identity, contact and demographic fields.
 */
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using static VelraTix.Core.Models.MidaTo.WhatsAppSignpostResponse;

namespace VelraTix.Core.Mappers;

public static class WhatsappResponseToActivityMapper
{
    public static WhatsappSignpostActivity Map(Record record, Patient patient)
    {
        // Date and AcceptedOn both come from the record's creation time, the latter as its default
        // string form. The service title and organisation come only from the first service, so a
        // record with no services makes First() throw.
        return new WhatsappSignpostActivity
        {
            Date = record.CreatedAt,
            AcceptedOn = record.CreatedAt.ToString(),
            LastUpdated = record.UpdatedAt,
            NhsNumber = patient.NHSNumber,
            Email = patient.Email,
            FirstName = patient.FirstName,
            LastName = patient.LastName,
            Status = record.DeliveryStatus,
            ServiceTitle = record.Services.First().Title,
            OrganizationName = record.Services.First().Organization,
            Type = "Signpost - WhatsApp",
            Ethnicity = patient.Ethnicity,
            Gender = patient.Gender,
            DateOfBirth = patient.DateOfBirth,
            Phone = patient.PhoneNumber,
            AddressLine1 = patient.AddressLine1,
            AddressLine2 = patient.AddressLine2,
            City = patient.City,
            Postcode = patient.PostCode
        };
    }
}
