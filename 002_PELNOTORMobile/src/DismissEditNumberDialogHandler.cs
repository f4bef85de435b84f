namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Handler for a cancel action; it takes no arguments and returns nothing, so subscribers
    /// cannot tell which dialog or item was cancelled.
    /// </summary>
    public delegate void OnCancelHandler();

    /// <summary>
    /// Dismiss dialog event handler.
    /// </summary>
    public delegate void DismissDialogHandler(int position);

    /// <summary>
    /// Edit number dialog event handler.
    /// </summary>
    public delegate void EditNumberDialogHandler(string number, bool result);

    /// <summary>
    /// Handles the receive remote notification event.
    /// </summary>
    public delegate void GetNotificationHandler(NotificationEventArgs e);
}
