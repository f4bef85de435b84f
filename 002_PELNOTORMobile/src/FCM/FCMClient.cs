/*
 * Declares an empty class in this namespace, with no members or behavior.
 */
using Firebase.Messaging;

namespace PELNOTOR.Mobile.FCM
{
    public class FCMClient
    {
    }
}
