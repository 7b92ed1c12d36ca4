/*
 * Sends listing lookups, signposts and referrals to the VelraTix API over the shared `_client` and
 * returns the parsed results. Every call goes through `_safeHttp`, whose null response is treated
 * as "nothing to parse". GetServiceDetails reads a cache first, writes each fetched result back,
 * and falls back to the cache again when the request throws. The referral methods first turn form
 * answers into a questionnaire dictionary and an answers dictionary, then post them as JSON. Each
 * method catches its own errors, and an HTTP 401 goes through HandleUnsuccessfulResponse, which
 * raises AuthFailed.
 */
using CommunityToolkit.Mvvm.Messaging;
using VelraTix.Core.Constants;
using VelraTix.Core.Enums;
using VelraTix.Core.Models;
using VelraTix.Core.Models.MidaTo;
using VelraTix.Core.Models.OfflineReferral;
using VelraTix.Core.Helpers;
using VelraTix.Models.MidaTo;
using VelraTix.SharedLibrary.MidaTo.Models;
using VelraTix.Services;
using VelraTix.Services.Interfaces;
using VelraTix.ViewModels.Inputs;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Rollbar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using JsonSerializer = System.Text.Json.JsonSerializer;
using Listing = VelraTix.Core.Models.Listing;

namespace VelraTix.PlatformServices
{
    public partial class MidaToService
    {
        /// <summary>
        /// Returns the details for one listing and never returns null: invalid ids, missing
        /// responses, empty bodies and exceptions all produce an empty ServiceDetails, unless a
        /// cached copy can be served instead.
        /// </summary>
        public async Task<ServiceDetails> GetServiceDetails(int listingId)
        {
            // Only -1 and 0 are rejected here; other negative ids still go to the cache and the
            // server.
            if (listingId == -1 || listingId == 0)
            {
                _logger.LogInformation("MidaToService:GetServiceDetails => Aborting call, invalid listing id provided : {id}", listingId);
                return new ServiceDetails();
            }

            _logger.LogInformation("MidaToService:GetServiceDetails => Fetching service details for listing {id}", listingId);
            try
            {
                // Try cache first (cache-first approach for better performance and offline support)
                if (_serviceDetailsCacheService != null)
                {
                    // The cache is keyed by both the listing id and NorriFen, so the same id with
                    // a different NorriFen value is a separate entry.
                    var cachedDetails = await _serviceDetailsCacheService.GetServiceDetailsWithCacheAsync(listingId, NorriFen);
                    if (cachedDetails != null)
                    {
                        _logger.LogInformation("MidaToService:GetServiceDetails => Using cached service details for listing {id}", listingId);
                        return cachedDetails;
                    }
                }

                // Cache miss - fetch from server
                var url = $"{VelraTixApiUrl}/service_details?id={listingId}";
                _logger.LogInformation("MidaToService:GetServiceDetails => Sending Joy request: {url}", url);

                // The response is disposed when the method exits, so its content is read before
                // each return below.
                using var response = await _safeHttp.GetSafeAsync(_client, url, "GetServiceDetails");

                // The cache was already checked above, so a null response here has nothing left to
                // fall back on.
                if (response == null)
                {
                    _logger.LogWarning("MidaToService:GetServiceDetails => No connectivity and no cache available for listing {id}", listingId);
                    return new ServiceDetails();
                }

                _logger.LogInformation("MidaToService:GetServiceDetails => Response: {code}", response.StatusCode);
                // A non-2xx status throws HttpRequestException, which the general catch below
                // handles, so a server error still gets a second cache lookup.
                response.EnsureSuccessStatusCode();

                var result = await response.Content.ReadAsStringAsync();
                if (string.IsNullOrEmpty(result))
                {
                    _logger.LogInformation("MidaToService:GetServiceDetails => Failed to fetch details due to empty server response.");
                    return new ServiceDetails();
                }

                // This uses System.Text.Json through the JsonSerializer alias, while the post
                // methods use Newtonsoft, so attributes that control JSON names must suit the
                // serializer used for each model.
                ServiceDetails serviceDetails = JsonSerializer.Deserialize<ServiceDetails>(result);

                // Cache the result for future cache hits
                if (serviceDetails != null && _serviceDetailsCacheService != null)
                {
                    // Only non-null results are cached, so a body that deserializes to null is
                    // never stored and is fetched again next time.
                    await _serviceDetailsCacheService.CacheServiceDetailsAsync(listingId, NorriFen, serviceDetails);
                    _logger.LogInformation("MidaToService:GetServiceDetails => Cached service details for listing {id}", listingId);
                }

                return serviceDetails ?? new ServiceDetails();
            }
            catch (Exception ex)
            {
                _logger.LogError("Error loading service details: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error loading service details: {ex}");

                // Last resort: try cache even if connectivity was expected to work but API call failed
                if (_serviceDetailsCacheService != null)
                {
                    // The same cache call as the first lookup. It can only return something here
                    // if the first lookup was skipped by an exception or the cache was filled in
                    // the meantime.
                    var cachedDetails = await _serviceDetailsCacheService.GetServiceDetailsWithCacheAsync(listingId, NorriFen);
                    if (cachedDetails != null)
                    {
                        _logger.LogWarning("GetServiceDetails: API failed, using cached fallback for listing {id}", listingId);
                        return cachedDetails;
                    }
                }

                return new ServiceDetails();
            }
        }

        /// <summary>
        /// Posts one signpost record for the given listings and returns the ClientRecord parsed
        /// from the reply, or null on no response or any failure.
        /// </summary>
        public async Task<ClientRecord> Signpost(string email, string firstName, string lastName, string nhsNumber, string postcode, string message, List<int> listingIds, bool sendReminder, List<string> snomedCodes, ClinicalSystem system, string cohort = "VelraTix", string userEmail = "", string origin = "velratix_standard_flow", string whatsAppNumber = "", string clinicianDetails = "")
        {
            string url = VelraTixApiUrl + "/signpost";

            try
            {
                // Serialized with Newtonsoft, so the anonymous property names become the JSON keys
                // exactly as written. If listingIds is null, ToArray throws, and the general catch
                // turns that into a null result.
                string jsonString = JsonConvert.SerializeObject(new
                {
                    Record = new
                    {
                        client_email = email,
                        first_name = firstName,
                        last_name = lastName,
                        nhs_number = nhsNumber,
                        post_code = postcode,
                        message = message,
                        listing_ids = listingIds.ToArray(),
                        send_reminder = sendReminder,
                        snomed_codes = snomedCodes,
                        whatsapp_number = whatsAppNumber,
                        clinician_details = clinicianDetails,
                        origin = origin,
                        cohort = cohort
                    },
                    ByUser = new
                    {
                        email = userEmail
                    },
                    ClinicalSystem = system.ToString()
                });

                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("Signpost: Sending Joy request: {url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "Signpost");
                // Callers get null both here and on errors, so they cannot tell a missing response
                // from a rejected one.
                if (response == null)
                {
                    return null;
                }

                _logger.LogInformation("Signpost: Response: {code}", response.StatusCode);
                // The body is read before the status check, so it is read even when the status is
                // not successful.
                string responseString = await response.Content.ReadAsStringAsync();

                // For a non-2xx status this throws HttpRequestException carrying the status code,
                // which HandleUnsuccessfulResponse uses to pick between AuthFailed and a general
                // error log.
                response.EnsureSuccessStatusCode();

                return JsonConvert.DeserializeObject<ClientRecord>(responseString);
            }
            catch (HttpRequestException ex)
            {
                HandleUnsuccessfulResponse(ex);
            }
            catch (Exception ex)
            {
                _logger.LogError("Error signposting service: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error signposting service: {ex}");
            }

            // Both catch blocks fall through to here, so every failure path returns null.
            return null;
        }

        /// <summary>
        /// Fetches signpost status for one nhsNumber and always returns a response object, empty
        /// when nothing can be read.
        /// </summary>
        public async Task<Core.Models.MidaTo.WhatsAppSignpostResponse> GetWhatsAppSignpostActivities(string nhsNumber)
        {
            // The number is appended to the query string as given, without encoding.
            string url = VelraTixApiUrl + "/signpost_status?nhs_number=" + nhsNumber;

            try
            {
                using var response = await _safeHttp.GetSafeAsync(_client, url, "GetWhatsAppSignpostActivities");
                if (response == null)
                {
                    return new Core.Models.MidaTo.WhatsAppSignpostResponse();
                }

                string responseString = await response.Content.ReadAsStringAsync();
                // This throws for any status outside 200–299, so the else branch below is reached
                // only for 2xx codes other than 200, such as 204.
                response.EnsureSuccessStatusCode();

                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    if (String.IsNullOrEmpty(responseString))
                    {
                        return new Core.Models.MidaTo.WhatsAppSignpostResponse();
                    }

                    // Deserializes with System.Text.Json; a body of "null" yields null, which the
                    // check below replaces with an empty response.
                    var serviceDetails = JsonSerializer.Deserialize<Core.Models.MidaTo.WhatsAppSignpostResponse>(responseString);
                    if (serviceDetails == null)
                    {
                        return new Core.Models.MidaTo.WhatsAppSignpostResponse();
                    }
                    else
                    {
                        return serviceDetails;
                    }
                }
                else
                {
                    _logger.LogError("Error getting whatsapp signpost activities: {ex}", responseString);
                    return new Core.Models.MidaTo.WhatsAppSignpostResponse();
                }
            }
            catch (Exception ex)
            {
                // This catch also receives the HttpRequestException thrown by
                // EnsureSuccessStatusCode, so error statuses end here and produce an empty
                // response.
                _logger.LogInformation("GetWhatsAppSignpostActivities : Exception occured while getting whatsapp signpost activities: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"GetWhatsAppSignpostActivities : Exception occured while getting whatsapp signpost activities: {ex.Message}");

                return new Core.Models.MidaTo.WhatsAppSignpostResponse();
            }
        }

        /// <summary>
        /// Shared by all posting methods for HTTP failures: it logs and reports every failure, and
        /// additionally raises AuthFailed for 401 responses.
        /// </summary>
        private void HandleUnsuccessfulResponse(HttpRequestException ex)
        {
            // StatusCode is null when the exception did not come from a server response, so such
            // failures take the general branch.
            if (ex.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                _logger.LogError("Error Authenticating Request: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error Authenticating Request: {ex}");
                // The null-conditional call means a 401 with no subscribers is only logged.
                AuthFailed?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                _logger.LogError("Error Completing Request. Server response was not successful: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error Completing Request. Server response was not successful: {ex}");
            }
        }

        /// <summary>
        /// Submits an in-app referral built from view-model answers and returns the parsed
        /// ClientRecord, or null on no response or failure.
        /// </summary>
        public async Task<ClientRecord> Refer(List<ReferralBaseVM> answers, Listing listing, string cohort = "VelraTix", string origin = "velratix_standard_flow", string userEmail = "", List<SnomedCode> snomedCodes = null)
        {
            if (snomedCodes == null)
            {
                snomedCodes = new List<SnomedCode>();
            }

            // Sets IsSelected on the caller's SnomedCode objects themselves, so the flag stays set
            // after the call.
            snomedCodes.ForEach(x => x.IsSelected = true);

            (Dictionary<string, object> questions, Dictionary<string, object> answersDict) = CleanQuestionnaire(answers);

            // CleanQuestionnaire runs outside the try, so an exception from it, such as a
            // duplicate form field, reaches the caller instead of producing null.
            questions["origin"] = origin; // Append origin to referral questions to provide more details to referrer for how this referral was generated.

            string url = VelraTixApiUrl + "/refer";

            try
            {
                // Unlike ReferOffline, this payload also sends cohort. The shorthand members
                // serialize as "cohort" and "origin".
                string jsonString = JsonConvert.SerializeObject(new
                {
                    listing_id = listing.Id,
                    questionnaire = questions,
                    answers = answersDict,
                    snomed_codes = snomedCodes,
                    ByUser = new
                    {
                        email = userEmail
                    },
                    cohort,
                    origin
                });

                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("Refer: Sending Joy request: {Url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "Refer");
                if (response == null)
                {
                    return null;
                }

                _logger.LogInformation("Refer: Response: {code}", response.StatusCode);
                response.EnsureSuccessStatusCode();

                // The body is read and deserialized while the response is still in scope; an empty
                // body deserializes to null.
                return JsonConvert.DeserializeObject<ClientRecord>(await response.Content.ReadAsStringAsync());
            }
            catch (HttpRequestException ex)
            {
                HandleUnsuccessfulResponse(ex);
            }
            catch (Exception ex)
            {
                _logger.LogError("Error submitting referral: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error submitting referral: {ex}");
            }

            return null;
        }

        /// <summary>
        /// Posts a referral built from stored generic answers and always returns a
        /// ReferralSubmissionResult, so callers can decide about retrying from IsSuccess and
        /// StatusCode rather than from exceptions.
        /// </summary>
        public async Task<ReferralSubmissionResult> ReferOffline(
            List<GenericReferralAnswer> answers,
            Listing listing,
            string userEmail = "",
            List<SnomedCode> snomedCodes = null,
            string origin = "velratix_standard_flow")
        {
            if (snomedCodes == null)
            {
                snomedCodes = new List<SnomedCode>();
            }

            // As in Refer, the caller's SnomedCode objects are marked as selected.
            snomedCodes.ForEach(x => x.IsSelected = true);

            (Dictionary<string, object> questions, Dictionary<string, object> answersDict) = ReferralSyncHelper.CleanQuestionnaire(answers);

            string url = VelraTixApiUrl + "/refer";

            try
            {
                // The questionnaire comes from ReferralSyncHelper.CleanQuestionnaire, not the
                // private method below, and the payload has no cohort field.
                string jsonString = JsonConvert.SerializeObject(new
                {
                    listing_id = listing.Id,
                    questionnaire = questions,
                    answers = answersDict,
                    snomed_codes = snomedCodes,
                    ByUser = new
                    {
                        email = userEmail
                    },
                    origin
                });

                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("ReferOffline: Sending Joy request: {Url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "ReferOffline");

                // StatusCode stays unset here, which tells a missing response apart from a server
                // rejection.
                if (response == null)
                {
                    return new ReferralSubmissionResult
                    {
                        IsSuccess = false,
                        ErrorMessage = "No connectivity"
                    };
                }

                _logger.LogInformation("ReferOffline: Response: {code}", response.StatusCode);

                // Handle non-success responses without throwing - preserve status code for retry logic
                if (!response.IsSuccessStatusCode)
                {
                    // The error body is read into ErrorMessage, and StatusCode keeps the server's
                    // code, so a 400 and a 500 can be told apart.
                    var errorContent = await response.Content.ReadAsStringAsync();
                    _logger.LogError("ReferOffline: API returned {StatusCode}: {Error}", response.StatusCode, errorContent);
                    return new ReferralSubmissionResult
                    {
                        IsSuccess = false,
                        StatusCode = response.StatusCode,
                        ErrorMessage = $"API returned {response.StatusCode}: {errorContent}"
                    };
                }

                // Handle success responses - don't throw on deserialization failures
                var jsonResponse = await response.Content.ReadAsStringAsync();
                // Stays null when the body is empty, cannot be parsed, or parses to a record with
                // Id 0.
                ClientRecord clientRecord = null;

                if (!string.IsNullOrWhiteSpace(jsonResponse))
                {
                    try
                    {
                        clientRecord = JsonConvert.DeserializeObject<ClientRecord>(jsonResponse);
                        // A record with Id 0 counts as no record, so callers only see a
                        // ClientRecord that carries a real id.
                        if (clientRecord != null && clientRecord.Id == 0)
                        {
                            _logger.LogWarning("ReferOffline: API returned ClientRecord with Id=0, treating as empty");
                            clientRecord = null;
                        }
                    }
                    catch (JsonException jsonEx)
                    {
                        _logger.LogWarning("ReferOffline: Failed to deserialize ClientRecord but API returned success: {Message}", jsonEx.Message);
                        // Don't fail - the referral was successful even if response parsing failed
                    }
                }
                else
                {
                    _logger.LogInformation("ReferOffline: API returned success with empty response body");
                }

                // IsSuccess follows only the HTTP status: a 2xx response counts as success even
                // when ClientRecord is null.
                return new ReferralSubmissionResult
                {
                    IsSuccess = true,
                    StatusCode = response.StatusCode,
                    ClientRecord = clientRecord
                };
            }
            catch (HttpRequestException ex)
            {
                _logger.LogError("ReferOffline: HTTP request failed: {Message}", ex.Message);
                // This also raises AuthFailed on a 401. StatusCode below is copied from the
                // exception and may be null.
                HandleUnsuccessfulResponse(ex);

                return new ReferralSubmissionResult
                {
                    IsSuccess = false,
                    StatusCode = ex.StatusCode,
                    ErrorMessage = $"HTTP request failed: {ex.Message}"
                };
            }
            catch (Exception ex)
            {
                _logger.LogError("ReferOffline: Unexpected error: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error submitting offline referral: {ex}");

                // No StatusCode is set for non-HTTP failures, such as a null listing or a
                // serialization error.
                return new ReferralSubmissionResult
                {
                    IsSuccess = false,
                    ErrorMessage = $"Unexpected error: {ex.Message}"
                };
            }
        }

        /// <summary>
        /// Posts a referral to the pebble referrals endpoint, built from the user, patient and
        /// free-text fields. It returns the parsed response, or an empty one when there is no
        /// response or an error.
        /// </summary>
        public async Task<JoyChatReferralResponse> ReferJoyChat(
            User user,
            Patient patient,
            string organization,
            string patientNumber,
            string patientEmail,
            string userMessage,
            string CategoryID)
        {
            // Created before the try, so every failure path returns this empty instance rather
            // than null.
            var referralResponse = new JoyChatReferralResponse();
            string url = VelraTixApiUrl + "/pebble/referrals";

            try
            {
                // The referring user's fields are copied under snake_case keys; organization comes
                // from the parameter, not from user.
                var referredByUser = new
                {
                    user_id = user.Identifier,
                    email = user.Email,
                    title = user.Title,
                    first_name = user.FirstName,
                    last_name = user.LastName,
                    role = user.JobRole,
                    organization = organization
                };

                // Coded patient fields such as Gender, Ethnicity, GP and Council are sent as ids,
                // while email and mobile come from the parameters instead of patient.
                var patientData = new
                {
                    first_name = patient.FirstName,
                    last_name = patient.LastName,
                    dob = patient.DateOfBirth,
                    gender_id = patient.Gender,
                    ethnicity_id = patient.Ethnicity,
                    nhs_number = patient.NHSNumber,
                    gp_id = patient.GP,
                    borough_id = patient.Council,
                    email = patientEmail,
                    mobile = patientNumber,
                    address_line_1 = patient.AddressLine1,
                    address_line_2 = patient.AddressLine2,
                    town = patient.City,
                    postcode = patient.PostCode
                };

                // Gathers the user, the patient, the message and the category id into one JSON
                // body.
                string jsonString = JsonConvert.SerializeObject(new
                {
                    referred_by_user = referredByUser,
                    patient = patientData,
                    message = userMessage,
                    category_id = CategoryID
                });

                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("[MidaToService:ReferJotChat] => Sending JoyChat refer request: {Url}", url);
                // The key header is attached to this request's content only, so the shared
                // client's default headers are left untouched.
                jsonContent.Headers.Add("X-API-Key", PebbleApiKey);

                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "ReferJoyChat");
                if (response == null)
                {
                    return referralResponse;
                }

                _logger.LogInformation("[MidaToService:ReferJotChat] => Response: {code}", response.StatusCode);
                response.EnsureSuccessStatusCode();

                var reponseJson = await response.Content.ReadAsStringAsync();

                // A body that deserializes to null is replaced, so the method's result is never
                // null.
                referralResponse = JsonConvert.DeserializeObject<JoyChatReferralResponse>(reponseJson) ?? new JoyChatReferralResponse();

            }
            catch (HttpRequestException ex)
            {
                // HTTP failures here are logged and passed to HandleUnsuccessfulResponse, so a 401
                // raises AuthFailed as in the other referral methods.
                _logger.LogError("[MidaToService:ReferJotChat] => Could not submit JoyChat referral because repsonse from server was: {ex}", ex.StatusCode);
                HandleUnsuccessfulResponse(ex);
            }
            catch (Exception ex)
            {
                _logger.LogError("[MidaToService:ReferJotChat] => Error submitting JoyChat referral: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error submitting JoyChat referral: {ex}");
            }

            return referralResponse;
        }

        // Remove custom questions from questionnaire and return Dictionary<question,answer>
        private (Dictionary<string, object>, Dictionary<string, object>) CleanQuestionnaire(List<ReferralBaseVM> answers)
        {
            // Builds the standard-questions dictionary for Refer from every non-custom answer that
            // has a FormField, keyed by its field name.
            Dictionary<string, object> questionnaire = new();

            // Standard Questions
            foreach (ReferralBaseVM a in answers.Where(a => !a.IsCustom))
            {
                if (!String.IsNullOrEmpty(a.FormField))
                {
                    string key = a.FormField;
                    // A field such as "referral[first_name]" gives the key "first_name". The match
                    // is not anchored and ".+" is greedy, so "referral[a][b]" gives "a][b".
                    if (Regex.IsMatch(a.FormField, "referral\\[.+\\]"))
                    {
                        key = Regex.Match(a.FormField, "referral\\[(.+)\\]").Groups[1].Value;
                    }

                    // Add throws ArgumentException if two standard answers reduce to the same key.
                    questionnaire.Add(key, a.Value);
                }
            }

            // Custom Questions
            Dictionary<string, object> customAnswers = new();
            foreach (ReferralBaseVM a in answers.Where(a => a.IsCustom))
            {
                // Custom answers are keyed by question Id, for example Id 12 gives
                // "answer_text_12".
                string key = $"answer_text_{a.Id}";
                if (a.QuestionType == ReferralQuestionType.MultipleCheckbox)
                {
                    Dictionary<string, object> valueDict = new();
                    // Any value that is not a List<string> gives null here, so the answer is sent
                    // as an empty dictionary.
                    List<string> values = a.Value as List<string>;
                    if (values != null)
                    {
                        for (int i = 0; i < values.Count; i++)
                        {
                            // For the values ["A","B"] this builds {"_0":"A","_1":"B"}.
                            valueDict.Add($"_{i}", values[i]);
                        }
                    }

                    customAnswers.Add(key, valueDict);
                }
                else if (a.QuestionType == ReferralQuestionType.Checkbox)
                {
                    // The value must be a boxed bool. A false answer adds no key at all, so only
                    // ticked boxes appear, with the value "Yes".
                    if ((bool)a.Value)
                    {
                        customAnswers.Add(key, "Yes");
                    }
                }
                else
                {
                    // All other question types pass their value through unchanged.
                    customAnswers.Add(key, a.Value);
                }
            }

            return (questionnaire, customAnswers);
        }

        /// <summary>
        /// Submits a referral from external question and answer pairs and returns the parsed
        /// ClientRecord, or null on no response or failure.
        /// </summary>
        public async Task<ClientRecord> ExternalRefer(List<ExternalReferralQuestion> answers, Listing listing, string userEmail = "", List<SnomedCode> snomedCodes = null, string origin = "velratix_standard_flow")
        {
            if (snomedCodes == null)
            {
                snomedCodes = new List<SnomedCode>();
            }

            Dictionary<string, object> answersDict = new();
            Dictionary<string, object> questionaire = new();

            // The number in each key is the answer's position in the full list, so skipped blanks
            // leave gaps: answers with values "a", "", "b" give the keys "0) Q1" and "2) Q3", and
            // each key maps to the DisplayValue.
            foreach (var answer in answers.Where(x => !string.IsNullOrEmpty(x.Value)))
            {
                questionaire.Add($"{answers.IndexOf(answer)}) {answer.Question}", answer.DisplayValue);
            }

            // Here answersDict holds only the origin entry and is sent as "questionnaire", while
            // the numbered question text goes out as "answers".
            answersDict["origin"] = origin; // Append origin to referral questions to provide more details to referrer for how this referral was generated.

            string url = VelraTixApiUrl + "/refer";

            try
            {
                // This payload has no cohort field, and the SnomedCodes are sent without their
                // IsSelected flag being set.
                string jsonString = JsonConvert.SerializeObject(new
                {
                    listing_id = listing.Id,
                    questionnaire = answersDict,
                    answers = questionaire,
                    snomed_codes = snomedCodes,
                    ByUser = new
                    {
                        email = userEmail
                    },
                    origin
                });

                using var jsonContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

                _logger.LogInformation("Refer: Sending Joy request: {url}", url);
                using var response = await _safeHttp.PostSafeAsync(_client, url, jsonContent, "ExternalRefer");
                if (response == null)
                {
                    return null;
                }

                _logger.LogInformation("Refer: Response: {code}", response.StatusCode);
                // Non-2xx statuses throw here and go to HandleUnsuccessfulResponse, so a 401
                // raises AuthFailed.
                response.EnsureSuccessStatusCode();

                return JsonConvert.DeserializeObject<ClientRecord>(await response.Content.ReadAsStringAsync());
            }
            catch (HttpRequestException ex)
            {
                HandleUnsuccessfulResponse(ex);
            }
            catch (Exception ex)
            {
                _logger.LogError("Error submitting referral: {ex}", ex);
                RollbarLocator.RollbarInstance.Error($"Error submitting referral: {ex}");
            }

            // Reached only after one of the catches above, so any failure returns null.
            return null;
        }
    }
}
