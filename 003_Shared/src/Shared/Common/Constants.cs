/*
 * Gathers shared constants and small helpers. They cover save notifications for airports, queue
 * addresses, and log templates grouped as LogMessage triples. CommsCodes describes the line-based
 * batch text: line prefixes, separators, a start-of-text marker and a code-page encoding, plus a
 * mapping from carrier short codes to service names. Everything is static and holds no state;
 * WerxEncoding looks its encoding up again on every read.
 */
using Shared.Common.Dtos;

namespace Shared.Common;

public static class NotificationMessages
{
    /// <summary>
    /// Works on a null AirportDto too: a null dto or a null Name falls back to "Airport". For
    /// example, Name "Tallinn" gives "Tallinn saved successfully."
    /// </summary>
    public static string Success(this AirportDto? dto) => $"{dto?.Name ?? "Airport"} saved successfully.";
    /// <summary>
    /// A null reason leaves nothing after the colon, so a null dto with no reason gives "Failed to
    /// save Airport: ".
    /// </summary>
    public static string Failed(this AirportDto? dto, string? reason = null) => $"Failed to save {dto?.Name ?? "Airport"}: {reason}";
    
    public const string BackupCreated = "Backup archive created successfully.";
    public const string BackupValidationError = "Backup validation failed.";
}

public static class Constants
{
    public static class Queues
    {
        /// <summary>
        /// Each address carries its reply queue in the reply query parameter, so the two addresses
        /// share no reply target.
        /// </summary>
        public const string ReceiveBatch = "nats://queue.receive-local-batch?reply=queue.local-batch-result";
        public const string SendBatch = "nats://queue.send-local-batch?reply=queue.send-batch-result";
    }
    
    public static class Logging
    {
        public static class Batch
        {
            /// <summary>
            /// LogMessage slots are filled by position, so the second and third templates go into
            /// Success and ReasonTemplate, whatever those names suggest. Here all three are shorter
            /// forms of the same line error.
            /// </summary>
            public static LogMessage LineErrorBatchError { get; } = new LogMessage(
                "LineError: {Type}: {Code}: {Message}: {ErrorValue}",
                "LineError: {Type}: {Code}: {Message}",
                "LineError: {Type}"
            );
            
            public static LogMessage Failed { get; } = new LogMessage(
                "Batch failed for session {SessionId}. Pre-validation error in payload.",
                "Batch processing failed for session {SessionId}. Important line: {Important}. Trigger: {TriggerLineNumber}: {TriggerLine}",
                "Batch processing failed. Reason: {Reason}"
            );
            
            /// <summary>
            /// Only two templates are given here, so ReasonTemplate is null. The same holds for
            /// Validation, Progress and Success below.
            /// </summary>
            public static LogMessage Health { get; } = new LogMessage(
                "[HEALTH] Batch time: {Seconds} sec.",
                "[HEALTH] Batch time: {Seconds} sec. Session: {SessionId}"
            );
            
            public static LogMessage Validation { get; } = new LogMessage(
                "Validated Result (0 errors)",
                "[VALIDATED] Session {SessionId} | Error code: {ErrorCode}, Result code: {ResultCode}, Result text: {ResultText}, File: {FileName}"
            );

            public static LogMessage Progress { get; } = new LogMessage(
                "[PROGRESS] {Processed}/{Total}",
                "Processing batch progress for session {SessionId} - {Processed}/{Total}"
            );

            public static LogMessage Success { get; } = new LogMessage(
                "Batch completed",
                "Batch processing complete for session {SessionId}!"
            );
        }
    }

    /// <summary>
    /// Read-only after construction. Success and reasonTemplate default to null, so a
    /// single-argument LogMessage has only Warning set.
    /// </summary>
    public class LogMessage(string? warning, string? success = null, string? reasonTemplate = null)
    {
        public string? Warning { get; } = warning;
        public string? Success { get; } = success;
        public string? ReasonTemplate { get; } = reasonTemplate;
    }
}

public static class CommsCodes
{
    public static class Carrier
    {
        /// <summary>
        /// Maps a short code, ignoring case and surrounding spaces, to a service name; unknown or
        /// blank input gives null.
        /// Ets and Aft are never returned by From.
        /// </summary>
        public static string? From(string? code)
        {
            // Null, empty or all-whitespace input returns null before any trimming or comparison.
            if (string.IsNullOrWhiteSpace(code)) return null;

            string trimmed = code.Trim();

            // Comparisons are ordinal and ignore case, applied after trimming. So " echo " gives
            // "AviaSoft", "est" gives "EstonianAirGateway", "Arr" gives "PolicyArr" and "ean"
            // gives "ElasticSearchEan".
            if (string.Equals(trimmed, "Echo", StringComparison.OrdinalIgnoreCase)) return AviaSoft;

            if (string.Equals(trimmed, "EST", StringComparison.OrdinalIgnoreCase)) return EstonianAirGateway;

            if (string.Equals(trimmed, "ARR", StringComparison.OrdinalIgnoreCase)) return PolicyApi;

            if (string.Equals(trimmed, "EAN", StringComparison.OrdinalIgnoreCase)) return ElasticSearchApi;

            return null;
        }
        
        public const string AviaSoft = "AviaSoft";
        public const string Ets = "ETS";
        public const string EstonianAirGateway = "EstonianAirGateway";
        public const string PolicyApi = "PolicyArr";
        public const string ElasticSearchApi = "ElasticSearchEan";
        public const string Aft = "AFT";
        
    }

    public static class Stx
    {
        /// <summary>
        /// A single U+0002 control character.
        /// </summary>
        public const string Code = "\u0002"; // <start of text>
    }

    public static class Nl
    {
        public const string Code = "\r\n";
    }

    public static class LinePrefixes
    {
        /// <summary>
        /// Four-digit codes that begin each line of the batch text; the line type is chosen by
        /// these prefixes.
        /// </summary>
        public const string Employee = "0001";
        public const string BatchHeader = "0010";
        public const string Flight = "0020";
        public const string Cargo = "0021";
        public const string Mail = "0022";
        public const string Load = "0030";
    }

    public static class Seps
    {
        public const string Line = Nl.Code;
        /// <summary>
        /// Two line breaks in a row ("\r\n\r\n"), which leaves one blank line between files.
        /// </summary>
        public const string File = Line + Line;
    }

    public static class EncodingCode
    {
        /// <summary>
        /// Passed as-is to Encoding.GetEncoding as a code page number.
        /// </summary>
        public const int Werx = 23;
    }

    public static class Encoding
    {
        /// <summary>
        /// Looked up on every read, and Encoding.GetEncoding throws if the runtime has no encoding
        /// for this code page.
        /// </summary>
        public static System.Text.Encoding WerxEncoding { get {
            return System.Text.Encoding.GetEncoding(EncodingCode.Werx);
        } }
    }
}
