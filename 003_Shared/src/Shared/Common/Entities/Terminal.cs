/*
 * Empty entity type, so its generated type shape lists no properties.
 */
namespace Shared.Common.Entities;

public class Terminal
{
}
