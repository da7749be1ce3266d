/*
 * Declares internal contracts: a delegate that reports progress for an id with a completion
 * callback, and a token client for account credentials.
 */
using System;
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.BasicApi.Events;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);

    internal interface TokenClient
    {
        string GetEmail();
        string GetAccessToken();
        void GetIdToken(String serverClientId, Action<String> idTokenCallback);
        void SetRationale(String rationale);
    }
}
