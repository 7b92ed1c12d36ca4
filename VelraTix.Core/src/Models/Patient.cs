/*
 * Models one patient: demographic and contact text fields, four clinical lists and derived display
 * strings such as full name, initials and a birth date with age. Both System.Text.Json and
 * Newtonsoft.Json attributes are applied, so the load trace, the load-complete flag and
 * ClinicalEvents are skipped by either serializer. Equality and hashing rest on NHS number, first
 * name, last name and date of birth, compared case-insensitively. Clone gives the copy its own
 * lists, so adding to or removing from them leaves the source untouched.
 */
using System.Diagnostics;
using System.Globalization;
using System.Text.Json.Serialization;
using VelraTix.Core.ProactiveCare;
using Newtonsoft.Json;

namespace VelraTix.Core.Models
{
    [DebuggerDisplay("{FullName, nq}")]
    public class Patient: ICloneable
    {
        /// <summary>
        /// Each runtime-only member carries both JsonIgnore attributes because the file imports
        /// both serializers, and each library reads only its own attribute.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public PatientLoadTrace ProactiveCareLoad { get; set; }

        /// <summary>
        /// True once the expanded clinical record (ClinicalEvents and ExaminationResults) has loaded.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public bool IsClinicalRecordLoadComplete { get; set; }

        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Title { get; set; }
        public string MiddleName { get; set; }
        public string PreferredName { get; set; }
        public string DateOfBirth { get; set; }
        public string Gender { get; set; }
        public string Ethnicity { get; set; }
        public string NHSNumber { get; set; }
        public string PseudoNumber { get; set; }
        public int? AltatecDbId { get; set; }
        public string IdNumber { get; set; }
        public string GP { get; set; }
        public string Council { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; } = string.Empty;
        public string WorkNumber { get; set; } = string.Empty;
        public string AlternateNumber { get; set; } = string.Empty;
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public bool SmsConsent { get; set; }

        /// <summary>
        /// Null parts concatenate as empty but the space stays, so FirstName "Ann" with a null
        /// LastName gives "Ann ".
        /// </summary>
        public string FullName
        {
            get
            {
                return FirstName + " " + LastName;
            }
        }

        /// <summary>
        /// FirstName "Ann" with LastName "Smith" gives "Ann S".
        /// </summary>
        public string ShortName
        {
            get
            {
                // A null or empty LastName contributes no initial.
                return $"{FirstName} {(string.IsNullOrEmpty(LastName) ? string.Empty : LastName[..1])}";
            }
        }

        public string Initials
        {
            get
            {
                // Same rule as ShortName: null and empty names are omitted.
                return $"{(string.IsNullOrEmpty(FirstName) ? string.Empty : FirstName[..1])}{(string.IsNullOrEmpty(LastName) ? string.Empty : LastName[..1])}";
            }
        }

        /// <summary>
        /// Unlike Medication, Problems and ExaminationResults, this list is left out of serialized
        /// output.
        /// </summary>
        [System.Text.Json.Serialization.JsonIgnore]
        [Newtonsoft.Json.JsonIgnore]
        public List<SnomedCode> ClinicalEvents { get; set; } = [];

        public List<string> Medication { get; set; } = [];
        public List<SnomedCode> Problems { get; set; } = [];
        public List<SnomedCode> ExaminationResults { get; set; } = [];

        /// <summary>
        /// Matching is exact and case-sensitive, so "m" is returned unchanged as "m". Any other
        /// non-null code also passes through as is, and only null falls back to "Unknown".
        /// </summary>
        public string LongGender
        {
            get
            {
                switch (Gender)
                {
                    case "M":
                        return "Male";
                    case "F":
                        return "Female";
                    case "I":
                        return "Indeterminate";
                    case "U":
                        return "Unknown";
                    default:
                        return Gender ?? "Unknown";
                }
            }
        }

        public string DateOfBirthWithAge
        {
            get
            {
                if (string.IsNullOrEmpty(DateOfBirth))
                    return string.Empty;

                // Only these two exact layouts parse. A value such as "1980-6-5" fails and yields
                // an empty string rather than throwing.
                string[] formats = ["dd/MM/yyyy", "yyyy-MM-dd"];
                if (!DateTime.TryParseExact(
                    DateOfBirth,
                    formats,
                    CultureInfo.InvariantCulture,
                    DateTimeStyles.None,
                    out DateTime dob))
                    return string.Empty;

                DateTime today = DateTime.Today;
                // The year difference is one too high until the birthday has passed. Take dob
                // 15/06/1980 and today 10/03/2024: 44 is first computed, today minus 44 years is
                // 10/03/1980, dob is later than that, so age becomes 43.
                int age = today.Year - dob.Year;
                if (dob.Date > today.AddYears(-age))
                    age--;

                // Output is always day-first whichever input layout matched, so "1980-06-15" shows
                // as "15/06/1980 (43)". The format runs under the current culture, whose date
                // separator replaces the slashes.
                return $"{dob:dd/MM/yyyy} ({age})";
            }
        }

        public string DebugDisplay()
        {
            return (FullName + ", " + NHSNumber);
        }

        /// <summary>
        /// MemberwiseClone copies every field, including the ProactiveCareLoad reference. New list
        /// instances are then made that hold the same SnomedCode objects. A null ClinicalEvents
        /// stays null, while the other three lists become empty when null.
        /// </summary>
        public object Clone()
        {
            Patient clone = (Patient)MemberwiseClone();
            clone.ClinicalEvents = ClinicalEvents == null ? null : [.. ClinicalEvents];
            clone.Medication = Medication == null ? new List<string>() : [.. Medication];
            clone.Problems = Problems == null ? new List<SnomedCode>() : [.. Problems];
            clone.ExaminationResults = ExaminationResults == null ? new List<SnomedCode>() : [.. ExaminationResults];
            return clone;
        }

        /// <summary>
        /// Returns exactly what Clone returns, so SnomedCode elements are still shared with the
        /// source.
        /// </summary>
        public Patient DeepClone()
        {
            return (Patient)Clone();
        }

        public static bool operator ==(Patient obj1, Patient obj2)
        {
            // The reference check comes first, so two nulls compare equal before either null check
            // can return false.
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }

            if (obj1 is null)
            {
                return false;
            }

            if (obj2 is null)
            {
                return false;
            }

            return obj1.Equals(obj2);
        }

        public static bool operator !=(Patient obj1, Patient obj2)
        {
            return !(obj1 == obj2);
        }

        public override bool Equals(object obj)
        {
            if (obj is not Patient other)
            {
                return false;
            }

            // Date of birth is compared as text, so "15/06/1980" and "1980-06-15" make two
            // patients unequal even though they are the same date.
            return
                string.Equals(NHSNumber, other.NHSNumber, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(FirstName, other.FirstName, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(LastName, other.LastName, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(DateOfBirth, other.DateOfBirth, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Upper-casing before hashing keeps the hash consistent with the case-insensitive Equals,
        /// so "smith" and "SMITH" land in the same bucket.
        /// </summary>
        public override int GetHashCode()
            => HashCode.Combine(NHSNumber?.ToUpperInvariant(), FirstName?.ToUpperInvariant(), LastName?.ToUpperInvariant(), DateOfBirth?.ToUpperInvariant());

        public bool HasClinicalData
        {
            // True when any of the four lists has at least one entry.
            get { return ClinicalEvents.Count > 0 || ExaminationResults.Count > 0 || Medication.Count > 0 || Problems.Count > 0; }
        }

        public bool HasPhoneNumber
        {
            // Any one non-empty number among work, main and alternate is enough.
            get { return !string.IsNullOrEmpty(WorkNumber) || !string.IsNullOrEmpty(PhoneNumber) || !string.IsNullOrEmpty(AlternateNumber); }
        }
    }
}
