/*
 * Holds a country's id, code and name; the Toolkit-generated partial properties raise
 * PropertyChanged when a value changes.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Dtos;

public partial class CountryDto : ObservableObject
{
    [ObservableProperty] public partial int Id { get; set; } 

    [ObservableProperty] public partial string Code { get; set; } = default!;
    
    [ObservableProperty] public partial string Name { get; set; } = default!;
}
