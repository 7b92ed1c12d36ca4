using VelraTix.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace VelraTix.Data.Migrations
{
    [DbContext(typeof(VelraTixDbContext))]
    [Migration("20260318122650_InitialCreate")]
    public partial class InitialCreate : Migration
    {
    }
}
