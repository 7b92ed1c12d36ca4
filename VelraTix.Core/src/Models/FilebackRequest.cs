/*
 * Describes one request to file data back to the clinical system, in one of three kinds chosen by
 * the constructor: a titled message with SNOMED codes, a consultation, or a health check. Each
 * constructor sets Type and fills only its own payload, while the other payload properties keep
 * their default empty instances. Setters are private, so after construction the request changes
 * only through the With methods. These mutate this instance and return it for chaining, e.g. new
 * FilebackRequest(item).WithPatient(nhs).WithClinician(user).
 */
using System;
using System.Collections.Generic;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models
{
    public class FilebackRequest
    {
        public FilebackType Type { get; private set; }
        public string NhsNumberOverride { get; private set; }
        public FilebackClinician Clinician { get; private set; }
        public bool LeaveRecordOpen { get; private set; }
        /// <summary>
        /// Stamped with local time when the object is built; only the message constructor can
        /// replace it.
        /// </summary>
        public DateTime RequestedDateTime { get; private set; } = DateTime.Now;
        public string Title { get; private set; } = string.Empty;
        public string Message { get; private set; } = string.Empty;
        public List<SnomedCode> SnomedCodes { get; private set; } = new List<SnomedCode>();
        public string Origin { get; private set; } = "velratix_standard_flow";
        public ConsultationObject ConsultationObject { get; private set; } = new ConsultationObject();
        public HealthCheckItem HealthCheckItem { get; private set; } = new HealthCheckItem();

        public FilebackRequest(string title, string message, List<SnomedCode> codes, string origin = "velratix_standard_flow", DateTime? dateTime = null)
        {
            Type = FilebackType.Message;
            Title = title;
            Message = message;
            SnomedCodes = codes;
            Origin = origin;
            if (dateTime.HasValue)
            {
                RequestedDateTime = dateTime.Value;
            }
        }

        public FilebackRequest(ConsultationObject consultationItem)
        {
            Type = FilebackType.Consultation;
            ConsultationObject = consultationItem;
        }

        public FilebackRequest(HealthCheckItem healthCheckItem)
        {
            Type = FilebackType.HealthCheck;
            HealthCheckItem = healthCheckItem;
        }

        public FilebackRequest WithPatient(string nhsNumber)
        {
            // Sets the patient override and clears LeaveRecordOpen, which no other member of this
            // class sets.
            NhsNumberOverride = nhsNumber;
            LeaveRecordOpen = false;
            return this;
        }

        public FilebackRequest WithClinician(User clinician)
        {
            Clinician = FilebackClinician.Capture(clinician);
            return this;
        }

        public FilebackRequest WithClinician(FilebackClinician clinician)
        {
            Clinician = clinician;
            return this;
        }
    }
}
