/*
 * Internal contract a platform client implements to build its platform configuration and a token
 * client.
 */
using GooglePlayGames;
using GooglePlayGames.Native;
using Com.Google.Android.Gms.Common.Api;
using GooglePlayGames.Native.PInvoke;
using UnityEngine;

namespace GooglePlayGames
{
    internal interface IClientImpl
    {
        PlatformConfiguration CreatePlatformConfiguration();

        TokenClient CreateTokenClient(bool reset);
    }
}
