/*
 * Declares an app widget receiver for widget update broadcasts, with its definition taken from the
 * xml/widget resource; its update handler is empty.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Appwidget;

namespace PELNOTOR.Mobile
{
    [BroadcastReceiver(Label = "NordaRex Widget")]
    [IntentFilter(new string[] { "android.appwidget.action.APPWIDGET_UPDATE" })]
    [MetaData("android.appwidget.provider", Resource = "@xml/widget")]
    class NordaRexWidget : AppWidgetProvider
    {
        public override void OnUpdate(Context context, AppWidgetManager appWidgetManager, int[] appWidgetIds)
        {
        }
    }
}
