/*
 * Tests for the Sensor capture dialog. A test connects with btnInit_Click, places a finger with
 * Ui.PlaceFinger, and checks the status bar text, the sensor fields and the static per-finger
 * templates on Sensor. Script steps run as dialogs open, and each Until condition must hold before
 * the next step, so a capture that arrives later can be waited for inside ShowDialog.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UserInfo.Tests
{
    public class SensorTests
    {
        public SensorTests()
        {
            Ui.Reset();
            // FingerVersion910 is static. With 10, btnInit_Click connects without asking; the
            // tests that set it to 0 get the version question instead.
            FingerVersion.FingerVersion910 = 10;
        }

        private static string Status(Sensor sensor)
        {
            // statusBar2 holds the text "Sensor Connected" or "Sensor DisConnected" that the tests
            // check.
            return Ui.Get<StatusBar>(sensor, "statusBar2").Text;
        }

        [Fact]
        public void ScanningAFingerShowsItsImageInItsBoxAndStoresItsTemplate()
        {
            Image shownInDialog = null;
            using (Add form = new UserInfoMainBW())
            using (new Script()
                .On<Sensor>(sensor => { Ui.Call(sensor, "btnInit_Click"); Ui.PlaceFinger(); })
                .Until(() => Sensor.FingerTemplate0 != null)
                .On<Sensor>(sensor => { shownInDialog = Ui.Get<PictureBox>(sensor, "picFinger1").Image; Ui.Call(sensor, "btnSave_Click"); }))
            {
                Ui.Call(form, "picFin1_Click");
                Bitmap box = (Bitmap)Ui.Get<PictureBox>(form, "picFin1").Image;
                // The Add form's box receives the very image the dialog showed, opaque at its
                // centre. Clicking picFin1 fills template slot 0 and leaves slot 1 empty.
                Assert.Same(shownInDialog, box);
                Assert.Equal(255, box.GetPixel(box.Width / 2, box.Height / 2).A);
                Assert.Equal(10, Sensor.Finger_Version);
                Assert.Null(Sensor.FingerTemplate1);
            }
        }

        [Fact]
        public void ConnectShowsTheSensorTheNextDialogOpensConnectedAndDisconnectReleasesIt()
        {
            // The connection outlives the dialog: after the first Sensor is disposed, the second
            // opens already connected, and only btnDisconnect_Click releases it and clears the
            // serial number.
            using (Sensor first = new Sensor(0))
            {
                first.Show();
                Assert.Equal("Sensor DisConnected", Status(first));
                Ui.Call(first, "btnInit_Click");
                Assert.Equal("Sensor Connected", Status(first));
                Assert.NotEqual("", Ui.Get<TextBox>(first, "EDSensorSN").Text);
                Assert.Equal("0", Ui.Get<TextBox>(first, "EDSensorIndex").Text);
                Assert.Equal("1", Ui.Get<TextBox>(first, "EDSensorNum").Text);
            }
            using (Sensor second = new Sensor(1))
            {
                second.Show();
                Assert.Equal("Sensor Connected", Status(second));
                Ui.Call(second, "btnDisconnect_Click");
                Assert.Equal("Sensor DisConnected", Status(second));
                Assert.Equal("", Ui.Get<TextBox>(second, "EDSensorSN").Text);
            }
        }

        [Fact]
        public void ConnectWithoutASensorStaysDisconnected()
        {
            // With the sensor folder deleted there is no sensor to find, so connecting fails and
            // the connect button stays enabled.
            System.IO.Directory.Delete(Ui.SensorFolder);
            using (Sensor sensor = new Sensor(0))
            {
                sensor.Show();
                Ui.Call(sensor, "btnInit_Click");
                Assert.Equal("Sensor DisConnected", Status(sensor));
                Assert.True(Ui.Get<Button>(sensor, "btnInit").Enabled);
            }
        }

        [Fact]
        public void SaveReportsACaptureThatGaveNoTemplate()
        {
            Sensor dialog = null;
            // A flat finger gives an image but no template. The Until waits for that image; saving
            // then shows a message naming finger 0 and stores nothing.
            Script script = new Script()
                .On<Sensor>(sensor => { dialog = sensor; Ui.Call(sensor, "btnInit_Click"); Ui.PlaceFinger(flat: true); })
                .Until(() => Ui.Get<PictureBox>(dialog, "picFinger1").Image != null)
                .On<Sensor>(sensor => Ui.Call(sensor, "btnSave_Click"))
                .Answer(DialogResult.OK)
                .On<Sensor>(sensor => sensor.Close());
            using (script)
            {
                new Sensor(0).ShowDialog();
            }
            Assert.Equal(new[] { "Image for Finger0  is not good" }, script.Messages);
            Assert.Null(Sensor.FingerTemplate0);
        }

        [Fact]
        public void ConnectAsksForAVersionAndCapturesWithTheOneChosen()
        {
            // With no version set, the first connect asks a question that is answered Yes, which
            // opens FingerVersion. Choosing version 9 there lets the second connect succeed, and
            // the capture then uses version 9.
            FingerVersion.FingerVersion910 = 0;
            string status = null;
            Script script = new Script()
                .On<Sensor>(sensor => Ui.Call(sensor, "btnInit_Click"))
                .Answer(DialogResult.Yes)
                .On<FingerVersion>(choice => { Ui.Get<RadioButton>(choice, "rboVersion9").Checked = true; Ui.Call(choice, "btnOk_Click"); })
                .On<Sensor>(sensor => { Ui.Call(sensor, "btnInit_Click"); status = Status(sensor); Ui.PlaceFinger(); })
                .Until(() => Sensor.FingerTemplate0 != null)
                .On<Sensor>(sensor => sensor.Close());
            using (script)
            {
                new Sensor(0).ShowDialog();
            }
            Assert.Equal(new[] { "Please Select Finger Version to Connection with sensor" }, script.Messages);
            Assert.Equal("Sensor Connected", status);
            Assert.Equal(9, Sensor.Finger_Version);
        }

        [Fact]
        public void AnsweringNoToTheVersionQuestionDoesNotConnect()
        {
            // Answering No keeps the version at 0, opens no FingerVersion dialog and leaves the
            // sensor disconnected.
            FingerVersion.FingerVersion910 = 0;
            using (Sensor sensor = new Sensor(0))
            using (new Script().Answer(DialogResult.No))
            {
                sensor.Show();
                Ui.Call(sensor, "btnInit_Click");
                Assert.Equal("Sensor DisConnected", Status(sensor));
                Assert.Equal(0, FingerVersion.FingerVersion910);
                Assert.Empty(Application.OpenForms.OfType<FingerVersion>());
            }
        }
    }
}
