/*
 * Shape of a call that reports progress for an id and then signals success or failure.
 */
namespace GooglePlayGames
{
    using System;

    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
