/*
 * Tags an analytics item with the fixed product source "VelraTixUniversal" and passes the other
 * fields to the base item.
 */
namespace VelraTix.Core.Models
{
    public class JcuAmplitudeItem : AmplitudeItem
    {
        public string product_source => "VelraTixUniversal";

        public JcuAmplitudeItem(string event_type, string clinical_system, string norrifen = "")
            : base(event_type, clinical_system, norrifen)
        {
        }
    }
}
