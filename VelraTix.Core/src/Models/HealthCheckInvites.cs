/*
 * Holds the invitation part of a health check record as change-notifying properties with
 * snake_case JSON names, and turns them into lists of SnomedCode grouped by ConsultationHeaders.
 * Each setter goes through SetField from the base class, so every assignment is reported by
 * property name. ToAltatecCategories reads the current property values each time it is called, so
 * its result always matches the latest assignments. HealthCheckItem merges that result with the
 * other sections.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using VelraTix.Core.Abstract;
using VelraTix.Core.Enums;

namespace VelraTix.Core.Models
{
public class HealthCheckInvites : NotifiableObject
{
	private bool _healthCheckStarted;

	/// <summary>
	/// Starts as an empty SnomedCode rather than null, and the setter keeps it non-null.
	/// </summary>
	private SnomedCode _invitesRecording = new SnomedCode();

	private string _healthCheckStartedNotes = string.Empty;

	private string _invitesRecordingNotes = string.Empty;

	private SnomedCode _consultationType = new SnomedCode();

	private string _consultationTypeNotes = string.Empty;

	private SnomedCode _healthCheckAdmin = new SnomedCode();

	[JsonPropertyName("invites_recording")]
	public SnomedCode InvitesRecording
	{
		get
		{
			return _invitesRecording;
		}
		set
		{
			// A null SnomedCode is replaced with an empty one, so ToAltatecCategories can call
			// IsValid without a null check.
			SetField(ref _invitesRecording, value ?? new SnomedCode(), nameof(InvitesRecording));
		}
	}

	[JsonPropertyName("invites_recording_notes")]
	public string InvitesRecordingNotes
	{
		get
		{
			return _invitesRecordingNotes;
		}
		set
		{
			SetField(ref _invitesRecordingNotes, value, nameof(InvitesRecordingNotes));
		}
	}

	[JsonPropertyName("health_check_started")]
	public bool HealthCheckStarted
	{
		get
		{
			return _healthCheckStarted;
		}
		set
		{
			SetField(ref _healthCheckStarted, value, nameof(HealthCheckStarted));
		}
	}

	[JsonPropertyName("health_check_started_notes")]
	public string HealthCheckStartedNotes
	{
		get
		{
			return _healthCheckStartedNotes;
		}
		set
		{
			SetField(ref _healthCheckStartedNotes, value, nameof(HealthCheckStartedNotes));
		}
	}

	/// <summary>
	/// Built anew on each read, so each of the reads in ToAltatecCategories gets a separate
	/// instance. It is left out of JSON because it is a fixed value, not record data.
	/// </summary>
	[JsonIgnore]
	public SnomedCode HealthCheckStartedCode =>
		new SnomedCode
		{
			Code = "2612211000000115",
			Title = "NHS Health Check commenced",
			Term = "NHS Health Check commenced"
		};

	[JsonPropertyName("consultation_type")]
	public SnomedCode ConsultationType
	{
		get
		{
			return _consultationType;
		}
		set
		{
			SetField(ref _consultationType, value ?? new SnomedCode(), nameof(ConsultationType));
		}
	}

	[JsonPropertyName("consultation_type_notes")]
	public string ConsultationTypeNotes
	{
		get
		{
			return _consultationTypeNotes;
		}
		set
		{
			SetField(ref _consultationTypeNotes, value, nameof(ConsultationTypeNotes));
		}
	}

	[JsonPropertyName("hc_admin")]
	public SnomedCode HealthCheckAdmin
	{
		get
		{
			return _healthCheckAdmin;
		}
		set
		{
			SetField(ref _healthCheckAdmin, value ?? new SnomedCode(), nameof(HealthCheckAdmin));
		}
	}

	public Dictionary<ConsultationHeaders, List<SnomedCode>> ToAltatecCategories()
	{
		// All three headers are seeded first, so a caller gets an empty list rather than a missing
		// key for any header that has no entries.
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
			}
		};
		if (InvitesRecording.IsValid())
		{
			// Copied so that setting DescriptiveText below does not change the bound
			// InvitesRecording object.
			SnomedCode snomedCode = new SnomedCode
			{
				Title = InvitesRecording.Title,
				Term = InvitesRecording.Term,
				Code = InvitesRecording.Code
			};
			// Notes that are null, empty or whitespace leave DescriptiveText unset.
			if (!string.IsNullOrWhiteSpace(InvitesRecordingNotes))
			{
				snomedCode.DescriptiveText = InvitesRecordingNotes;
			}
			dictionary[ConsultationHeaders.Additional].Add(snomedCode);
		}
		// Only the flag is checked. Its notes are ignored whenever the flag is false.
		if (HealthCheckStarted)
		{
			// Title joins the code to the title, for example "2612211000000115 - NHS Health Check
			// commenced". Term and Code are copied unchanged.
			SnomedCode snomedCode2 = new SnomedCode
			{
				Title = HealthCheckStartedCode.Code + " - " + HealthCheckStartedCode.Title,
				Term = HealthCheckStartedCode.Term,
				Code = HealthCheckStartedCode.Code
			};
			if (!string.IsNullOrWhiteSpace(HealthCheckStartedNotes))
			{
				snomedCode2.DescriptiveText = HealthCheckStartedNotes;
			}
			dictionary[ConsultationHeaders.Social].Add(snomedCode2);
		}
		if (ConsultationType.IsValid())
		{
			SnomedCode snomedCode3 = new SnomedCode
			{
				Title = ConsultationType.Title,
				Term = ConsultationType.Term,
				Code = ConsultationType.Code
			};
			if (!string.IsNullOrWhiteSpace(ConsultationTypeNotes))
			{
				snomedCode3.DescriptiveText = ConsultationTypeNotes;
			}
			// Shares the Additional list with the invites entry, so when both are valid the
			// invites code comes first.
			dictionary[ConsultationHeaders.Additional].Add(snomedCode3);
		}
		if (HealthCheckAdmin.IsValid())
		{
			// The stored instance itself is added, not a copy, and no notes are attached.
			dictionary[ConsultationHeaders.Assessment].Add(HealthCheckAdmin);
		}
		return dictionary;
	}
}
}
