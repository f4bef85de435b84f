/*
 * Completion handlers for the two save calls of the label editor: one handles zone, user,
 * partition and UI-control labels, the other handles output labels. Each one logs a service error,
 * passes it to TryToHandleCommunicationErrors and returns. On success it updates the app's caches
 * and closes the screen with Finish. An empty or false result shows the server-error alert
 * instead. An exception thrown while a result is handled is only logged, so the screen stays open.
 */
using System;
using PELNOTOR.Common.BLL;
using PELNOTOR.Mobile.Classes;
using PELNOTOR.Mobile.Translations;

namespace PELNOTOR.Mobile
{
    /// <summary>
    /// Completion handlers of the label save calls, which the save paths subscribe.
    /// </summary>
    public partial class LabelsAddNewOrEditActivity
    {
        private void CommonAdministrationServiceClient_AddAlarmZoneUserGroupPartitionCompleted(object sender, AddAlarmZoneUserGroupPartitionCompletedEventArgs e)
        {
            // The progress dialog is closed first, so it is gone on every outcome, including an
            // error.
            HideProgressDialog();

            if (e.Error != null)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the 'CommonAdministrationServiceClient_AddAlarmZoneUserGroupPartitionCompleted' method in LabelsAddNewOrEditActivity");

                // Returning here means e.Result is never read: on a failed call, reading Result
                // rethrows the error.
                TryToHandleCommunicationErrors(e);
                return;
            }

            try
            {
                if (e.Result != null)
                {
                    // Waited for, so the UI controls tab refills with the new name when it comes back.
                    if (_isUiControl)
                        CacheTheEditedLabelAsync(ApplicationContext, _editTextCode.Text, _editTextLabel.Text).Join();
                    else
                    {
                        // The saved entry goes into the shared list its tab refills from when LabelsActivity comes back to the front.
                        var list = e.Result.Type == (int)UserZonePartitionEnum.Zone ? LabelsActivity.ListOfAllZones : e.Result.Type == (int)UserZonePartitionEnum.User ? LabelsActivity.ListOfAllUsers : LabelsActivity.ListOfAllPartitions;
                        // Removing by ID before adding replaces an edited entry's old copy and
                        // appends a new entry, so no ID appears twice. A Type that is neither Zone
                        // nor User goes into the partitions list.
                        list.RemoveAll(x => x.ID == e.Result.ID);
                        list.Add(e.Result);
                    }

                    Finish();
                }
                else
                {
                    ShowAlertDialog(Language.error_getting_information_from_server);
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged: no alert is shown and Finish is not reached.
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in 'CommonAdministrationServiceClient_AddAlarmZoneUserGroupPartitionCompleted' method in LabelsAddNewOrEditActivity");
            }
        }

        private void _commonAdministrationServiceClient_InsertExternalDevicesCompleted(object sender, InsertExternalDevicesCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", e.Error, "Error message came from the '_commonAdministrationServiceClient_InsertExternalDevicesCompleted' method in LabelsAddNewOrEditActivity");

                TryToHandleCommunicationErrors(e);
                return;
            }

            try
            {
                if (e.Result)
                {
                    // int.Parse throws when _codeToEdit is not a number. The catch below then logs
                    // it and Finish is skipped, so the screen stays open.
                    CacheTheEditedOutputLabelAsync(ApplicationContext, int.Parse(_codeToEdit), _editTextLabel.Text);

                    Finish();
                }
                else
                {
                    ShowAlertDialog(Language.error_getting_information_from_server);
                }
            }
            catch (Exception ex)
            {
                LogTool.Exception.Log(ApplicationContext, ClientControllerTabsActivity.SelectedIMEI ?? "Unknown IMEI", ex, "Exception message came from the 'catch' case in '_commonAdministrationServiceClient_InsertExternalDevicesCompleted' method in LabelsAddNewOrEditActivity");
            }
        }
    }
}
