/*
 * Holds observable metadata for a stored media file: file name, content type, byte size, SHA-256
 * hash as hex text, creation time, an optional in-use time and a float progress value.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Shared.Common.Dtos;

/// <summary>
/// Every property is settable, so every change after initialisation raises PropertyChanged.
/// </summary>
public partial class MediaDto : ObservableObject
{
    [ObservableProperty] public partial int Id { get; set; }
    [ObservableProperty] public partial string FileName { get; set; } = default!;
    [ObservableProperty] public partial string ContentType { get; set; } = default!;
    /// <summary>
    /// Typed long, so sizes above int's 2,147,483,647-byte limit still fit.
    /// </summary>
    [ObservableProperty] public partial long SizeBytes { get; set; }
    [ObservableProperty] public partial string Sha256Hex { get; set; } = default!;
    [ObservableProperty] public partial DateTime CreatedAt { get; set; }
    [ObservableProperty] public partial DateTime? IsInUseAt { get; set; }
    [ObservableProperty] public partial float Progress { get; set; }
}
