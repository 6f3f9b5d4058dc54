/*
 * Empty IModule implementation for this assembly, with no members of its own.
 */
using ServiceRegister;

namespace CYVITIX.Bookmarking.Contract;

public class BookmarkingModule : IModule
{
}
