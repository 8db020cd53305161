/*
 * Plain Carrier entity. It has a parameterless constructor and ten public get/set properties,
 * which the PolyType shape uses to create an instance and then fill it. The string members start
 * as null despite their non-nullable types, because default! only silences the warning.
 */
namespace Shared.Common.Entities;

public class Carrier
{
    public int Id { get; set;}
    public string Name { get; set;} = default!;
    public string FullName { get; set;} = default!;
    public string LocalName { get; set;} = default!;
    public string Iata { get; set; } = default!;
    public string Icao { get; set; } = default!;
    public bool IsActive { get; set; }
    public string? AvatarContentType { get; set; }
    public byte[]? AvatarBlob { get; set; }
    // SEE CarrierRole.cs for role strings
    public string[]? Roles { get; set; }
}
