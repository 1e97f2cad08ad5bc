namespace GooglePlayGames
{
    /// <summary>
    ///  A method for receiving status about an operation to report what progress has been made
    /// </summary>
    /// <remarks>
    /// Reporting progress made on an operation is asynchronous and will be passed to the
    /// specified callback.
    /// </remarks>
    /// <param name="id">Achievement Id (ignored for other operations.)</param>
    /// <param name="progress">Progress as a value from 0.0-1.0.  Zero indicates no progress,
    /// 1.0 indicates the operation is complete.</param>
    /// <param name="callback">Callback.</param>
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
