/*
 * Bindable counterpart of the Carrier entity with the same fields, except the avatar is held as a
 * Base64 string rather than a byte array. The MVVM Toolkit generates each partial property so that
 * a changed value raises PropertyChanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Dtos;

public partial class CarrierDto : ObservableObject
{
    [ObservableProperty] public partial int Id { get; set;}
    [ObservableProperty] public partial string Name { get; set; } = default!;
    [ObservableProperty] public partial string FullName { get; set; }  = default!;
    [ObservableProperty] public partial string LocalName { get; set; } = default!;
    [ObservableProperty] public partial string Iata { get; set; } = default!;
    [ObservableProperty] public partial string Icao { get; set; } = default!;
    [ObservableProperty] public partial bool IsActive { get; set; }
    [ObservableProperty] public partial string? AvatarContentType { get; set; }
    [ObservableProperty] public partial string? AvatarBase64 { get; set; }
    // ["AirlineCarrier","LeasingCompany","GroundHandler","FuelingProvider","CateringProvider","CargoProvider","Flight School"]
    [ObservableProperty] public partial string[]? Roles { get; set; }
}
