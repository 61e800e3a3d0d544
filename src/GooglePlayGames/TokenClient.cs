/*
 * A token-client contract made of string getters, setter methods that take flags, ids, names and
 * scopes, and two operations that report results through callbacks.
 */
using GooglePlayGames.OurUtils;
using System;

namespace GooglePlayGames
{
    using GooglePlayGames.BasicApi;
    using UnityEngine;

    internal interface TokenClient
    {
        string GetEmail();

        string GetAuthCode();

        string GetIdToken();

        /// <summary>
        /// The result arrives as a string through the callback rather than as a return value.
        /// </summary>
        void GetAnotherServerAuthCode(bool reAuthenticateIfNeeded, Action<string> callback);

        void Signout();

        void SetRequestAuthCode(bool flag, bool forceRefresh);

        void SetRequestEmail(bool flag);

        void SetRequestIdToken(bool flag);

        void SetWebClientId(string webClientId);

        void SetAccountName(string accountName);

        /// <summary>
        /// Takes any number of scopes in one call.
        /// </summary>
        void AddOauthScopes(params string[] scopes);

        void SetHidePopups(bool flag);

        /// <summary>
        /// The callback receives an int; the interface fixes neither what it means nor the thread
        /// it arrives on.
        /// </summary>
        void FetchTokens(bool silent, Action<int> callback);
    }
}
