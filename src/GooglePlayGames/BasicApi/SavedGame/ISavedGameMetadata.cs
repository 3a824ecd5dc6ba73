/*
 * Read-only view of one saved game's file name, description, cover image, open state, modification
 * time and total playtime.
 */
namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;

    public interface ISavedGameMetadata
    {
        string CoverImageURL { get; }

        string Description { get; }

        string Filename { get; }

        bool IsOpen { get; }

        System.DateTime LastModifiedTimestamp { get; }

        System.TimeSpan TotalTimePlayed { get; }
    }
}
