using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Dtos;

public partial class MediaDto : ObservableObject
{
    /// <summary>
    /// Settable, so every change after initialisation raises PropertyChanged.
    /// </summary>
    [ObservableProperty] public partial int Id { get; set; }
    [ObservableProperty] public partial string FileName { get; set; } = default!;
    [ObservableProperty] public partial string ContentType { get; set; } = default!;
    [ObservableProperty] public partial long SizeBytes { get; set; }
    [ObservableProperty] public partial string Sha256Hex { get; set; } = default!;
    [ObservableProperty] public partial DateTime CreatedAt { get; set; }
    /// <summary>
    /// Null means the media has not been marked in use.
    /// </summary>
    [ObservableProperty] public partial DateTime? IsInUseAt { get; set; }
    [ObservableProperty] public partial float Progress { get; set; }
}
