/*
 * Plain holder for one code's details: strings start empty and the code counts as inactive until
 * set.
 */
namespace VelraTix.Core.Models
{
    public class SnomedDetailedData
    {
        public string SnomedCode { get; set; } = string.Empty;
        public bool IsActive { get; set; } = false;
        public string PreferredTerm { get; set; } = string.Empty;
        public string FullySpecifiedName { get; set; } = string.Empty;
        public string CTV3Code { get; set; } = string.Empty;
    }
}
