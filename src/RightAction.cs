/*
 * Five named actions, numbered 0 to 4 in declaration order.
 */
namespace com.solletra.project.module.utility
{
    public enum RightAction
    {
        VIEW, ADD, DELETE, MODIFY, VERFIY
    }
}
