namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Contains information about the capabilities of the Game Services service.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// The state is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The Overlay is shown.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// The Overlay is started.
        /// </summary>
        Started = 2,

        /// <summary>
        /// The Overlay is stopped.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// The Overlay is dismissed.
        /// </summary>
        Dismissed = 4,
    }
}
