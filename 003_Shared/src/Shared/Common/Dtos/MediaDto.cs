using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Dtos;

public partial class MediaDto : ObservableObject
{
    /// <summary>
    /// Init-only, so notification only fires during object initialisation, never after.
    /// </summary>
    [ObservableProperty] public partial int Id { get; init; }
    [ObservableProperty] public partial string FileName { get; init; } = default!;
    [ObservableProperty] public partial string ContentType { get; init; } = default!;
    [ObservableProperty] public partial long SizeBytes { get; init; }
    [ObservableProperty] public partial string Sha256Hex { get; init; } = default!;
    [ObservableProperty] public partial DateTime CreatedAt { get; init; }
    /// <summary>
    /// Null means the media has not been marked in use.
    /// </summary>
    [ObservableProperty] public partial DateTime? IsInUseAt { get; init; }
    [ObservableProperty] public partial float Progress { get; init; }
}
