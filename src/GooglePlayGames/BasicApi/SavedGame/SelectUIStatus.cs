/*
 * Picker outcomes: positive for a selection or the user closing it, negative for errors.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    public enum SelectUIStatus
    {
        AuthenticationError = -3,
        BadInputError = -4,
        InternalError = -1,
        SavedGameSelected = 1,
        TimeoutError = -2,
        UserClosedUI = 2
    }
}
