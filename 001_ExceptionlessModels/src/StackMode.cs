namespace Exceptionless.Models {
    public enum StackMode {
        /// <summary>
        /// Zero value, so a default or unset StackMode reads as Normal.
        /// </summary>
        Normal = 0,
        DontShow = 1,
        StopCollectingOccurrences = 2
    }
}
