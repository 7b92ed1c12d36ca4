/*
 * Entity row holding a stored token for one user, organisation and clinical system, mapped to
 * snake_case columns. LastUsed is nullable, so a row can lack a last-use time.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelraTix.Core.Models;

public class AccessToken : EntityBase
{
    [Column("username")]
    public string Username { get; set; } = String.Empty;

    [Column("org_id")]
    public string OrganizationId { get; set; } = String.Empty;

    [Column("system")]
    public string ClinicalSystem { get; set; } = String.Empty;

    [Column("token")]
    public string Token { get; set; } = String.Empty;

    [Column("last_used")]
    public DateTime? LastUsed { get; set; }
}
