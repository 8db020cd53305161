namespace Shared.Common.Enums;

/// <summary>
/// Each comment names the line prefixes that map to the value.
/// </summary>
public enum BatchResult
{
    Success,                       // No error identified
    ErrorInImportant,              // Error in important line(NOT 0010 or 0020)
    ErrorInStartingLine,           // Error in beginning lines (0010)
    ErrorInPrimaryLine,            // Error in flight line (0020)
    ErrorInSubLine,                // Error in optional line (0023 or 0024)
    ErrorInUnidenfified,           // Error in unidentified line
}
