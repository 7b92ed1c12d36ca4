/*
 * Declares the service contract for reading and saving an application's login access entries and
 * its external partner users, with every call scoped by an application Guid.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;

using ALTATEC.Fabric;
using ALTATEC.Entities;
using ALTATEC.Entities.Tools;
using ALTATEC.Enterprise;
using ALTATEC.Enterprise.Audit;

using Altatec.PatientAPI.Common;
using Altatec.PatientAPI.Common.Entities;

namespace Altatec.PatientAPI.Common
{
    /// <summary>
    /// An interface that defines the methods that are exposed by the patient API service.
    /// </summary>
    [ALTATEC.Runtime.ServiceInterface]
    public interface IPatientAPIService : ALTATEC.Runtime.IServiceInterface
    {
        void SetApplicationLoginDetails(ApplicationLoginAccessEntityList alaList, Guid guid);
        ApplicationLoginAccessEntityList GetApplicationLoginAccessDetails(Guid ApplicationId);
        PartnerAPILoginDetailEntityList GetExternalUsers(Guid ApplicationId);
        /// <summary>
        /// Receives changed users as ChangedUserDetails values keyed by int, each carrying a
        /// DeletedDetails flag alongside its encrypted password.
        /// </summary>
        void SaveExternalUserChanges(Dictionary<int, ChangedUserDetails> updatedAddedUsers, Guid ApplicationId);
    }
}
