/*
 * Declares an empty internal class with no members.
 */
namespace com.solletra.project.module.utility
{
    class DownLoadHandler
    {
    }
}
