/*
 * Holds an airport that a UI can bind to. The MVVM Toolkit generator implements each partial
 * property, so setting a new value raises PropertyChanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Dtos;

public partial class AirportDto : ObservableObject
{
    [ObservableProperty] public partial int Id { get; set; } 

    [ObservableProperty] public partial string Code { get; set; } = default!;
    
    [ObservableProperty] public partial string Name { get; set; } = default!;
    
    [ObservableProperty] public partial bool IsActive { get; set; }
}
