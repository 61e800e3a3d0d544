/*
 * A delegate that passes an id, a progress value and a completion callback taking a bool.
 */
using GooglePlayGames.OurUtils;
using System;
using UnityEngine;

namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
