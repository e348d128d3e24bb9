/*
 * Declares an Entity Framework Core migration with an empty public constructor.
 */
using DevExpress.Persistent.BaseImpl.EFCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;

#nullable disable

namespace sollaren.Module.Migrations;

/// <inheritdoc />
public partial class v1 : Migration
{
    /// <summary>
    /// Constructing it runs no setup of its own.
    /// </summary>
    public v1()
    {
    }
}
