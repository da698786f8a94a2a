/*
 * Holds a single process-wide user name in a static, unsynchronized field.
 */
namespace PLManager.AuthenticatedUser
{
    public static class CurrentUser {
        public static string UserName;
    }
}
