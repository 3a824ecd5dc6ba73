/*
 * App state client that rejects every load and update by throwing NotImplementedException,
 * carrying the message given at construction.
 */
using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames.Native
{
    internal class UnsupportedAppStateClient : AppStateClient
    {
        private readonly string mMessage;

        internal UnsupportedAppStateClient(string message)
        {
            mMessage = Misc.CheckNotNull(message);
        }

        /// <summary>
        /// The listener is never invoked, so callers only ever see the exception.
        /// </summary>
        public void LoadState(int slot, OnStateLoadedListener listener)
        {
            throw new System.NotImplementedException(mMessage);
        }

        public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
        {
            throw new System.NotImplementedException(mMessage);
        }
    }
}
