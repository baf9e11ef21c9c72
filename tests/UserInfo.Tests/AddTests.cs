/*
 * Tests for the Add form. They build a form, set its named controls through Ui, call its handlers
 * by name, and check the rows saved under a fresh user id, the messages shown and what the form
 * clears. The finger templates are static fields on Sensor that a test sets before submitting.
 * Script, used in a using block, acts on forms as they open, answers message boxes and collects
 * their texts in Messages.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace UserInfo.Tests
{
    public class AddTests
    {
        /// <summary>
        /// xUnit creates one instance per test, so this reset runs before each test.
        /// </summary>
        public AddTests()
        {
            Ui.Reset();
        }

        [Fact]
        public void StartOpensTheBlackAndWhiteDeviceForm()
        {
            Form shown = null;
            using (new Script().On<Add>(form => { shown = form; form.Close(); }))
            {
                // Starts the program through its entry point; the On handler records the Add form
                // that opens and closes it so that the call can return.
                typeof(Add).Assembly.EntryPoint.Invoke(null, null);
            }
            Assert.IsType<UserInfoMainBW>(shown);
            // The black-and-white form passes 1 to the Add constructor, and that is the device
            // number checked here.
            Assert.Equal(1, Add.DeviceNo);
        }

        [Fact]
        public void UserIdTakesDigitKeysOnly()
        {
            using (Add form = new UserInfoMainBW())
            using (Script script = new Script().Answer(DialogResult.OK))
            {
                TextBox userId = Ui.Get<TextBox>(form, "txtUserId");
                userId.Text = "12";
                // Main-row and keypad digits, Backspace and an arrow key all leave the text as it
                // was; the handler is called directly, so no key press reaches the box itself.
                foreach (Keys key in new[] { Keys.D3, Keys.NumPad4, Keys.Back, Keys.Left })
                {
                    Ui.Call(form, "txtUserId_KeyDown", new KeyEventArgs(key));
                }
                Assert.Equal("12", userId.Text);
                // A letter clears the whole box and shows a single message, which the Script
                // answers with OK.
                Ui.Call(form, "txtUserId_KeyDown", new KeyEventArgs(Keys.A));
                Assert.Equal("", userId.Text);
                Assert.Equal(new[] { "Please Enter Numbers Only" }, script.Messages);
            }
        }

        [Fact]
        public void SubmitSavesOneRowPerScannedFingerAndClearsTheForm()
        {
            string userId = Ui.NewUserId();
            string first = Ui.NewTemplate(), second = Ui.NewTemplate();
            Sensor.FingerTemplate0 = first;
            Sensor.FingerTemplate3 = second;
            Sensor.Finger_Version = 10;
            using (Add form = new UserInfoMainBW())
            {
                // Finger box 4 gets an image only so that the assertion below can see Submit clear
                // it.
                Ui.Get<PictureBox>(form, "picFin4").Image = new Bitmap(1, 1);
                Ui.Submit(form, userId);

                // One row comes back for each slot that was given a template, slots 0 and 3 here,
                // in slot order; each row ends with version 10 and that slot's template.
                Assert.Equal(new[] { "0 Ann 3 secret 1 1 10 " + first, "3 Ann 3 secret 1 1 10 " + second }, Ui.Rows("UserInfo_BW", userId));
                Label message = Ui.Get<Label>(form, "lblMess");
                Assert.Equal(" Inserted Successfully", message.Text);
                Assert.Equal(Color.Green, message.ForeColor);
                Assert.Equal("", Ui.Get<TextBox>(form, "txtUserId").Text);
                Assert.Equal("", Ui.Get<TextBox>(form, "txtName").Text);
                Assert.Equal("", Ui.Get<TextBox>(form, "txtPass").Text);
                Assert.Null(Ui.Get<PictureBox>(form, "picFin4").Image);
            }
        }

        [Fact]
        public void SubmitSkipsATemplateAlreadyStored()
        {
            string firstUser = Ui.NewUserId(), secondUser = Ui.NewUserId();
            Sensor.FingerTemplate2 = Ui.NewTemplate();
            using (Add form = new UserInfoMainBW())
            using (Script script = new Script().Answer(DialogResult.OK))
            {
                // The same slot-2 template is submitted for two users: the first is saved, and the
                // second is refused with a message naming finger index 2 and saves no row.
                Ui.Submit(form, firstUser);
                Ui.Submit(form, secondUser);
                Assert.Equal(new[] { " Duplicate Finger at Finger Index 2" }, script.Messages);
            }
            Assert.Single(Ui.Rows("UserInfo_BW", firstUser));
            Assert.Empty(Ui.Rows("UserInfo_BW", secondUser));
        }

        [Fact]
        public void ANewFormSavesTheUserTypeItShows()
        {
            string userId = Ui.NewUserId();
            Sensor.FingerTemplate0 = Ui.NewTemplate();
            using (Add first = new UserInfoMainBW())
            {
                // The first form is disposed after its admin option is set; the untouched second
                // form must still save 0 in the third field, so the choice must not outlive its
                // form.
                Ui.Get<RadioButton>(first, "rboAdmin").Checked = true;
            }
            using (Add second = new UserInfoMainBW())
            {
                Ui.Get<TextBox>(second, "txtUserId").Text = userId;
                Ui.Get<TextBox>(second, "txtName").Text = "Ann";
                Ui.Call(second, "btnAdd_Click");
            }
            Assert.StartsWith("0 Ann 0 ", Ui.Rows("UserInfo_BW", userId).Single());
        }

        [Fact]
        public void SubmitWithoutUserIdSavesNothing()
        {
            string template = Ui.NewTemplate();
            Sensor.FingerTemplate0 = template;
            using (Add form = new UserInfoMainBW())
            using (Script script = new Script().Answer(DialogResult.OK))
            {
                // A user id of spaces only counts as empty. The template is then not stored, which
                // IsFingerImageExistsBW returning 0 confirms.
                Ui.Submit(form, "  ");
                Assert.Equal(new[] { "User Id can not be empty" }, script.Messages);
            }
            Assert.Equal(0, new UserInfoClass().IsFingerImageExistsBW(template));
        }

        [Fact]
        public void DeviceLinksOpenTheFormThatSavesIntoItsFamily()
        {
            // Each link is clicked on a shown BW form. The On handler submits in the form that
            // opens, and the test checks that the start form was disposed and that the row went to
            // that device's table.
            var links = new[] { new { Handler = "lblTFT_LinkClicked", Form = typeof(UserInfoMainTFT), Table = "UserInfo_TFT" },
                new { Handler = "lblIFACE_LinkClicked", Form = typeof(UserInfoMainIFACE), Table = "UserInfo_IFACE" } };
            foreach (var link in links)
            {
                string userId = Ui.NewUserId();
                Sensor.FingerTemplate1 = Ui.NewTemplate();
                Form opened = null;
                Add start = new UserInfoMainBW();
                start.Show();
                using (new Script().On<Add>(form => { opened = form; Ui.Submit(form, userId); form.Close(); }))
                {
                    Ui.Call(start, link.Handler, new LinkLabelLinkClickedEventArgs(null));
                }
                Assert.IsType(link.Form, opened);
                Assert.True(start.IsDisposed);
                Assert.Single(Ui.Rows(link.Table, userId));
            }
        }
    }
}
