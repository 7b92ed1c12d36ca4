/*
 * Gives callers health-check reads, saves and deletes, keyed by NHS number, through MidaToService.
 * It also holds private helpers that build random sample health checks and activities from
 * DummyDataHelper.
 */
using VelraTix.Core.Enums;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using VelraTix.PlatformServices;
using VelraTix.Providers.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VelraTix.Providers.Implementation
{
    /// <summary>
    /// Forwards each call unchanged to the injected MidaToService, adding no validation, caching or
    /// error handling of its own.
    /// </summary>
    public class HealthCheckProvider : IHealthCheckProvider
    {

        /// <summary>
        /// The constructor sets this once, and every public method goes through it.
        /// </summary>
        MidaToService _midaToService;
        public HealthCheckProvider(MidaToService midaToService)
        {
            _midaToService = midaToService;
        }

        /// <summary>
        /// When no id is given, the empty string is passed on unchanged, and MidaToService decides
        /// what that means.
        /// </summary>
        public async Task<bool> DeleteHealthCheck(string nhsNumber, string id = "")
        {
           return  await _midaToService.DeleteHealthCheck(nhsNumber,id);

        }

        public async Task<HealthCheckItem> GetHealthCheck(string nhsNumber)
        {
            return await _midaToService.GetHealthCheck(nhsNumber);

        }

        public async Task<List<HealthCheckActivity>> GetHealthCheckActivity(string nhsNumber)
        {
            return await _midaToService.GetHealthCheckActivity(nhsNumber);
        }

        public async Task<String> SaveHealthCheck(HealthCheckItem healthcheck)
        {

          return  await _midaToService.SaveHealthCheck(healthcheck);

        }

        #region Temporary method(s)



        /// <summary>
        /// Builds a sample item for the given status. The JOY ID is six upper-case hex characters
        /// taken from a new GUID. The start date is 1 to 19 days back, and about half the time the
        /// completion is now, otherwise null.
        /// </summary>
        private HealthCheckItem GenerateHealthCheck(HealthCheckStatus status)
        {
            Patient patient = DummyDataHelper.CreatePatient();
            var heathCheck = new HealthCheckItem(patient.NHSNumber, patient, DummyDataHelper.CreateUser())
            {
                JoyOrganisationID = "JOY-" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper(),
                DateStarted = DateTime.Now.AddDays(-new Random().Next(1, 20)),
                DateCompleted = new Random().Next(2) == 1 ? DateTime.Now : null
            };

            heathCheck.Status = status;
            heathCheck.Invites = DummyDataHelper.CreateHealthCheckInvites();
            heathCheck.Information = DummyDataHelper.CreateHealthCheckInformation(patient);
            heathCheck.Examination = DummyDataHelper.CreateHealthCheckExamination();
            heathCheck.Management = DummyDataHelper.CreateHealthCheckManagement();
            // Adds three separately created users as contributors.
            heathCheck.UserContributionList.Add(DummyDataHelper.CreateUser());
            heathCheck.UserContributionList.Add(DummyDataHelper.CreateUser());
            heathCheck.UserContributionList.Add(DummyDataHelper.CreateUser());
            return heathCheck;
        }

        /// <summary>
        /// Wraps a fresh sample health check in an activity labelled as an NHS Health Check.
        /// </summary>
        private HealthCheckActivity GenerateHealthCheckActivity(HealthCheckStatus status)
        {
            HealthCheckItem healthCheckItem = GenerateHealthCheck(status);

            var healthCheckActivity = new HealthCheckActivity()
            {
                HealthCheckItem = healthCheckItem,
                Type = "Health Check",
                ServiceTitle = "NHS Health Check"
            };

            var healthCheckItemDateCompleted = healthCheckItem.DateCompleted;
            // Dates the activity by completion when there is one, otherwise by start. For example,
            // an unfinished check started 5 days ago takes that start date.
            healthCheckActivity.Date = healthCheckItemDateCompleted != null ? (DateTime)healthCheckItemDateCompleted : healthCheckItem.DateStarted;

            return healthCheckActivity;
        }

        #endregion
    }
}
