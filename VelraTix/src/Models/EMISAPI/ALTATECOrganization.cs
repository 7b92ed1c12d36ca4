using VelraTix.Core.Utility;
using System.Xml.Serialization;

namespace VelraTix.Models.EMISAPI
{
    /// <summary>
    ///     This object represents a Location field as found in the SPINE2 xml response when an
    ///     organization and instance details are requested.
    /// </summary>
    internal class ALTATECOrganization : Organization
    {
        /// <summary>
        ///     This is the unique identifier assigned by ALTATEC to the Surgery to which the service user is registered
        /// </summary>
        public string LocationGUID { get; set; }


        /// <summary>
        ///     This is the primary key assigned by ALTATEC to the Surgery to which the service user is registered;
        /// </summary>
        public string LocationRefId { get; set; }

        /// <summary>
        ///     This is the unique identifier assigned by ALTATEC to the type of Surgery to which the service user is registered
        /// </summary>
        public string LocationTypeGUID { get; set; }


        /// <summary>
        ///     This is the primary key assigned by ALTATEC to the type of Surgery to which the service user is registered;
        /// </summary>
        public string LocationTypeRefId { get; set; }


        /// <summary>
        ///     This is the description assigned by ALTATEC to the type of Surgery to which the service user is registered;
        /// </summary>
        public string LocationTypeDescription { get; set; }

    }



}
