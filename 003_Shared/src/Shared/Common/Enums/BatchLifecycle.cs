/*
 * Single-value enum whose Idle member is zero, the default value.
 */
namespace Shared.Common.Enums;

public enum BatchLifecycle
{
    Idle,
}
