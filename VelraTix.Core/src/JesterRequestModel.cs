/*
 * Common request fields: user role and transcription default to empty strings, while Patient, User
 * and Organization stay null until set.
 */
using VelraTix.Core.Models;
using Newtonsoft.Json;

namespace VelraTix.Core
{
    public class JesterRequestModel
    {
        public string UserRole = string.Empty;
        public string Transcription = string.Empty;
        public Patient Patient;
        public User User;
        public ClinicalSystemOrganisation Organization;
    }
}
