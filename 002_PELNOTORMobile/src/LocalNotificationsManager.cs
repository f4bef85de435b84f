using System;
using System.Collections.Generic;
using PELNOTOR.Common.BLL;
using NordaRex.Common.Administration.BLL;
using System.ServiceModel;
using HomeAutomation.DB.LINQ;


#if _ANDROID_
using Android.Util;
using Android.Preferences;
using Android.Content;
#endif

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Class notification event parameter
    /// </summary>
    public class NotificationEventArgs : EventArgs
    {
        public LocalNotificationAction Action { get; set; }
        public List<LocalNotificationType> NotificationTypes { get; set; }
    }

    /// <summary>
    /// Class mediator between local notification service and other screens
    /// </summary>
    class LocalNotificationsManager
    {

        public static HomeAutomation.Configuration.UserCreditAndSubscriptions userCredits;

        private PELNOTOR.Common.BLL.CreditsListener creditsListener;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="applicationContext"></param>
        public LocalNotificationsManager(Context applicationContext)
        {

            creditsListener = new CreditsListener(ClientPreferences.GetCommonAdministrationServiceUrl(applicationContext));
            creditsListener.OnGetUserCredits += new GetUserCreditsHandler(creditsListener_OnGetUserCredits);
        }

        /// <summary>
        /// Event handler for user credits
        /// </summary>
        /// <param name="e"></param>
        private void creditsListener_OnGetUserCredits(GetUserCreditAndSubscriptionsCompletedEventArgs e)
        {
            try
            {
                if (e.Result.ResponseState == ResponseStateEnum.OK && e.Result.UserCreditAndSubscriptions.UserCredit != null)
                {
                    userCredits = e.Result.UserCreditAndSubscriptions;

                    NotificationEventArgs args = new NotificationEventArgs();
                    args.NotificationTypes = new List<LocalNotificationType>();

                    bool showNotification = false;
                    if (userCredits.UserCredit.Credits < userCredits.UserCredit.CreditThreshold)
                    {
                        showNotification = true;
                        args.Action = LocalNotificationAction.ShowNotification;
                        args.NotificationTypes.Add(LocalNotificationType.LowCredits);
                    }

                    // check also the expire of remote control
                    if (userCredits.ControllerSubscriptions.Length > 0)
                    {
                        DateTime expirationDate = userCredits.ControllerSubscriptions[0].LastSubscription;
                        switch (userCredits.ControllerSubscriptions[0].SubscriptionTypeEnum)
                        {
                            case SubscriptionTypeEnum.Weekly:
                                expirationDate.AddDays(7);
                                break;

                            case SubscriptionTypeEnum.Monthly:
                                expirationDate.AddMonths(1);
                                break;

                            case SubscriptionTypeEnum.Yearly:
                                expirationDate.AddYears(1);
                                break;
                        }

                    }

                    if (!showNotification)
                    {
                        args.Action = LocalNotificationAction.HideNotification;
                    }

                    if (OnTriggerNotification != null)
                    {
                        OnTriggerNotification(args);
                    }
                }

                
            }
            catch (Exception ex)
            {
                #if _ANDROID_
                Log.Error("nordaRex", ex.Message);
                #endif

                NotificationEventArgs args = new NotificationEventArgs();
                args.NotificationTypes = new List<LocalNotificationType>();
                args.Action = LocalNotificationAction.HideNotification;

                if (OnTriggerNotification != null)
                {
                    OnTriggerNotification(args);
                }
            }
        }

        /// <summary>
        /// Check credits
        /// </summary>
        /// <param name="context"></param>
        public void CheckCredits(Context context)
        {
            try
            {
                if (NordarexCache.UserSettings == null)
                {
                    NewLoginActivity.ApplicationRelogin(context, "CheckCredits", "");
                    return;
                }

                HomeAutomation.Configuration.UserCreditAndSubscriptionRequest userCreditRequest = new HomeAutomation.Configuration.UserCreditAndSubscriptionRequest();
                userCreditRequest.UserID = NordarexCache.UserSettings.ID;
                

                if (creditsListener != null && context != null)
                    creditsListener.GetUserCredits(ClientPreferences.GetUserName(context.ApplicationContext), ClientPreferences.GetPassword(context.ApplicationContext), userCreditRequest);
            }
            catch (Exception ex)
            {
                Android.Util.Log.Error("nordaRex", "CheckCredits in LocalNotificationsManager exception:" + ex.ToString());
               
            }

        }

        public event GetNotificationHandler OnTriggerNotification;

        public void InvokeHide()
        {
            if (OnTriggerNotification != null)
            {
                NotificationEventArgs args = new NotificationEventArgs();

                args.Action = LocalNotificationAction.HideNotification;
                OnTriggerNotification(args);
            }
        }
    }
}
