/*
 * Describes an organisation known to the clinical system by its code and its name, place, PCN and
 * ICB names. Identity rests on Code alone, compared without regard to case, so codes "abc" and
 * "ABC" make equal instances even when every other field differs. The == and != operators route
 * through Equals after null checks, and the hash upper-cases the code so that equal instances hash
 * alike.
 */
using System;

namespace VelraTix.Core.Models
{
    public class ClinicalSystemOrganisation
    {
        public string NorriFen { get; set; }

        public static bool operator ==(ClinicalSystemOrganisation obj1, ClinicalSystemOrganisation obj2)
        {
            // Catches the same instance and also both operands being null, so null == null is
            // true.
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

        public static bool operator !=(ClinicalSystemOrganisation obj1, ClinicalSystemOrganisation obj2) => !(obj1 == obj2);

        public override bool Equals(object obj)
        {
            // Identity is the Code alone, ignoring case; NorriFen, Name and the other fields play no
            // part.
            return obj is ClinicalSystemOrganisation other
                && string.Equals(Code, other.Code, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode() => HashCode.Combine(Code?.ToUpperInvariant());

        public string Code { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public string PlaceName { get; set; } = string.Empty;
        public string PcnName { get; set; } = string.Empty;
        public string IcbName { get; set; } = string.Empty;
    }
}
