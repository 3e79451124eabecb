// Replacement of the Qublock library: a namespace that the scripts import but take no type from.
namespace Qublock.Console.Commands
{
}
