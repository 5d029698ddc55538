namespace CalmeLio.Client.VideoEdge4.ClientComponent
{
    public partial class VideoEdge4VideoCameraViewer
    {
        /// <summary>
        /// Attaches the clip retrieval handlers to the current recorder's events.
        /// </summary>
        private void HookClipRetrieveEventHandlers()
        {
            // With no recorder there is nothing to attach to; callers create the recorder before
            // hooking.
            if (_recorder == null)
            {
                return;
            }

            // Detaching first keeps each handler attached at most once, so calling this again
            // never delivers one recorder event twice.
            UnhookClipRetrieveEventHandlers();
            _recorder.ClipRetrieveComplete += HandleClipRetrieveCompleteEvent;
            _recorder.ClipRetrieveProgress += HandleClipRetrieveProgressEvent;
            _recorder.ClipRetrieveError += HandleClipRetrieveErrorEvent;
        }

        /// <summary>
        /// Detaches the clip retrieval handlers from the current recorder's events.
        /// </summary>
        private void UnhookClipRetrieveEventHandlers()
        {
            // A recorder replaced since the hook is not reached here; only the current one is
            // detached.
            if (_recorder == null)
            {
                return;
            }

            _recorder.ClipRetrieveComplete -= HandleClipRetrieveCompleteEvent;
            _recorder.ClipRetrieveProgress -= HandleClipRetrieveProgressEvent;
            _recorder.ClipRetrieveError -= HandleClipRetrieveErrorEvent;
        }
    }
}
