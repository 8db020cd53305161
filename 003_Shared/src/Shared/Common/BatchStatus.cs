/*
 * Holds a mutable snapshot of a batch run: its session, lifecycle, result, per-service failure
 * counters, totals and location. Every primary-constructor parameter has a default (null, 0, Idle
 * or Success), so new BatchStatus() gives an empty idle record. With System.Text.Json, most
 * properties get fixed camelCase names. Lifecycle and Result get their names from the serializer
 * options. Percent is left out of the JSON.
 */
using System.Text.Json.Serialization;
using Shared.Common.Enums;

namespace Shared.Common;

/// <summary>
/// Parameter order differs from property order, so positional callers must follow this list. For
/// example, validationFailed comes fourth but is declared near the end.
/// </summary>
public sealed class BatchStatus(
    string? sessionId = null,
    int processed = 0,
    int success = 0,
    int validationFailed = 0,
    int validationPassed = 0,
    int failed = 0,
    int total = 0,
    int failedEcho = 0,
    int failedPolicy = 0,
    int failedEts = 0,
    int failedEstonianAirGateway = 0,
    int failedEan = 0,
    int failedElasticSearch = 0,
    BatchLifecycle lifecycle = BatchLifecycle.Idle,
    BatchResult result = BatchResult.Success,
    string? location = null
)
{
    [JsonPropertyName("sessionId")]
    public string? SessionId { get; set; } = sessionId;

    /// <summary>
    /// Has no JsonPropertyName, so its serialized name follows the serializer's naming policy,
    /// unlike the fixed camelCase names around it.
    /// </summary>
    public BatchLifecycle Lifecycle { get; set; } = lifecycle;

    public BatchResult Result { get; set; } = result;
    
    [JsonPropertyName("processed")]
    public int Processed { get; set; } = processed;
    
    [JsonPropertyName("success")]
    public int Success { get; set; } = success;

    [JsonPropertyName("failed")]
    public int Failed { get; set; } = failed;
    
    [JsonPropertyName("failedEcho")]
    public int FailedEcho { get; set; } = failedEcho;

    [JsonPropertyName("failedPolicy")]
    public int FailedPolicy { get; set; } = failedPolicy;

    [JsonPropertyName("failedEts")]
    public int FailedEts { get; set; } = failedEts;
    
    [JsonPropertyName("failedEstonianAirGateway")]
    public int FailedEstonianAirGateway { get; set; } = failedEstonianAirGateway;
    
    [JsonPropertyName("failedEan")]
    public int FailedEan { get; set; } = failedEan;
    
    [JsonPropertyName("failedElasticSearch")]
    public int FailedElasticSearch { get; set; } = failedElasticSearch;
    
    [JsonPropertyName("validationFailed")]
    public int ValidationFailed { get; set; } = validationFailed;
    
    [JsonPropertyName("validationPassed")]
    public int ValidationPassed { get; set; } = validationPassed;
    
    /// <summary>
    /// Nothing here ties Processed, Failed or the per-service counters to Total. Only Percent reads
    /// Total, and a negative Total also gives 0.
    /// </summary>
    [JsonPropertyName("total")]
    public int Total { get; set; } = total;

    [JsonPropertyName("location")]
    public string? Location { get; set; } = location;

    /// <summary>
    /// Percentage complete (0..100). If total is 0, returns 0 to avoid div-by-zero.
    /// Example: Processed 25 of Total 200 gives 25 * 100.0 / 200 = 12.5.
    /// </summary>
    [JsonIgnore]
    public double Percent => Total <= 0 ? 0 : (Processed * 100.0 / Total);
}
