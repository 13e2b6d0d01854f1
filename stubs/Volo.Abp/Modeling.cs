// Stand-in for the ABP framework (Volo.Abp), which no registry here serves: own code written from the calls
// that this repository makes, holding only the members that it calls.
using System.Collections.Generic;
using System.Text.Json;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities;

namespace Volo.Abp.EntityFrameworkCore.Modeling;

public static class AbpEntityTypeBuilderExtensions
{
    /* Maps the base properties as the migrations show them. */
    public static void ConfigureByConvention(this EntityTypeBuilder b)
    {
        var type = b.Metadata.ClrType;
        if (typeof(IHasExtraProperties).IsAssignableFrom(type))
        {
            b.Property<Dictionary<string, object>>(nameof(IHasExtraProperties.ExtraProperties))
                .IsRequired()
                .HasConversion(
                    v => ToJson(v),
                    v => FromJson(v),
                    new ValueComparer<Dictionary<string, object>>((x, y) => ToJson(x) == ToJson(y), v => ToJson(v).GetHashCode(), v => FromJson(ToJson(v))));
        }

        if (typeof(IHasConcurrencyStamp).IsAssignableFrom(type))
        {
            b.Property<string>(nameof(IHasConcurrencyStamp.ConcurrencyStamp)).IsRequired().IsConcurrencyToken().HasMaxLength(40);
        }

        if (typeof(ISoftDelete).IsAssignableFrom(type))
        {
            b.Property<bool>(nameof(ISoftDelete.IsDeleted)).HasDefaultValue(false);
        }
    }

    private static string ToJson(Dictionary<string, object> value)
    {
        return JsonSerializer.Serialize(value);
    }

    private static Dictionary<string, object> FromJson(string json)
    {
        return JsonSerializer.Deserialize<Dictionary<string, object>>(json);
    }
}
