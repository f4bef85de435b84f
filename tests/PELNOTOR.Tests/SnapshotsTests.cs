using System;
using System.Linq;
using Android.App;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AlarmServer;
using PELNOTOR.Mobile;
using VideoVerification.DB;
using Xunit;

namespace PELNOTOR.Tests
{
    public class SnapshotsTests
    {
        const string Home = "356000000000001";

        static Phone SnapshotsTab(Action<StandInState> before = null) => Phone.OnTab<ClientSnapshotsListViewActivity>(2, before);

        // The seed's snapshots are unpaid: the tests that open them have them paid.
        internal static void Paid(StandInState s) => s.ControllerByIMEI(Home).Snapshots.ForEach(x => x.Info.SnapshotPaid = true);

        static string[] Titles(Phone phone, int text = Resource.Id.txtClientSnapshotTitle)
        {
            var list = phone.View<ListView>(Resource.Id.mainListViewSnapshots);
            return Enumerable.Range(0, list.Count).Select(i => list.GetChildAt(i).FindViewById<TextView>(text)?.Text).ToArray();
        }

        // The seed's pictures are 2x2, 3x3 and 4x4 PNGs (oldest first): the width of the decoded bitmap tells which is shown.
        static int Picture(Phone phone) => (phone.View<ImageView>(Resource.Id.imageViewSnapshot)?.Drawable as BitmapDrawable)?.Bitmap.Width ?? -1;

        static void Open(Phone phone, int row, int picture)
        {
            phone.WaitFor(() => Titles(phone).Length == 2, "the seed snapshots");
            phone.View<ListView>(Resource.Id.mainListViewSnapshots).PerformItemClick(row);
            phone.WaitForScreen<ClientCameraSnapshotActivity>();
            phone.WaitFor(() => Picture(phone) == picture, "picture " + picture);
        }

        // A finger moving dx pixels across the picture: right goes to the previous snapshot, left to the next.
        static void Swipe(Phone phone, float dx)
        {
            var view = phone.View<ImageView>(Resource.Id.imageViewSnapshot);
            view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 100, 100, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Move, 100 + dx, 100, 0));
        }

        // Back from the snapshot screen: it stops listening to the shared (static) snapshot listeners, which later tests use.
        internal static void Leave(Phone phone)
        {
            ActivityHost.Back();
            phone.WaitFor(() => !(ActivityHost.Current is ClientCameraSnapshotActivity), "the snapshot screen to close");
        }

        [Fact]
        public void SnapshotsTabListsTheSeedSnapshotsShowsTheTappedOneAndPlaysItsVideo()
        {
            using var phone = SnapshotsTab(Paid);
            // A drag up at the end of the list, once the live wait has merged the video's pictures, finds nothing older.
            phone.WaitFor(() => Titles(phone).Length == 2, "the seed snapshots");
            phone.Settle(2);
            phone.Drag(Resource.Id.mainListViewSnapshots, -100);
            phone.Settle(2);
            Assert.Equal(2, Titles(phone).Length);
            // The newest snapshot, then the alarm's two pictures as one video row (shown by its later picture).
            Open(phone, 0, 4);
            Assert.Equal(ViewStates.Gone, phone.View<ImageView>(Resource.Id.imageViewPlayButton).Visibility);
            ActivityHost.Back();
            Assert.Equal(0, phone.View<ListView>(Resource.Id.vouchernotificationslistView).Count);
            Open(phone, 1, 3);
            Assert.Equal("Front door camera", phone.View<TextView>(Resource.Id.textViewLabel).Text);

            phone.Tap(Resource.Id.imageViewPlayButton);
            phone.WaitFor(() => phone.View<TextView>(Resource.Id.textViewLabel).Text == "Camera 1", "the video");
            // Played again from the frames it fetched: the trigger's pictures in time order.
            phone.View<ImageView>(Resource.Id.imageViewPlayButton).PerformClick();
            phone.WaitFor(() => Picture(phone) == 2, "the first frame");
            phone.WaitFor(() => Picture(phone) == 3, "the second frame");
            Leave(phone);
        }

        [Fact]
        public void NextAndPreviousMoveThroughTheServersSnapshotsAndStopAtTheEnds()
        {
            using var phone = SnapshotsTab(Paid);
            Open(phone, 0, 4);
            Swipe(phone, -100);
            phone.Answer("No more snapshots");
            Swipe(phone, 100);
            phone.WaitFor(() => Picture(phone) == 4, "back to the newest");
            Swipe(phone, 100);
            phone.WaitFor(() => Picture(phone) == 3, "the previous snapshot");
            Swipe(phone, 100);
            phone.WaitFor(() => Picture(phone) == 2, "the oldest snapshot");
            Swipe(phone, 100);
            phone.Answer("No more snapshots");
            Leave(phone);
        }

        [Fact]
        public void TheDateFilterListsTheSnapshotsBeforeThePickedTimeAndPullingDownAddsOnlyTheNewerOnes()
        {
            // Snapshots an hour and a half and half an hour before the phone's midnight, and half an hour after it.
            DateTime midnight = DateTime.Today.ToUniversalTime();
            var times = new[] { midnight.AddMinutes(30), midnight.AddMinutes(-30), midnight.AddMinutes(-90) };
            using var phone = SnapshotsTab(s =>
            {
                var c = s.ControllerByIMEI(Home);
                c.Snapshots.Clear();
                foreach (var t in times) s.AppendSnapshot(c, 1, c.SeedSnapshots[0].Data64, t, t, TriggerTypes.Camera);
            });
            string[] Shown() => Titles(phone, Resource.Id.txtClientSnapshotSubTitle).Where(t => t != null).ToArray(); // not the day headers
            string[] Local(params DateTime[] utc) => utc.Select(t => t.ToLocalTime().ToString()).ToArray();
            phone.WaitFor(() => Shown().Length == 3, "the snapshots");

            phone.FilterByTime(Resource.Id.selectByDate_snapshots, 0, 0);
            phone.WaitFor(() => Shown().SequenceEqual(Local(times[1], times[2])), "the snapshots before midnight");
            Assert.IsNotType<ProgressDialog>(phone.LastDialog); // the progress is not left on screen
            // The next page starts after the newest one listed, which it does not bring again.
            phone.Drag(Resource.Id.mainListViewSnapshots, 100);
            phone.WaitFor(() => Shown()[0] == Local(times[0])[0], "the newer snapshot");
            Assert.Equal(Local(times), Shown());
        }

        [Fact]
        public void OpeningAnUnpaidSnapshotAsksToBuyCreditsAndYesOpensCredits()
        {
            using var phone = SnapshotsTab();
            phone.WaitFor(() => Titles(phone).Length == 2, "the seed snapshots");
            phone.View<ListView>(Resource.Id.mainListViewSnapshots).PerformItemClick(0);
            phone.Answer("Not enough credits to view snapshot.");
            phone.WaitForScreen<CreditsActivity>();
            phone.WaitFor(() => phone.LastDialog == null, "the credits loaded");
        }

        [Fact]
        public void TakingASnapshotAsksForTheCameraUsesThePickedOneAndChargesIt()
        {
            using var phone = SnapshotsTab(s => s.ControllerByIMEI(Home).Cameras.AddRange(new[]
            {
                new CameraSetting { CameraID = 2, CameraName = "Back yard", Enebled = false },
                new CameraSetting { CameraID = 3, CameraName = "Garden", Enebled = true },
            }));
            phone.Server.State.SetCreditBalance("demo", 1);
            phone.WaitFor(() => Titles(phone).Length == 2 && phone.LastDialog == null, "the seed snapshots and the cameras");
            phone.Tap(Resource.Id.make_snapshot);
            var cameras = phone.View<ListView>(Resource.Id.listViewCameras);
            Assert.Equal(new[] { "Front door camera", "Garden" },
                Enumerable.Range(0, cameras.Count).Select(i => cameras.GetChildAt(i).FindViewById<TextView>(Resource.Id.textViewCamera).Text));
            cameras.PerformItemClick(1);

            phone.WaitForScreen<ClientCameraSnapshotActivity>();
            phone.WaitFor(() => Picture(phone) > 0, "the new picture");
            Assert.Equal("Garden", phone.View<TextView>(Resource.Id.textViewLabel).Text);
            Assert.Equal(3, phone.Server.State.Read(s => s.ControllerByIMEI(Home).Snapshots.Last().Info.CameraID));
            // Charged the seed's DemandPicture price: the balance is lower and the spending row is the user's, for Home.
            Assert.Equal(0.5m, phone.Server.State.GetCreditBalance("demo"));
            Assert.Equal((phone.Server.State.Read(s => s.UserByName("demo").Settings.ID), 1, 0.5m, "DemandPicture"),
                phone.Server.State.Read(s => s.Spendings.Select(x => (x.UserCreditID, x.ControllerID, x.Credits, x.PaymentServiceCode)).Single()));

            ActivityHost.Back();
            phone.WaitFor(() => Titles(phone).FirstOrDefault() == "Garden", "the new snapshot in the list");
            Assert.Equal("1", phone.View<TextView>(Resource.Id.snapshots_new_db).Text);
        }

        [Fact]
        public void ASnapshotTheCreditsDoNotCoverCanNotBeReceivedAndASwipeFindsNoMore()
        {
            using var phone = SnapshotsTab();
            phone.WaitFor(() => Titles(phone).Length == 2 && phone.LastDialog == null, "the seed snapshots and the camera");
            phone.Tap(Resource.Id.make_snapshot);
            phone.WaitForScreen<ClientCameraSnapshotActivity>();
            phone.Answer("Snapshot can not be received");
            // No picture was shown: the swipe says only that there is no other.
            Swipe(phone, 100);
            phone.Answer("No more snapshots");
            phone.Settle();
            Assert.Null(phone.LastDialog);
            Leave(phone);
        }

        [Fact]
        public void PrepaymentBannerFollowsTheServersExpiryDate()
        {
            using var phone = SnapshotsTab(s => s.ControllerByIMEI(Home).Device.PrepaymentExpirationDate = DateTime.UtcNow.AddDays(5.5));
            string Banner() => phone.View<ListView>(Resource.Id.vouchernotificationslistView)?.GetChildAt(0)?.FindViewById<TextView>(Resource.Id.customNotificationTextView).Text;
            phone.WaitFor(() => Banner()?.StartsWith("Voucher is about to expire in  5  days") == true, "the days-left banner");

            // Expired on the server since: the next visit shows the suspension notice (the controller is connected).
            phone.Server.State.Change(s => s.ControllerByIMEI(Home).Device.PrepaymentExpirationDate = DateTime.UtcNow.AddHours(-3));
            Phone.Tab(1);
            Phone.Tab(2);
            phone.WaitFor(() => Banner() == "Voucher has expired and device will be suspended.", "the expired banner");
        }
    }
}
