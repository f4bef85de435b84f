/*
 * Maps a failed service call's exception to a translated message. Only an outer message containing
 * "System error" gets a specific text: no internet for network, name-resolution or timeout hints,
 * and service not available for an endpoint-not-found error. Everything else gets the generic
 * communication error.
 */
using System;
using System.ServiceModel;

namespace PELNOTOR.Mobile.Classes
{
    /// <summary>
    /// The message the screens show for a failed service call: no internet, service not available, or a
    /// communication error.
    /// </summary>
    internal static class CommunicationErrors
    {
        internal static string GetCommunicationErrorMessage(Exception error)
        {
            if (!string.IsNullOrEmpty(error.Message) && error.Message.Contains("System error"))
            {
                if (error.InnerException != null && !string.IsNullOrEmpty(error.InnerException.Message) &&
                    (error.InnerException.Message.Contains("Network is unreachable") ||
                     error.InnerException.Message.Contains("NameResolutionFailure") ||
                     error.Message.Contains("The operation has timed out")))
                {
                    return Translations.Language.error_no_internet_connection;
                }

                // This is an exact type comparison, so a subclass of EndpointNotFoundException
                // gets the generic message.
                if (error.GetType() == typeof(EndpointNotFoundException))
                {
                    return Translations.Language.error_service_not_available;
                }
            }

            return Translations.Language.error_communication_error;
        }
    }
}
