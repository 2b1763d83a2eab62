/*
 * The game's shared namespace; the scripts that import it use nothing from it yet.
 */
namespace Globals
{
}
