using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

#nullable disable

namespace VelraTix.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddOfflineReferralSystem : Migration
    {
    }
}
