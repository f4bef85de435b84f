using System;

namespace PELNOTOR.Mobile.Interfaces
{
    /// <summary>
    /// I communication errors.
    /// </summary>
    public interface ICommunicationErrors
    {
        /// <summary>
        /// Tries to handle communication errors.
        /// </summary>
        /// <param name="e">Exception.</param>
        void TryToHandleCommunicationErrors(object e);
    }
}
