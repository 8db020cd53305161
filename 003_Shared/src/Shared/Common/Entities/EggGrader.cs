/*
 * Empty entity type; its only member is the implicit parameterless constructor.
 */
namespace Shared.Common.Entities;

public class EggGrader
{
}
