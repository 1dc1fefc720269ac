/*
 * These tests drive the damage-marking flow on a simulated phone by sending text commands through
 * PhoneSession. A test starts DamageCameraActivity, queues a camera image, opens
 * TestOverlayActivity, taps the image to place marks, and then saves or cancels back to the grid.
 * The helpers run in a fixed order: DamageCamera, then Photograph, then any number of Mark calls,
 * then a save or cancel click and a WaitActivity before Damages reads the result. Saved marks come
 * back as JSON in the DamageList intent extra. Drawn marks are checked by saving the image view to
 * a PNG and testing sampled pixels for red, and the session's DCIM listing shows which photo files
 * were kept or deleted.
 */
using Android.Widget;
using Newtonsoft.Json;
using OBROVIO.Droid.Activities;
using SkiaSharp;
using Xunit;

namespace OBROVIO.Droid.Tests
{
    public class DamageTests
    {
        /// <summary>
        /// Waits for MainActivity first so that the start command runs only once the launch screen
        /// is up. The caller owns and disposes the returned session.
        /// </summary>
        static PhoneSession DamageCamera()
        {
            var s = new PhoneSession();
            s.WaitActivity("MainActivity");
            s.Do("start DamageCameraActivity");
            s.WaitActivity("DamageCameraActivity");
            return s;
        }

        static void Photograph(PhoneSession s)
        {
            // The image must be queued with the camera command before gotocamera is clicked.
            // Without one the camera is cancelled, as WithoutAQueuedPhotoTheCameraIsCancelled
            // shows.
            s.Do("camera " + Images.Photo());
            s.Do("click gotocamera");
            s.WaitActivity("TestOverlayActivity");
        }

        /// <summary>Taps imgview, adds the mark, then answers the extra-image question; an extra photo is queued first.</summary>
        static void Mark(PhoneSession s, int x, int y, string answer, string extra = null)
        {
            Assert.Contains("-- dialog: New Damage --", s.Do($"touch imgview {x} {y}"));
            s.Do("press Add");
            Assert.Equal("Add additional image ?", s.Phone.TopDialog.Title);
            // The extra photo is queued between the question and the answer, so the camera that
            // Yes opens takes this image. Answering Yes with nothing queued raises the
            // cancelled-camera toast instead.
            if (extra != null) s.Do("camera " + extra);
            s.Do("press " + answer);
            // Waiting until no dialog is left keeps the next touch from landing while a dialog
            // still covers the image view.
            s.WaitFor(() => s.Phone.TopDialog == null, "no dialog");
        }

        /// <summary>
        /// Reads the extra on the phone's thread from whichever activity is on top. Callers wait
        /// for DamageCameraActivity first, so Top is the screen that received the list.
        /// </summary>
        static List<Damage> Damages(PhoneSession s) =>
            JsonConvert.DeserializeObject<List<Damage>>(s.Phone.Run(() => s.Phone.Top.Intent.GetStringExtra("DamageList")));

        static SKColor Pixel(string file, int x, int y)
        {
            using var bitmap = SKBitmap.Decode(file);
            return bitmap.GetPixel(x, y);
        }

        /// <summary>
        /// A pixel counts as red only with a strong red channel and weak green and blue: (230, 40,
        /// 40) passes, while the sky-blue test photo fails.
        /// </summary>
        static bool Red(SKColor c) => c.Red > 200 && c.Green < 80 && c.Blue < 80;

        /// <summary>
        /// Every call overwrites the same shown.png, so the file reflects the view at the moment of
        /// the call.
        /// </summary>
        static string Shown(PhoneSession s)
        {
            var file = Path.Combine(s.Dir, "shown.png");
            s.Do("save imgview " + file);
            return file;
        }

        [Fact]
        public void AMarkedPhotoIsSavedAndReturnsToTheGridAsJson()
        {
            using var s = DamageCamera();
            Photograph(s);
            // The queued 640x480 photo is shown in the view as a 1280x720 bitmap.
            Assert.Contains("imgview ImageView bitmap 1280x720", s.Do("screen"));
            var screen = s.Do("touch imgview 300 200");
            Assert.Contains("Spinner [\"Select Damage Type\", \"Major\", \"Minor\", \"Dent\", \"Scratch\"]", screen);
            Assert.Contains("EditText \"\" (hint: Enter Note)", screen);
            // #10 and #11 are the screen numbers of the dialog's spinner and note field. Spinner
            // index 3 selects "Dent".
            s.Do("select #10 3");
            s.Do("type #11 door dent");
            s.Do("press Add");
            s.Do("press No");
            // The pixels 80 px right of and 80 px above the tap at (300, 200) are red, so the mark
            // is drawn around the tapped point.
            Assert.True(Red(Pixel(Shown(s), 380, 200)) && Red(Pixel(Shown(s), 300, 120)));

            s.Do("click llBtnSaveDamages");
            s.WaitActivity("DamageCameraActivity");
            Assert.Equal(1, s.View<GridView>(Resource.Id.gridView1).Count);
            var damage = Assert.Single(Damages(s));
            var p = Assert.Single(damage.Points);
            // The first mark gets id 1 and keeps the tap coordinates, the chosen type and the
            // note, along with the view's 1280x720 size.
            Assert.Equal((300f, 200f, 1, 23f, 27f, 1280, 720, "Dent", "door dent"),
                (p.x, p.y, p.id, p.Xp, p.Yp, p.ScreenWidth, p.ScreenHeight, p.DamageType, p.DamageNotes));
            Assert.Null(p.AdditionalImages);
            // The only DCIM file is the main photo. The converted copy sits directly under sdcard,
            // is a JPEG, and has the red mark drawn into it.
            Assert.Equal(s.Dcim.Single(), damage.MainImage);
            Assert.Equal(Path.Combine(s.Dir, "sdcard"), Path.GetDirectoryName(damage.ConvertedImage));
            using (var codec = SKCodec.Create(damage.ConvertedImage)) Assert.Equal(SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
            Assert.True(Red(Pixel(damage.ConvertedImage, 380, 200)));
            // The grid row shows a 640x360 thumbnail, half the size of the 1280x720 view.
            Assert.Contains("row 0: bitmap 640x360", s.Do("screen"));

            // A second photo saved with no marks still adds a second grid item.
            Photograph(s);
            s.Do("click llBtnSaveDamages");
            s.WaitActivity("DamageCameraActivity");
            Assert.Equal(2, s.View<GridView>(Resource.Id.gridView1).Count);
        }

        [Fact]
        public void TheMessageScreenShowsTheMessageLayout()
        {
            using var s = new PhoneSession();
            s.WaitActivity("MainActivity");
            s.Do("start SuccessActivity");
            s.WaitActivity("SuccessActivity");
            Assert.Contains("\"Job completed successfully.\"", s.Do("screen"));
        }

        [Fact]
        public void NoMovesToTheNextNumberAndYesKeepsTheExtraPhotoOnTheMark()
        {
            using var s = DamageCamera();
            Photograph(s);
            // Answering No leaves the damage type at the spinner's first entry. The second mark
            // queues a 2000x1000 photo and answers Yes.
            Mark(s, 300, 200, "No");
            Mark(s, 900, 400, "Yes", Images.Photo(2000, 1000));
            s.Do("click llBtnSaveDamages");
            s.WaitActivity("DamageCameraActivity");
            var points = Damages(s).Single().Points;
            // Marks are numbered in the order they are added.
            Assert.Equal(new[] { 1, 2 }, points.Select(p => p.id));
            Assert.Equal("Select Damage Type", points[0].DamageType);
            Assert.Null(points[0].AdditionalImages);
            var extra = points[1].AdditionalImages.Endpoint;
            Assert.Contains(extra, s.Dcim);
            using var bitmap = SKBitmap.Decode(extra);
            // The 2000x1000 extra is stored at 1080x540, which keeps its 2:1 shape.
            Assert.Equal((1080, 540), (bitmap.Width, bitmap.Height));
        }

        [Fact]
        public void DeletingAMarkRemovesItsPhotoAndRedrawsTheOthers()
        {
            using var s = DamageCamera();
            Photograph(s);
            Mark(s, 300, 200, "Yes", Images.Photo());
            Mark(s, 900, 400, "No");
            // The extra photo is the DCIM file that is not the overlay's ImgPath extra.
            var extra = s.Dcim.Single(f => f != s.Phone.Run(() => s.Phone.Top.Intent.GetStringExtra("ImgPath")));
            // The delete dialog's spinner lists the mark numbers, with "1" chosen at the start.
            Assert.Contains("Spinner [\"1\", \"2\"] chosen 0 \"1\"", s.Do("click llBackEditDamages"));
            Assert.Equal("Select number to delete", s.Phone.TopDialog.Title);
            s.Do("press Delete");
            // Deleting mark 1 also deletes the extra photo file attached to it.
            Assert.False(File.Exists(extra));
            var shown = Shown(s);
            // The redraw drops mark 1's red at (380, 200) but keeps mark 2's red at (980, 400),
            // which is 80 px right of its tap.
            Assert.False(Red(Pixel(shown, 380, 200)));
            Assert.True(Red(Pixel(shown, 980, 400)));
            s.Do("click llBtnSaveDamages");
            s.WaitActivity("DamageCameraActivity");
            // The remaining mark keeps id 2; marks are not renumbered after a delete.
            Assert.Equal(2, Damages(s).Single().Points.Single().id);
        }

        [Fact]
        public void CancelReturnsTheListAsItCameAndDeletesThisVisitsPhotosAndBackDoesNothing()
        {
            using var s = DamageCamera();
            Photograph(s);
            Mark(s, 300, 200, "No");
            s.Do("click llBtnSaveDamages");
            s.WaitActivity("DamageCameraActivity");
            // Snapshot of the saved list, taken to compare after the cancel.
            var before = JsonConvert.SerializeObject(Damages(s));

            Photograph(s);
            Mark(s, 600, 300, "Yes", Images.Photo());
            // Counts the DCIM files that exist before the cancel, including this visit's main and
            // extra photos.
            var extras = s.Dcim.Length;
            // Back does nothing on the overlay, which stays on top.
            s.Do("back");
            Assert.Equal("TestOverlayActivity", s.Phone.Top.GetType().Name);
            s.Do("click llBtnCancel");
            s.WaitActivity("DamageCameraActivity");
            Assert.Equal(before, JsonConvert.SerializeObject(Damages(s)));
            // After the cancel, DCIM holds one file fewer than before it.
            Assert.Equal(extras - 1, s.Dcim.Length);
            // The grid still shows only the item from the first visit.
            Assert.Equal(1, s.View<GridView>(Resource.Id.gridView1).Count);
        }

        [Fact]
        public void WithoutAQueuedPhotoTheCameraIsCancelled()
        {
            using var s = DamageCamera();
            // With no queued image, gotocamera shows the cancelled toast and the screen stays on
            // DamageCameraActivity.
            s.Do("click gotocamera");
            s.WaitToast("User has cancelled the operation");
            Assert.Equal("DamageCameraActivity", s.Phone.Top.GetType().Name);

            Photograph(s);
            Mark(s, 300, 200, "Yes");
            // Answering Yes with nothing queued shows the toast a second time, and the mark is
            // saved with no extra images.
            s.WaitFor(() => s.Phone.Toasts.Count(t => t == "User has cancelled the operation") == 2, "a second toast");
            s.Do("click llBtnSaveDamages");
            s.WaitActivity("DamageCameraActivity");
            Assert.Null(Damages(s).Single().Points.Single().AdditionalImages);
        }
    }
}
