/*
 * Result codes for a saved-game request; only Success is positive, and every failure is negative.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SavedGameRequestStatus
    {
        AuthenticationError = -3,
        BadInputError = -4,
        InternalError = -2,
        Success = 1,
        TimeoutError = -1
    }
}
