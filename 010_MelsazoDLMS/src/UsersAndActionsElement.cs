/*
 * Maps a user ID to a script reference.
 */
namespace Melsazo.DLMS
{
    public struct UsersAndActionsElement
    {
        public string UserId;
        public ScriptType Script;
    }
}
