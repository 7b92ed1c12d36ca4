using VelraTix.Core.Utility;
using Newtonsoft.Json;
using System.Xml.Serialization;

namespace VelraTix.Models
{
    /// <summary>
    /// Shared base for system-specific organizations such as ALTATECOrganization.
    /// </summary>
    public class Organization
    {

        public string Code { get; set; }
        public string Name { get; set; }


        /// <summary>
        ///     This is the Id assigned within the server
        /// </summary>
        public string NorriFen { get; set; }
    }
}
