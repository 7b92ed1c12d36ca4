/*
 * Extends Patient with an integer DBId alongside the inherited patient fields.
 */
namespace VelraTix.Core.Models.EMISAPI;

public class ALTATECPatient : Patient
{
    public int DBId { get; set; }
}
