/*
 * Delegate that reports progress for an id and answers through a bool callback.
 */
namespace GooglePlayGames {
    internal delegate void ReportProgress(string id, double progress,
                                          System.Action<bool> callback);
}
