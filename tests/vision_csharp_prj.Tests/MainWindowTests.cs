/*
 * Checks MainWindow through the Harness helpers: a start that restores the saved login and
 * password, the sign-in button's refusals and its stop at the access check, and the About and
 * snapshots-folder buttons. The tests share Settings.Default and the server that Stand starts, so
 * each sets the values it later reads instead of relying on another test's leftovers.
 */
using System.IO;
using System.Windows.Forms;

using vision_csharp_prj.Properties;
using Xunit;
using static vision_csharp_prj.Tests.Harness;

namespace vision_csharp_prj.Tests
{
    [Collection("stand")]
    public class MainWindowTests
    {
        [Fact]
        public void start_shows_version_and_fills_saved_login_and_password_after_splash()
        {
            Settings.Default.login = login;
            // protect_password is private and static, so call reaches it through the type; the
            // assert below shows that the stored value differs from the plain text.
            Settings.Default.password = (string)call(typeof(MainWindow), "protect_password", "secret");
            Assert.NotEqual("secret", Settings.Default.password);

            var window = new MainWindow();
            // Load shows the splash screen modally; it closes by itself.
            window.Show();

            // Once Show returns, Load has filled the label with the version after two spaces, the
            // login box with the saved login, and the password box with the protection undone.
            Assert.Equal("Версия:  " + Client.version, get<Label>(window, "label_version").Text);
            Assert.Equal(login, get<TextBox>(window, "login").Text);
            Assert.Equal("secret", get<TextBox>(window, "password").Text);
            window.Close();
        }

        [Fact]
        public void sign_in_refuses_empty_box_and_wrong_pair_and_stops_at_access_check()
        {
            var window = new MainWindow();
            var login_box = get<TextBox>(window, "login");
            var password_box = get<TextBox>(window, "password");

            login_box.Text = login;
            // With only the login filled, the handler shows one message box, which with_dialogs
            // closes and returns as text.
            Assert.Equal(new[] { "Введите логин / пароль." }, with_dialogs(() => click(window, "button_auth_org_Click")));

            password_box.Text = "wrong";
            Assert.Equal(new[] { "Неверная пара: логин / пароль" }, with_dialogs(() => click(window, "button_auth_org_Click")));
            // A wrong pair also empties both boxes, so the next attempt starts from blank fields.
            Assert.Equal("", login_box.Text);
            Assert.Equal("", password_box.Text);

            login_box.Text = login;
            password_box.Text = password;
            var messages = with_dialogs(() => click(window, "button_auth_org_Click"));
            // The quit that Application.Exit posts is taken off the queue here.
            Application.DoEvents();

            // Sign-in with the stand's pair ends at the access message, yet the organisation name
            // is set and the login and protected password are saved in Settings.
            Assert.StartsWith("Доступ к программе временно приостановлен.", messages[0]);
            Assert.Equal("Клиника на Садовой", Organization.get_name());
            Assert.Equal(login, Settings.Default.login);
            Assert.Equal(password, call(typeof(MainWindow), "unprotect_password", Settings.Default.password));
        }

        [Fact]
        public void about_shows_version_and_snapshots_folder_is_created_for_explorer()
        {
            var window = new MainWindow();
            string version_text = null;
            // The About dialog is modal, so its label is read and the dialog closed inside
            // on_dialog; only then does click return.
            with_dialogs(() => click(window, "button_about_Click"), dialog =>
            {
                version_text = get<Label>(dialog, "label_version").Text;
                dialog.Close();
            });
            Assert.Equal("Версия:  " + Client.version, version_text);

            // Removing local_storage first shows that button_foto_Click creates the folder itself.
            if (Directory.Exists(Resources.local_storage))
                Directory.Delete(Resources.local_storage, true);
            click(window, "button_foto_Click");
            Assert.True(Directory.Exists(Resources.local_storage));
        }
    }
}
