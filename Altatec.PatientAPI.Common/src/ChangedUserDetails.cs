/*
 * Plain serializable value holding one external user's changed details, which
 * IPatientAPIService.SaveExternalUserChanges receives keyed by int.
 */
using System;
using ALTATEC.Fabric;
using ALTATEC.Entities;
using ALTATEC.Enterprise;
using ALTATEC.Enterprise.Audit;
using ALTATEC.Entities.Tools;

namespace Altatec.PatientAPI.Common
{
    [Serializable]
    public struct ChangedUserDetails
    {
        public string EncryptedPassword;
        public string DisplayName;
        public string Username;
        public bool DeletedDetails;
    }
}
