/*
 * Builds clinical prompts from consultation transcripts, sends them to a remote text-generation
 * HTTP service, and returns the model's reply as text or as parsed results. Each public method
 * fills placeholders such as {{text}} and {{role}} in a prompt template, wraps the prompt in a
 * JesterRequest, and passes it to GetChatResponse. GetChatResponse serialises the request as JSON,
 * posts it to /api/ plus the endpoint name, and returns the reply's summary or an empty string.
 * The clinical system last published through the event service is shared state that is read while
 * building and logging requests. Summary prompts are put together from a fixed header, verbosity
 * instructions and a body for each format, while quick-fill forms are split into batches that are
 * sent in parallel.
 */
using VelraTix.AIService.Interfaces;
using VelraTix.Core;
using VelraTix.Core.Converters;
using VelraTix.Core.Enums;
using VelraTix.Core.Events;
using VelraTix.Core.EventArguments;
using VelraTix.Core.Helpers;
using VelraTix.Core.Models;
using VelraTix.Data.Settings;
using Newtonsoft.Json;
using Serilog;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.AIService.Implementation;

/// <summary>
/// Implements IAIService by turning transcripts and patient context into prompts. Each instance
/// owns one HttpClient, and disposing the instance disposes that client.
/// </summary>
public class JesterAIService : IAIService, IDisposable
{
    #region Private Memebers
    /// <summary>
    /// Named client from the factory. Its base address resolves the relative /api/... paths built
    /// in GetChatResponse, and its default headers are rewritten before each post.
    /// </summary>
    private readonly HttpClient _client;
    /// <summary>
    /// Clinical system from the most recently delivered change event. Its ToString() value goes
    /// into the clinical field of requests, into the log line, and into the SNOMED validation call.
    /// </summary>
    private ClinicalSystem clinicalSystem;
    #endregion

    #region Constructors
    /// <summary>
    /// The field changes whenever a ClinicalSystemChangedEventsArgs event is delivered to the
    /// handler registered here. Before any delivery it holds its default value.
    /// </summary>
    public JesterAIService(IHttpClientFactory factory, IEventService events)
    {
        // Set base client
        this._client = factory.CreateClient("JesterClient");

        // Set clinical system subscription
        events.Subscribe<ClinicalSystemChangedEventsArgs>(UpdateClincalSystem);
    }

    /// <summary>
    /// Disposes the client created by the factory. A later call fails inside GetChatResponse, whose
    /// catch logs the exception and returns an empty string.
    /// </summary>
    public void Dispose()
    {
        this._client.Dispose();
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Handler registered in the constructor. Each event replaces the stored clinical system, and
    /// requests built afterwards pick up the new value.
    /// </summary>
    void UpdateClincalSystem(ClinicalSystemChangedEventsArgs args)
    {
        this.clinicalSystem = args.clinicalSystem;
    }
    #endregion

    #region Interface Methods
    /// <summary>
    /// Asks the model for SNOMED CT codes that appear in the transcript, then passes them through
    /// SnomedChecker for validation. Any parse or validation failure is swallowed and yields an
    /// empty list.
    /// </summary>
    public async Task<List<SnomedItem>> GetSnomedCodes(string transcription, string snomed_context = "")
    {
        // The {{transcription}} marker is replaced with the raw transcript. The JSON shape
        // described in the prompt is what SnomedCodeResponse is parsed from below.
        var snomedPrompt = @"
            CONTEXT: Use specific SNOMED CT codes that are most relevant to our the NHS medical domain, use this site as reference: https://termbrowser.nhs.uk/?perspective=full&conceptId1=404684003&edition=uk-edition&release=v20250312&server=https://termbrowser.nhs.uk/sct-browser-api/snomed&langRefset=999001261000000100,999000691000001104

            TASK: Analyze the following medical transcription and identify any relevant SNOMED CT codes from the list above.
            Only include codes if you are highly confident they match the medical concepts in the transcription.

            TRANSCRIPTION:
            {{transcription}}

            You must respond with a valid JSON object only, with no other text. The JSON must follow this exact format:
            {
                ""identified_codes"": [
                {
                    ""text"": ""[exact text from transcription that indicates this code]"",
                    ""snomed_code"": ""[code]"",
                    ""description"": ""[description]"",
                    ""confidence"": [value between 0-1]
                }
                ]
            }".Replace("{{transcription}}", transcription);
        // Temperature is 0.2, and clinical and type are not set, so the request carries the class
        // defaults for both. Removing ``` and every occurrence of json strips a ```json fence
        // around the object, e.g. ```json {...} ``` becomes {...}, which is then trimmed.
        var response = (await GetChatResponse(new JesterRequest() { text = snomedPrompt, temperature = 0.2f }, JesterEndPoint.Summarise))
                        .Replace("```", string.Empty).Replace("json", string.Empty).Trim();
        // Starts empty so that a failed parse or a failed validation returns an empty list rather
        // than null.
        var snomedItems = new List<SnomedItem>();
        try
        {
            // Uses Newtonsoft here, while GetChatResponse uses System.Text.Json. An empty reply
            // from a failed call gives null, so the validation step is skipped.
            var snomedJsonResults = Newtonsoft.Json.JsonConvert.DeserializeObject<SnomedCodeResponse>(response);

            if (snomedJsonResults != null)
            {
                // Each model entry becomes an unselected SnomedItem whose Text is the model's
                // description, not the quoted transcript text. The list, the clinical system name
                // and the number 5 go to the validator, whose result replaces the list.
                snomedItems = await
                    SnomedChecker.ValidateSnomedListAsync(
                        snomedJsonResults.Codes.Select(x => new SnomedItem()
                        {
                            IsSelected = false,
                            SnomedCode = x.SnomedCode,
                            Text = x.Description
                        }).ToList(), clinicalSystem.ToString()
                    , 5);
            }
        }
        catch (Exception ex)
        {
            // do nothing as it always should either work or it doesn't (i.e for USA code descriptions)
        }
        // Returns the validated items, or the empty list when the reply was empty or unparsable or
        // validation threw.
        return snomedItems;
    }
    /// <summary>
    /// Returns the model's JSON text of wider-determinant reasons without parsing it. Callers get
    /// an empty string when the request fails.
    /// </summary>
    public async Task<string> GetWiderDeterminesOfHealth(string transcription, string specialtyRole)
    {

        // {{text}} is substituted here and {{role}} next. The prompt asks for an empty object when
        // nothing is flagged, so callers receive either that or a Reasons array.
        var prompt = @"
                            Important:
                            - Provide ONLY the structured response
                            - Do not include any introductory text, explanations, or commentary
                            - Use only the specified sections and formatting
                            - Ensure **UK English** is used throughout.
                            - Ensure each reason is a single string that contains a category and summary no longer than 60 characters of why this will affect the patients well-being. Do NOT add a quote from the transcription.


                            **You are a highly experienced UK {{role}}. Given the following transcription of a patient consultation, determine the wider determinants of health (Flag)**
                            * Review the consultation for any discussions that indicate a wider determinant of health (e.g., social, economic, environmental, or behavioural factors that may impact the patient's well-being).
                            * If relevant, provide a brief explanation of the determinant and why you have flagged it based upon the discussion.
                            * If no clear wider determinants of health indicators are present return an empty json object.
                            * If applicable, suggest potential social prescribing options (e.g., support groups, exercise programmes, smoking cessation, financial/housing support).

                            The response must be valid JSON with the following format:
                            ```json
                            {
                                ""Reasons"": [""Reason 1"", ""Reason2"", ""Reason 3""]
                            }
                            ```

                            **Here is the transcript:**

                            ```
                            {{text}}
                            ```".Replace("{{text}}", transcription);
        prompt = prompt.Replace("{{role}}", specialtyRole);
        // Temperature 0.4 is the highest of the single-prompt calls in this class. Type wdoh and
        // the current clinical system label the request. Fences and the text json are removed, but
        // the result is not trimmed.
        var response = (await GetChatResponse(new JesterRequest()
        {
            text = prompt,
            temperature = 0.4f,
            clinical = clinicalSystem.ToString(),
            type = "wdoh"
        }, JesterEndPoint.Summarise)).Replace("```", "").Replace("json", "");
        return response;
    }
    /// <summary>
    /// Builds a referral letter prompt from the transcript, the chosen template, and optional
    /// patient and clinician context, and returns the model's letter text.
    /// </summary>
    public async Task<string> GetReferralLetter(string transcription, string specialtyRole, Patient? patient, User? user, ReferralTemplate? template = null)
    {
        // The medication, problems, patient and doctor markers are filled only when the matching
        // argument is present. If patient or user is null, or serialising it throws, the literal
        // {{...}} marker stays in the text sent to the model.
        var prompt = @"
                                IMPORTANT:
                                - Provide ONLY the structured response
                                - Do not include any introductory text, explanations, or commentary
                                - Use only the specified sections and formatting
                                - Ensure **UK English** is used throughout.
                                - Ensure you fill sections contained in square brackets []

                                CONTEXT:
                                - Use the following extra information about the patient to determine relevant information that could also affect the reasonings for the referral. If the lists are empty then ignore the context.
                                - Here is a list of medication the patient is actively taking: {{medication}}
                                - Here is a list of SNOMED codes that are underlying problems the patient has been experiencing in their last few consultations: {{problems}}
                                - Here is the patient information:
                                ```json
                                {{patient}}
                                ```
                                - Here is the Doctor information:
                                ```json
                                {{doctor}}
                                ```
                                - Here is the referral letter template:
                                ```
                                {{template}}
                                ```
                                - Here is the transcript:
                                ```
                                {{text}}
                                ```

                                **You are a highly experienced UK {{role}}. Using the given transcription of a patient consultation and other context, write a referral letter based on what is discussed in the transcription**
                                * Review the consultation for any discussions that indicate a need for the patent to be referred onto another doctor (e.g., speciliatist like physiotherapist, psychologists, gastrologists, etc.).";

        // The custom converter handles a problems dictionary keyed by SNOMED code objects, because
        // the default serialiser cannot write those keys as JSON property names.
        var settings = new JsonSerializerSettings
        {
            Converters = { new SnomedCodeDateDictionaryConverter() },
            Formatting = Newtonsoft.Json.Formatting.Indented
        };

        // {{text}} and {{role}} are filled before the template and the patient sections are
        // spliced in.
        var prompt_test = prompt.Replace("{{text}}", transcription).Replace("{{role}}", specialtyRole);

        // An explicit template wins. Otherwise the first template flagged IsDefault in
        // UserDataSettings.ReferralTemplates is used, and failing that the built-in letter from
        // GetDefaultReferralTemplate. For example, with no argument and two saved defaults, the
        // one that comes first in list order is used.
        if(template != null)
        {
            prompt_test = prompt_test.Replace("{{template}}", template.Template);
        }
        else if(UserDataSettings.ReferralTemplates.Any(x => x.IsDefault))
        {
            prompt_test = prompt_test.Replace("{{template}}", UserDataSettings.ReferralTemplates.First(x => x.IsDefault).Template);
        }
        else
        {
            prompt_test = prompt_test.Replace("{{template}}", GetDefaultReferralTemplate());
        }
        

        // Medication and problems are joined into comma-separated lists, and then the whole
        // patient is serialised with the dictionary converter.
        if (patient != null)
        {
            var medication = "";
            var problems = "";
            // Each entry is appended with a trailing comma and space, so ["A", "B"] gives "A, B,
            // ". Trimming spaces and then commas below turns that into "A, B". An empty list stays
            // "".
            patient.Medication.ForEach(x => medication += x + ", ");
            foreach(var patient_item in patient.Problems)
            {
                // Each problem becomes Term (Code) => Onset Date: AssignedDate. Two problems read
                // "X (1) => Onset Date: d1, Y (2) => Onset Date: d2, " before trimming.
                problems += $"{patient_item.Term} ({patient_item.Code}) => Onset Date: {patient_item.AssignedDate}, ";
            }
            medication = medication.Trim(' ').Trim(',');
            // TrimEnd removes only a trailing comma, while Trim on medication also strips a
            // leading one. With no problems, both lists end up as empty strings, which the prompt
            // tells the model to ignore.
            problems = problems.Trim(' ').TrimEnd(',');
            prompt_test = prompt_test.Replace("{{medication}}", medication).Replace("{{problems}}", problems);
            // A serialisation failure is swallowed. {{patient}} then stays in place while
            // medication and problems are already filled.
            try
            {
                var jsonpatient = JsonConvert.SerializeObject(patient, settings);
                prompt_test = prompt_test.Replace("{{patient}}", jsonpatient);
            }
            catch
            {
                // do nothing
            }
            
        }

        // Clinician details are serialised the same way. A null user or a failure leaves
        // {{doctor}} unfilled.
        if(user != null)
        {
            try
            {
                var jsonuser = JsonConvert.SerializeObject(user, settings);
                prompt_test = prompt_test.Replace("{{doctor}}", jsonuser);
            }
            catch
            {
                // do nothing
            }
            
        }

        // Sends with temperature 0.2 and type referral. Returns the letter with fences and the
        // text json removed, or an empty string if the call failed.
        var response = (await GetChatResponse(new JesterRequest()
        {
            text = prompt_test,
            temperature = 0.2f,
            clinical = clinicalSystem.ToString(),
            type = "referral"
        }, JesterEndPoint.Summarise)).Replace("```", "").Replace("json", "");
        return response;
    }
    /// <summary>
    /// GetALTATECPrompt supplies the header, the verbosity rules and the body. The verbosity also
    /// chooses the temperature, e.g. Detailed sends 0.25.
    /// </summary>
    public async Task<string> GetALTATECConsultationResponse(string transcription, string specialtyRole, SummaryVerbosity verbosity = SummaryVerbosity.Standard)
    {
        var prompt = GetALTATECPrompt(verbosity).Replace("{{text}}", transcription);
        prompt = prompt.Replace("{{role}}", specialtyRole);
        var response = (await GetChatResponse(new JesterRequest()
        {
            text = prompt,
            temperature = GetTemperatureForVerbosity(verbosity),
            clinical = clinicalSystem.ToString(),
            type = "summary"
        }, JesterEndPoint.Summarise)).Replace("```", "").Replace("json", "");
        return response;
    }
    /// <summary>
    /// Same flow as the ALTATEC summary but with the S1 prompt. The S1 prompt asks for Diagnosis in
    /// place of FamilyHistory, Procedure and Social, and forbids reusing a SNOMED code across
    /// categories.
    /// </summary>
    public async Task<string> GetS1ConsultationResponse(string transcription, string specialtyRole, SummaryVerbosity verbosity = SummaryVerbosity.Standard)
    {
        var prompt = GetS1Prompt(verbosity).Replace("{{text}}", transcription);
        prompt = prompt.Replace("{{role}}", specialtyRole);
        var response = (await GetChatResponse(new JesterRequest()
        {
            text = prompt,
            temperature = GetTemperatureForVerbosity(verbosity),
            clinical = clinicalSystem.ToString(),
            type = "summary"
        }, JesterEndPoint.Summarise)).Replace("```", "").Replace("json", "");
        return response;
    }
    /// <summary>
    /// Answers a referral form's questions in batches of five. Each batch is a separate request
    /// sharing one system prompt, and the replies come back as one string per batch, in batch
    /// order.
    /// </summary>
    public async Task<List<string>> GetQuickFillResponse(QuickReferral referral)
    {
        // This system prompt carries the role, the service title and description, and the
        // serialised patient and doctor. The question batches travel separately as user messages.
        var prompt = @"
                Important:
                - Provide ONLY the structured JSON response.
                - Do NOT include any introductory text, explanations, or commentary.
                - For the different question types these are the expected formats for the answer:
                    - text = A single string
                    - dropDown = A single answer from the list of options
                    - multipleCheckBox = A list of strings containing one or more answers from the options
                    - checkBox = Answer with true or false as a string
                    - radio = A single answer from the list of options
                - If duplicate questions of personal information are asked like First Name, Last Name, Email, etc. Assume that the first sets of questions is asking for the Doctors information.
                - If no information is provided for the patient and doctor then dont answer the questisons.


                CONTEXT: You are a highly experienced UK {{role}} filling out a referral social proscribing form for a patient. 
                         Use the description of the service and the information about the patient to answer the series of questions you are given.

                Here is the service title: {{title}}

                Here is the service description: {{description}}

                Here is the patient information:
                ```json
                {{patient}}
                ```

                Here is the Doctor information:
                ```json
                {{doctor}}
                ```

                The response must be valid JSON with the following format:
                ```json
                {
                    ""questions"": [
                        {
                            ""id"": ""TextBox_1"",
                            ""question"": ""What is your name?"",
                            ""type"": ""text"",
                            ""answer"": ""John Doe""
                        },
                        {
                            ""id"": ""multipleCheckBox_1"",
                            ""question"": ""Reasons for referral"",
                            ""type"": ""multipleCheckBox"",
                            ""answer"": [""Depression"", ""Anxiety"", ""Insomnia""]
                        },
                        {
                            ""id"": ""dropdown_1"",
                            ""question"": ""What is your title?"",
                            ""type"": ""dropDown"",
                            ""answer"": ""Mr""
                        },
                        {
                            ""id"": ""checkbox_1"",
                            ""question"": ""Is your patient over the age of 18"",
                            ""type"": ""checkBox"",
                            ""answer"": ""true""
                        },
                        {
                            ""id"": ""Radio_1"",
                            ""question"": ""What is your gender?"",
                            ""type"": ""radio"",
                            ""answer"": ""Male""
                        }
                    ]
                }
                ```";
        // Starting as empty strings means a serialisation failure fills the {{patient}} and
        // {{doctor}} markers with nothing.
        var patientJson = "";
        var doctorJson = "";
        var userMessages = new List<string>();
        // Buffer for the current batch. It is cleared once the batch has been turned into a JSON
        // string.
        var messageGroup = new List<QuickReferralQuestion>();
        // Same converter settings as the referral letter, so problem dictionaries keyed by SNOMED
        // codes can be serialised.
        var settings = new JsonSerializerSettings
        {
            Converters = { new SnomedCodeDateDictionaryConverter() },
            Formatting = Newtonsoft.Json.Formatting.Indented
        };

        // Pairs each question with its index, and a batch closes at every fifth question or at the
        // last one. With 12 questions, batches close at indexes 4, 9 and 11, giving sizes 5, 5 and
        // 2 and three requests. With no questions, no request is made and the result is an empty
        // list.
        foreach (var referral_item in referral.Questions.Select((Question, Index) => new { Question, Index }))
        {
            messageGroup.Add(referral_item.Question);
            if ((referral_item.Index + 1) % 5 == 0 || referral_item.Index == referral.Questions.Count - 1)
            {
                try
                {
                    // A batch that fails to serialise is dropped, and its questions get no answer
                    // string.
                    userMessages.Add(JsonConvert.SerializeObject(messageGroup, settings));
                }
                catch
                {
                    // do nothing
                }
                // Clearing runs whether or not serialisation succeeded, so the next batch starts
                // empty.
                messageGroup.Clear();
                
            }
        }

        
        try
        {
            // Both calls share one try. If the patient serialises but the user throws, patientJson
            // keeps its value and doctorJson stays empty.
            patientJson = JsonConvert.SerializeObject(referral.Patient, settings);
            doctorJson = JsonConvert.SerializeObject(referral.User, settings);


        }
        catch
        {
            // do nothing
        }

        // Every marker is filled once here, and the same string is shared by all the batch
        // requests.
        var final_system_prompt = prompt.Replace("{{role}}", referral.UserRole)
        .Replace("{{title}}", referral.ReferralTitle)
        .Replace("{{description}}", referral.ReferralDescription)
        .Replace("{{patient}}", patientJson)
        .Replace("{{doctor}}", doctorJson);

        // Starts one request per batch at once, each on the QuickFill endpoint with max_tokens
        // 10000 and temperature 0.55. GetChatResponse catches its own errors, so a failed batch
        // yields an empty string instead of faulting Task.WhenAll.
        var tasks = userMessages.Select(msg => GetChatResponse(new JesterRequest()
        {
            system_message = final_system_prompt,
            user_message = msg,
            temperature = 0.55f,
            max_tokens = 10000,
            clinical = clinicalSystem.ToString(),
            type = "quickfill"
        }, JesterEndPoint.QuickFill)).ToList();

        // Wait for all tasks to complete
        await Task.WhenAll(tasks);

        // Reading Result does not block because WhenAll has completed every task, and Select keeps
        // batch order. Curly double quotes are swapped for straight ones, which JSON requires
        // around strings.
        return  tasks.Select(x => x.Result.Replace("```", "").Replace("json", "").Replace("“", "\"").Replace("”", "\"")).ToList();
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Serialises the request, posts it, and returns the summary field. On a failure status or an
    /// exception it logs and returns an empty string, so callers can always call Replace on the
    /// result.
    /// </summary>
    private async Task<string> GetChatResponse(JesterRequest request, JesterEndPoint type = JesterEndPoint.Summarise)
    {
        var final_response = String.Empty;
        try
        {
            // SnakeCaseLower leaves JesterRequest's names as they are, since they are already
            // lower snake_case. The computed max_length is also written because it has a public
            // getter.
            var data = System.Text.Json.JsonSerializer.Serialize(request, new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower, // snake_case
                WriteIndented = false // Set to true for pretty-printed JSON
            });
            var content = new StringContent(data, Encoding.UTF8, "application/json");

            // The endpoint name is lowercased, so QuickFill becomes /api/quickfill and Summarise
            // becomes /api/summarise. The path is relative to the client's base address.
            var address = "/api/" + type.ToString().ToLower();

            // Removing before adding keeps one value per header. Because the client is reused, Add
            // alone would append another value on every call.
            _client.DefaultRequestHeaders.Remove("X-IP-Address");
            _client.DefaultRequestHeaders.Remove("X-Machine-Name");
            _client.DefaultRequestHeaders.Add("X-IP-Address", NetworkHelpers.GetLocalIPAddress());
            _client.DefaultRequestHeaders.Add("X-Machine-Name", Helpers.GetMachineId());

            // Logs the clinical system read from the shared field at send time, not the clinical
            // value inside the request.
            Log.Information("[JesterAIService:GetChatResponse] => Sending HTTP request with clinical system {ClinicalSystem}", this.clinicalSystem.ToString());
            var result = await _client.PostAsync(address, content, CancellationToken.None);

            // Non-success statuses are logged without the status code or body, and the empty
            // result is returned.
            if (result.IsSuccessStatusCode)
            {
                var jsonString = await result.Content.ReadAsStringAsync();
                // Parsed with System.Text.Json, which maps summary and token_count through
                // JesterResponseModel's attributes and ignores any other fields.
                var responseObj = System.Text.Json.JsonSerializer.Deserialize<JesterResponseModel>(jsonString);
                // A successful status with a missing or null summary leaves an empty result, the
                // same as the failure path, so callers can always call Replace on it.
                final_response = responseObj?.Summary ?? String.Empty;
                // A missing token count is interpolated as blank text.
                Log.Information($"[JesterAIService:GetChatResponse] => HTTP respone was successful, total token count is {responseObj?.TokenCount}.");
            }
            else
            {
                Log.Information("[JesterAIService:GetChatResponse] => HTTP respone was not successful, failed to get result.");
            }
        }
        catch (Exception ex)
        {
            // Only the exception message is logged, not the stack trace or any inner exception.
            Log.Information("[JesterAIService:GetChatResponse] => Exception while trying to send HTTP request. Message: " + ex.Message);
        }
        return final_response;
    }
    /// <summary>
    /// Joins the fixed header rules, the verbosity rules and the ALTATEC body. The result still
    /// holds {{role}} and {{text}}, which the caller fills.
    /// </summary>
    private string GetALTATECPrompt(SummaryVerbosity verbosity)
    {
        string prompt = @"
            Important:
            - Provide ONLY the structured JSON response.
            - Do NOT include any introductory text, explanations, or commentary.
            - Use only the specified sections and formatting.
            - Do NOT include any category in the JSON result where the values are empty.
            - For the all summaries, use standard UK GP-style shorthand or terminology in the comments (e.g. ""Pt denies SI"", ""feeling low × months"", ""FHx of lung Ca (GM)"")";

        // Each verbosity block starts with a newline and a dash, so it continues the header's
        // bullet list.
        var verbosityInstructions = GetVerbosityInstructions(verbosity);
        var additionalPrompts = GetALTATECPromptBody();
        var final_prompt = prompt + verbosityInstructions + additionalPrompts;
        return final_prompt;

    }
    /// <summary>
    /// Built the same way as GetALTATECPrompt. This header also forbids a SNOMED code from
    /// appearing in more than one category.
    /// </summary>
    private string GetS1Prompt(SummaryVerbosity verbosity)
    {
        string prompt = @"
            Important:
            - Provide ONLY the structured JSON response.
            - Do NOT include any introductory text, explanations, or commentary.
            - Use only the specified sections and formatting.
            - Do NOT include any category in the JSON result where the values are empty.
            - You can only use a SNOMED code once and there should NOT be duplicates of codes in different categories.
            - For the history summary and comments, use standard UK GP-style shorthand or terminology in the comments (e.g. ""Pt denies SI"", ""feeling low × months"", ""FHx of lung Ca (GM)"")";

        var verbosityInstructions = GetVerbosityInstructions(verbosity);
        var additionalPrompts = GetS1PromptBody();
        var final_prompt = prompt + verbosityInstructions + additionalPrompts;
        return final_prompt;
    }
    /// <summary>
    /// Maps verbosity to extra bullet rules appended after the prompt header. Any value outside the
    /// four named ones gets the Standard text.
    /// </summary>
    private string GetVerbosityInstructions(SummaryVerbosity verbosity)
    {
        return verbosity switch
        {
            SummaryVerbosity.Concise => @"
            - Keep summaries brief and to the point
            - Use bullet points where possible
            - Focus on essential clinical information only
            - Each summary should be concise but complete",
            
            SummaryVerbosity.Standard => @"
            - Each summary should contain a full description with all relevant information and values stated in the transcript",
            
            SummaryVerbosity.Detailed => @"
            - Provide comprehensive summaries with additional clinical context
            - Include relevant differential diagnoses where applicable
            - Add clinical reasoning for decisions made
            - Include any relevant risk factors mentioned
            - Each summary should be thorough and clinically relevant",
            
            SummaryVerbosity.Comprehensive => @"
            - Provide extremely detailed summaries with full clinical context
            - Include differential diagnoses, clinical reasoning, and risk assessments
            - Add relevant clinical guidelines or best practice references
            - Include any patient preferences or shared decision-making discussions
            - Note any follow-up requirements or monitoring needs
            - Each summary should be exhaustive and include all possible clinical insights",
            
            _ => @"
            - Each summary should contain a full description with all relevant information and values stated in the transcript"
        };
    }
    /// <summary>
    /// Lists seven categories, then the JSON format with the FamilyHistory block, then the
    /// transcript inside a fenced block at {{text}}.
    /// </summary>
    private string GetALTATECPromptBody()
    {
        string prompt = @"

            You are a highly experienced UK {{role}} familiar with ALTATEC clinical software. Given the following transcription of a doctor-patient consultation, extract and return structured SNOMED CT-coded data relevant to the following categories:

            1. Problem: Create a summary of the problem experienced by the patient along with a single SNOMED code and term that best describes the primary clinical problem presented by the patient.
            2. History: Extract any symptom history mentioned and create a summary, if mentioned include a list of all people present for the consultation. Also add a list of associated SNOMED codes and terms. Multiple codes allowed.
            3. Examination: Extract clinical examinations performed by the doctor, and return SNOMED codes and terms along with corresponding values and units (where measurable). Exclude non-standard or vague values that do not correspond exact measurements, e.g. increase in measurements. For blood pressure readings split the systolic and diastolic values into separate codes. 
            4. FamilyHistory: Include any mentioned family history with corresponding SNOMED codes and, if available, the familial relationship as broken into 2 parts the qualifier item which is the person and qualifier group based on their type of relationship to the patient with its SNOMED code.
            5. Procedure: Return procedures recommended or performed by the doctor with the relevant SNOMED code. EXCLUDE blood tests and social prescribing (e.g. signposting/referrals).
            6. Social: Include any social prescribing (e.g. signposting, lifestyle referrals) along with corresponding SNOMED codes and terms.
            7. Plan: Based on the transcription, create a plan that reflects only the doctor's stated intentions and proposed actions following the consultation.

            " + GetCommonJsonResponseFormat(altatec: true) + @"

            **Here is the transcript:**
            ```
            {{text}}
            ```";

        return prompt;

    }
    /// <summary>
    /// Lists five categories and passes false, so the sample JSON has no FamilyHistory block.
    /// </summary>
    private string GetS1PromptBody()
    {
        string prompt = @"

            You are a highly experienced UK {{role}} familiar with SystmOne clinical software. Given the following transcription of a doctor-patient consultation, extract and return structured SNOMED CT-coded data relevant to the following categories:

            1. Problem: Create a summary of the problem experienced by the patient along with SNOMED code(s) and term that best describes the primary clinical problem presented by the patient.
            2. History: Extract any symptom history mentioned and create a summary, If mentioned include a list of all people present for the consultation. Also add a list of associated SNOMED codes and terms. Multiple codes allowed.
            3. Examination: Extract clinical examinations performed by the doctor, and return SNOMED codes and terms along with corresponding values and units (where measurable). Exclude non-standard or vague values that do not correspond exact measurements, e.g. increase in measurements. For blood pressure readings split the systolic and diastolic values into separate codes. 
            4. Diagnosis: Return SNOMED code(s) and term that best describes the any diagnosis the doctor has made about the patient.
            5. Plan: Based on the transcription, create a plan that reflects only the doctor's stated intentions and proposed actions following the consultation.

            " + GetCommonJsonResponseFormat(false) + @"

            **Here is the transcript:**
            ```
            {{text}}
            ```";


        return prompt;

    }
    /// <summary>
    /// The ALTATEC format adds a FamilyHistory block with qualifier pairs, and SystmOne leaves it out.
    /// The sample codes are only there to show the shape of the JSON.
    /// </summary>
    private string GetCommonJsonResponseFormat(bool altatec) {
        // The FamilyHistory block, with its own trailing comma, is spliced in between History and
        // Examination. When it is left out, History's trailing comma leads straight into
        // Examination, so the sample stays well-formed either way.
        return @"
            The response must be valid JSON with the following format:
            ```json
            {
                ""Problem"": {
                ""Summary"": ""Description of the problem section"",
                ""Codes"": [
                    {
                    ""snomedCode"": ""234567"",
                    ""snomedTerm"": ""Example Symptom""
                    }
                ]
                },
                ""History"": {
                ""Summary"": ""Description of the history section"",
                ""Codes"": [
                    {
                    ""snomedCode"": ""234567"",
                    ""snomedTerm"": ""Example Symptom""
                    }
                ]
                },
               " + (altatec ? @"""FamilyHistory"": {
                ""Summary"": ""Description of the family history section"",
                ""Codes"": [
                    {
                        ""snomedCode"": ""456789"",
                        ""snomedTerm"": ""Example Symptom"",
                        ""qualifier"": [
                            {
                                ""qualifierItem"": {
                                    ""snomedCode"": ""678901"",
                                    ""snomedTerm"": ""Mother""
                                },
                                ""qualifierGroup"": {
                                    ""snomedCode"": ""0"",
                                    ""snomedTerm"": ""Family member""
                                }
                            }
                        ]
                    }
                ]
            }," : "") + @"
                ""Examination"": {
                ""Summary"": ""Description of the examination section"",
                ""Codes"": [
                    {
                    ""snomedCode"": ""345678"",
                    ""snomedTerm"": ""Weight measured"",
                    ""value"": ""72"",
                    ""unit"": ""kg""
                    }
                ]
                },
                ""Plan"": ""Summary of the plan""
            }
            ```";
    }
    /// <summary>
    /// Built-in letter used when no template is passed and none is marked default. Its
    /// square-bracket fields are what the referral prompt tells the model to fill, and the notes in
    /// round brackets say when to leave a line out.
    /// </summary>
    private string GetDefaultReferralTemplate()
    {
        return @"Dear Colleague,

        Re: Referral for [Patient's Full Name],

        I am referring [Patient's First Name] to your clinic for further evaluation and management of [specific condition or concern].

        Clinical Details:

        Presenting Complaint: [e.g., Persistent abdominal pain, recurrent headaches] (only include if explicitly mentioned in the transcript.)

        Duration: [e.g., Symptoms have been present for 6 months] (only include if explicitly mentioned in the transcript.)

        Relevant Findings: [e.g., Significant weight loss, abnormal imaging findings] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)

        Past Medical History: [e.g., Hypertension, diabetes] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)

        Current Medications: [e.g., List of current medications] (only include if explicitly mentioned in the transcript or the context, do not include duplicates)

        Investigations:

        Recent Tests: [e.g., Blood tests, MRI, X-rays] (only include if explicitly mentioned in the transcript.)

        Results: [e.g., Elevated liver enzymes, abnormal MRI findings] (only include if explicitly mentioned in the transcript.)

        Reason for Referral:

        Due to [e.g., worsening symptoms, need for specialized evaluation], I would appreciate your expert assessment and management recommendations for this patient.

        Patient's Contact Information:

        Phone Number: [Patient's Phone Number]

        Email Address: [Patient's Email Address]

        NHS Number: [Patient's NHS Number]

        Thank you for your attention to this referral. I look forward to your evaluation and recommendations.

        Yours sincerely,
        [Doctor's Full Name]
        [Doctor's Title]";
    }

    /// <summary>
    /// A higher verbosity uses a slightly higher sampling temperature, from 0.1 for Concise up to
    /// 0.3 for Comprehensive. Unknown values use the Standard settings.
    /// </summary>
    private float GetTemperatureForVerbosity(SummaryVerbosity verbosity)
    {
        return verbosity switch
        {
            SummaryVerbosity.Concise => 0.1f,
            SummaryVerbosity.Standard => 0.2f,
            SummaryVerbosity.Detailed => 0.25f,
            SummaryVerbosity.Comprehensive => 0.3f,
            _ => 0.2f
        };
    }
    #endregion
}
/// <summary>
/// Request body posted to the service, whose property names become the wire field names unchanged.
/// Summary and referral calls put the prompt in text, while quick-fill calls leave text empty and
/// use system_message and user_message.
/// </summary>
public class JesterRequest
{
    // Properties
    public string prompt_name { get; set; } = "joynotes-summary";
    public string text { get; set; } = "";
    public string system_message { get; set; } = "";
    public string user_message { get; set; } = "";
    /// <summary>
    /// Character count of all three prompt fields, computed each time it is read. For example, 1200
    /// characters of text with both messages empty gives 1200; it counts characters, not tokens.
    /// </summary>
    public int max_length { get { return text.Length + system_message.Length + user_message.Length; } }
    /// <summary>
    /// Default used by the summary, referral and SNOMED calls; quick-fill overrides it with 10000.
    /// </summary>
    public int max_tokens { get; set; } = 6000;
    public float temperature { get; set; } = 0.2f;
    public float top_p { get; set; } = 0.25f;
    public float frequency { get; set; } = 0f;
    /// <summary>
    /// Label sent whenever a caller leaves clinical unset, as GetSnomedCodes does.
    /// </summary>
    public string clinical { get; set; } = "SystmOne";
    public string type { get; set; } = "";

}

/// <summary>
/// Reply shape read by GetChatResponse. Both members are nullable, so a reply missing either field
/// still parses.
/// </summary>
public class JesterResponseModel
{
    [JsonPropertyName("summary")]
    public string? Summary { get; set; }

    [JsonPropertyName("token_count")]
    public int? TokenCount { get; set; }
}
