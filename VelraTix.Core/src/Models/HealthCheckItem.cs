/*
 * Represents one health check record: identifiers, timestamps, status, contributing users and four
 * section objects, each stored under its own JSON name. ToAltatecCategories asks each section for
 * its header-grouped SnomedCode lists and merges them into one dictionary, in the order invites,
 * information, examination, management. ToJson writes the whole item as indented JSON, using a
 * custom type info resolver and a converter for SnomedCode lists.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using VelraTix.Core.Converters;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models
{
public class HealthCheckItem
{
	[JsonPropertyName("completed_at")]
	[JsonConverter(typeof(NullableDateTimeWithTimezoneConverter))]
	public DateTime? DateCompleted { get; set; }

	/// <summary>
	/// False both when Status is null and when it holds any value other than Completed.
	/// </summary>
	[JsonIgnore]
	public bool IsCompleted => Status == HealthCheckStatus.Completed;

	[JsonPropertyName("id")]
	public string DBId { get; set; } = "";

	[JsonPropertyName("nhs_number")]
	public string PatientNHSNumber { get; set; } = "";

	[JsonPropertyName("joy_org_id")]
	public string JoyOrganisationID { get; set; } = "";

	[JsonPropertyName("invitation_details")]
	public HealthCheckInvites Invites { get; set; } = new HealthCheckInvites();

	[JsonPropertyName("patient_information")]
	public HealthCheckInformation Information { get; set; } = new HealthCheckInformation();

	[JsonPropertyName("examination")]
	public HealthCheckExamination Examination { get; set; } = new HealthCheckExamination();

	[JsonPropertyName("management")]
	public HealthCheckManagement Management { get; set; } = new HealthCheckManagement();

	/// <summary>
	/// Defaults to the local time at construction. Deserialisation overwrites it when started_at is
	/// present.
	/// </summary>
	[JsonPropertyName("started_at")]
	[JsonConverter(typeof(DateTimeWithTimezoneConverter))]
	public DateTime DateStarted { get; set; } = DateTime.Now;

	/// <summary>
	/// Nullable so that a missing or null status can be held. New items start as InProgress.
	/// </summary>
	[JsonPropertyName("status")]
	[JsonConverter(typeof(HealthCheckStatusConverter))]
	public HealthCheckStatus? Status { get; set; } = HealthCheckStatus.InProgress;

	[JsonPropertyName("user_contributions")]
	public List<User> UserContributionList { get; set; } = new List<User>();

	public HealthCheckItem()
	{
	}

	/// <summary>
	/// Information is rebuilt from patient, which may be null. DBId and JoyOrganisationID stay
	/// empty until they are set.
	/// </summary>
	public HealthCheckItem(string patientNHSNumber, Patient patient = null, User starting_user = null)
	{
		PatientNHSNumber = patientNHSNumber;
		Information = new HealthCheckInformation(patient);
		// A null starting_user adds nobody. Otherwise that user becomes the first contributor.
		if (starting_user != null && !UserContributionList.Contains(starting_user))
		{
			UserContributionList.Add(starting_user);
		}
	}

	public Dictionary<ConsultationHeaders, List<SnomedCode>> ToAltatecCategories()
	{
		// Seven headers are seeded so that each one appears in the result even when no section
		// adds to it.
		Dictionary<ConsultationHeaders, List<SnomedCode>> dictionary = new Dictionary<ConsultationHeaders, List<SnomedCode>>
		{
			{
				ConsultationHeaders.Additional,
				new List<SnomedCode>()
			},
			{
				ConsultationHeaders.Social,
				new List<SnomedCode>()
			},
			{
				ConsultationHeaders.Assessment,
				new List<SnomedCode>()
			},
			{
				ConsultationHeaders.Family_History,
				new List<SnomedCode>()
			},
			{
				ConsultationHeaders.Examination,
				new List<SnomedCode>()
			},
			{
				ConsultationHeaders.Plan,
				new List<SnomedCode>()
			},
			{
				ConsultationHeaders.Result,
				new List<SnomedCode>()
			}
		};
		Dictionary<ConsultationHeaders, List<SnomedCode>> inviteCategories = Invites.ToAltatecCategories();
		Dictionary<ConsultationHeaders, List<SnomedCode>> informationCategories = Information.ToAltatecCategories();
		Dictionary<ConsultationHeaders, List<SnomedCode>> examinationCategories = Examination.ToAltatecCategories();
		Dictionary<ConsultationHeaders, List<SnomedCode>> managementCategories = Management.ToAltatecCategories();
		// The merge order fixes the order of entries within each header's list.
		MergeDictionaries(dictionary, inviteCategories);
		MergeDictionaries(dictionary, informationCategories);
		MergeDictionaries(dictionary, examinationCategories);
		MergeDictionaries(dictionary, managementCategories);
		return dictionary;
	}

	/// <summary>
	/// Appends each source list onto the target list for the same header. A header the target lacks
	/// gets a new list copied from the source, so later appends never change the section's own
	/// list.
	/// </summary>
	private void MergeDictionaries(Dictionary<ConsultationHeaders, List<SnomedCode>> target, Dictionary<ConsultationHeaders, List<SnomedCode>> source)
	{
		foreach (KeyValuePair<ConsultationHeaders, List<SnomedCode>> item in source)
		{
			if (target.ContainsKey(item.Key))
			{
				target[item.Key].AddRange(item.Value);
			}
			else
			{
				target[item.Key] = new List<SnomedCode>(item.Value);
			}
		}
	}

	public string ToJson()
	{
		// WhenWritingNull drops null members, such as DateCompleted before completion or a null
		// Status. The naming policy only affects members without an explicit JsonPropertyName.
		JsonSerializerOptions options = new JsonSerializerOptions
		{
			WriteIndented = true,
			DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
			PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower,
			TypeInfoResolver = new HealthCheckTypeInfoResolver(),
			Converters = { new ValidSnomedCodeListConverter() }
		};
		// The options are built again on every call.
		return JsonSerializer.Serialize(this, options);
	}
}
}
