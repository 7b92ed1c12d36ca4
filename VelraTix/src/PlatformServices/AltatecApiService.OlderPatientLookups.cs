/*
 * Wraps calls to an ALTATEC COM patient-access object for three lookups: the patient currently
 * open, a patient's demographics text, and a matched patient's database id for an nhsNumber. Each
 * method creates a new COM object on a thread-pool thread, then runs its single COM call on
 * another pool thread and races it against ComCallTimeoutMs with Task.WhenAny. A timeout gives -1
 * or null rather than an exception, and only a failed COM creation throws. Every call passes the
 * shared _sessionId, and the current-patient lookup also toggles _noCurrentPatientReported so that
 * a run of failures is logged once at error level.
 */
using BELNORA;
using VelraTix.Core.Entities;
using VelraTix.Core.Interfaces;
using VelraTix.Core.Models;
using VelraTix.Core.Utilities;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace VelraTix.PlatformServices
{
	internal partial class AltatecApiService : IApiService
	{     
        /// <summary>
        /// Returns the ALTATEC patient number of the open record, or -1 on timeout or when no patient
        /// is open; throws only if the COM class cannot be created.
        /// </summary>
        private async Task<int> GetCurrentPatientIdAsync()
        {
            // A creation failure is logged and turned into null, so that the check below throws
            // one InvalidOperationException.
            IPatientAccessPrivoFenV4_2? altatec = await Task.Run(() =>
            {
                try
                {
                    return new PatientAccessPrivoFenV4_2Class() as IPatientAccessPrivoFenV4_2;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "[AltatecApiService::GetCurrentPatientId] => Failed to create ALTATEC COM class");
                    return null;
                }
            });

            if (altatec == null)
                throw new InvalidOperationException("ALTATEC PAC COM class is not available.");

            // The out parameters are packed into a tuple because a lambda cannot hand them back
            // through out.
            var comTask = Task.Run(() =>
            {
                var result = altatec.GetCurrentPatientID(_sessionId, out int altatecPatNo, out object msgDetail, out object msgAdditionalDetail);
                return (result, altatecPatNo, msgDetail, msgAdditionalDetail);
            });

            var timeoutTask = Task.Delay(ComCallTimeoutMs);
            // When the delay finishes first, the COM call is not cancelled: it keeps running on
            // its pool thread and its result is ignored.
            var completedTask = await Task.WhenAny(comTask, timeoutTask).ConfigureAwait(false);

            if (completedTask == timeoutTask)
            {
                _logger.LogWarning(
                    "[AltatecApiService::GetCurrentPatientId] GetCurrentPatientID timed out after {TimeoutMs}ms",
                    ComCallTimeoutMs);
                return -1;
            }

            var (result, altatecPatNo, msgDetail, msgAdditionalDetail) = await comTask.ConfigureAwait(false);

            // Success needs both the return value and msgAdditionalDetail to equal 1. A result of
            // 1 with any other outcome still falls through to the no-patient branches below.
            if (result == 1 && (int)msgAdditionalDetail == 1)
            {
                // The flag records that the current run of no-patient responses has already been
                // reported. Clearing it here means the next failure is logged at error level
                // again.
                if (_noCurrentPatientReported)
                {
                    _noCurrentPatientReported = false;
                    _logger.LogInformation("[AltatecApiService::GetCurrentPatientId] => A patient is open again");
                }
                LogSuccessResponse("ALTATEC.GetCurrentPatientID", result, msgDetail, msgAdditionalDetail);
                return altatecPatNo;
            }
            else if (!_noCurrentPatientReported)
            {
                // Only the first failure after the flag was cleared is logged as an error. Later
                // failures go to the debug branch until a patient is open again.
                _noCurrentPatientReported = true;
                LogErrorResponse("ALTATEC.GetCurrentPatientID", result, msgDetail, msgAdditionalDetail);
            }
            else
            {
                _logger.LogDebug(
                    "[AltatecApiService::GetCurrentPatientId] => Still no current patient. Result: {Result}, Outcome: {Outcome}",
                    result, msgAdditionalDetail);
            }

            // Both failure branches end here and return -1, the same value a timeout gives, so
            // callers cannot tell the cases apart from the value alone.
            return -1;
        }
        public async Task<string?> GetPatientDemographicsAsync(int patientId)
        {
            IPatientAccessPrivoFenV4_2? altatec = await Task.Run(() =>
            {
                try
                {
                    return new PatientAccessPrivoFenV4_2Class() as IPatientAccessPrivoFenV4_2;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "[AltatecApiService::GetPatientDemographicsAsync] => Failed to create ALTATEC COM class");
                    return null;
                }
            });

            if (altatec == null)
                throw new InvalidOperationException("ALTATEC PAC COM class is not available.");

            var comTask = Task.Run(() =>
            {
                // On success msgDetail carries the demographics payload, which is why the logging
                // below is passed the additional and extended details instead.
                var apiResult = altatec.GetPatientDemographics(_sessionId, patientId, out object msgDetail, out object msgAdditionalDetail, out object msgExtendedDetail);
                return (apiResult, msgDetail, msgAdditionalDetail, msgExtendedDetail);
            });

            var timeoutTask = Task.Delay(ComCallTimeoutMs);
            var completedTask = await Task.WhenAny(comTask, timeoutTask).ConfigureAwait(false);

            if (completedTask == timeoutTask)
            {
                _logger.LogWarning("[AltatecApiService::GetPatientDemographicsAsync] GetPatientDemographics timed out after {TimeoutMs}ms", ComCallTimeoutMs);
                return null;
            }

            var (apiResult, msgDetail, msgAdditionalDetail, msgExtendedDetail) = await comTask.ConfigureAwait(false);
          
            // Unlike the current-patient lookup, only the return value is checked here;
            // msgAdditionalDetail is logged but never tested.
            if (apiResult == 1)
            {
                LogSuccessResponse("ALTATEC.GetPatientDemographics", apiResult, msgAdditionalDetail, msgExtendedDetail);
                // A null msgDetail gives null, the same as a failure.
                return msgDetail?.ToString();
            }            
            else
            {
                LogErrorResponse("ALTATEC.GetPatientDemographics", apiResult, msgAdditionalDetail, msgExtendedDetail);                
                return null;
            }            
        }
        public async Task<int?> GetMatchedPatientDbIdAsync(string nhsNumber)
        {
            IPatientAccessPrivoFenV4_2? altatec = await Task.Run(() =>
            {
                try
                {
                    return new PatientAccessPrivoFenV4_2Class() as IPatientAccessPrivoFenV4_2;
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "[AltatecApiService::GetMatchedPatientDbIdAsync] => Failed to create ALTATEC COM class");
                    return null;
                }
            });

            if (altatec == null)
                throw new InvalidOperationException("ALTATEC PAC COM class is not available.");

            var comTask = Task.Run(() =>
            {
                var apiResult = altatec.GetMatchedPatient(_sessionId, nhsNumber, out object patientDataValues, out object msgDetail, out object msgAdditionalDetail);
                return (apiResult, patientDataValues, msgDetail, msgAdditionalDetail);
            });

            var timeoutTask = Task.Delay(ComCallTimeoutMs);
            var completedTask = await Task.WhenAny(comTask, timeoutTask).ConfigureAwait(false);

            if (completedTask == timeoutTask)
            {
                // This timeout warning logs nhsNumber rather than the timeout length.
                _logger.LogWarning("[AltatecApiService::GetMatchedPatientDbIdAsync] GetMatchedPatient timed out for NHS={NhsNumber}", nhsNumber);
                return null;
            }

            var (apiResult, patientDataValues, msgDetail, msgAdditionalDetail) = await comTask.ConfigureAwait(false);
            
            // msgAdditionalDetail is parsed rather than cast. A null or non-numeric value becomes
            // -1 and so counts as a failure: for example "1" passes, while null or "" gives -1.
            int msgAdditionalValue = int.TryParse(msgAdditionalDetail?.ToString(), out var madVal) ? madVal : -1;
            if (apiResult == 1 && msgAdditionalValue == 1)
            {
                LogSuccessResponse("ALTATEC.GetMatchedPatient", apiResult, msgDetail, msgAdditionalDetail);
                // The matched-list text and the searched number go to ParseDbIdFromMatchedList,
                // and its result, which may be null, is returned unchanged.
                return ParseDbIdFromMatchedList(patientDataValues?.ToString(), nhsNumber);
            }
            else
            {
                LogErrorResponse("ALTATEC.GetMatchedPatient", apiResult, msgDetail, msgAdditionalDetail);
                return null;
            }          
        }
    }
}
