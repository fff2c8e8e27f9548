namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Contains information about the capabilities of the Game Services service.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// The capture mode is unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Capture video to a file.
        /// </summary>
        File = 0,

        /// <summary>
        /// Stream video.
        /// </summary>
        Stream = 1,
    }
}
