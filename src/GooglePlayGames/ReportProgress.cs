using System;
namespace GooglePlayGames
{
    // Native Packages can't import BasicApi due to circular dependencies, so delegates
    // are just redefined here.
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
