/*
 * Runs the application's main form. After a modal splash screen closes, it fills the sign-in
 * fields from saved user settings, and the sign-in button (or Enter in either field) sends the
 * credentials to Client.try_auth and stores the outcome in Organization. On success the sign-in
 * controls are hidden, and the four main buttons and the organization-name label are shown, though
 * the access and version checks can end the application first. Each sign-in attempt then writes
 * Organization's login and password back to settings, with the password encrypted by Windows DPAPI
 * for the current user. The main buttons open modal dialogs or the local picture folder in
 * Explorer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Text;

namespace vision_csharp_prj
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            InitializeComponent();
            // Asking for 256x256 makes the Icon constructor pick the closest-sized image in the
            // favicon resource.
            Icon = new System.Drawing.Icon(Properties.Resources.favicon, new System.Drawing.Size(256, 256));
            this.Text = Properties.Resources.appName + " - Главное окно";
            this.Visible = false;
        }
        private void MainWindow_Load(object sender, EventArgs e)
        {
            this.label_version.Text += " " + Client.version;
            // Runs from the Load handler, so the splash appears while the main form is being
            // shown.
            start_animation_splash();
        }
        private void start_animation_splash()
        {
            // ShowDialog blocks until the splash closes, so the fields are filled and focused only
            // after it is gone.
            new SplashScreen { Owner = this }.ShowDialog();
            autocomplete_login_password();
            this.login.Focus();
        }
        private void autocomplete_login_password()
        {
            this.login.Text = Properties.Settings.Default.login;
            // The saved password is expected as DPAPI-protected Base64 text. unprotect_password
            // explains what happens with any other value.
            this.password.Text = unprotect_password(Properties.Settings.Default.password);
        }
        /// <summary>
        /// Encrypts the UTF-8 bytes with DPAPI under the current Windows user, with no extra
        /// entropy. The bytes are then Base64-encoded so they fit in a string setting. A null or
        /// empty value is returned unchanged, so an empty setting stays empty.
        /// </summary>
        private static string protect_password(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }
        private static string unprotect_password(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // If the setting is not valid Base64, or this user cannot decrypt it (for example, it
            // was protected under another account), the stored text is returned as the password
            // itself.
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return value;
            }
            catch (CryptographicException)
            {
                return value;
            }
        }
        private void visible_auth_controls(bool is_visible)
        {
            this.login.Visible = is_visible;
            this.password.Visible = is_visible;
            this.button_auth_org.Visible = is_visible;
            if (is_visible)
            {
                this.login.Focus();
            }
        }
        private void visible_main_controls(bool is_visible)
        {
            this.button_data_users.Visible = is_visible;
            this.button_new_seance.Visible = is_visible;
            this.button_about.Visible = is_visible;
            this.button_foto.Visible = is_visible;
        }
        private void visible_label_login(bool is_visible)
        {
            // The organization name is read from Organization each time the label is shown, and
            // cleared when the label is hidden.
            if (is_visible)
            {
                this.label_login.Text = Organization.get_name();
            }
            else
            {
                this.label_login.Text = null;
            }
            this.label_login.Visible = is_visible;
        }
        private void login_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // PerformClick reuses the sign-in handler, so Enter and a mouse click take the
                // same path.
                this.button_auth_org.PerformClick();
            }
        }
        private void password_textBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.button_auth_org.PerformClick();
            }
        }
        private void button_auth_org_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty. Otherwise no authentication call is made.
            if (!string.IsNullOrEmpty(login.Text) && !string.IsNullOrEmpty(password.Text))
            {
                // The result of Client.try_auth is passed to Organization together with the typed
                // credentials. Organization's getters below then choose the branch.
                Organization.setOrganization(Client.try_auth(login.Text, password.Text), login.Text, password.Text);
                if (Organization.get_is_auth())
                {
                    // The access check comes before the version check, so a blocked organization
                    // gets the suspension message rather than the update prompt.
                    if (!Organization.get_is_access())
                    {
                        MessageBox.Show("Доступ к программе временно приостановлен.\nСвяжитесь с владельцем программы для решения этого вопроса."
                            , "Предупреждение");
                        Application.Exit();
                    }
                    if (!Organization.get_is_actual_version())
                    {
                        if (MessageBox.Show("Версия клиента больше неактуальна. \nЖелаете скачать актуальную версию?", "Предупреждение", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            Process.Start($"http://{Properties.Resources.server_address}/download_client/");
                        }
                        Application.Exit();
                    }
                    visible_auth_controls(false);
                    visible_main_controls(true);
                    visible_label_login(true);
                }
                else
                {
                    this.login.Clear();
                    this.password.Clear();
                    MessageBox.Show("Неверная пара: логин / пароль", "Ошибка");
                    this.login.Focus();
                }
            }
            else
            {
                MessageBox.Show("Введите логин / пароль.", "Предупреждение");
                // Focus goes to the first empty field, login before password.
                if (this.login.Text.Length == 0)
                {
                    this.login.Focus();
                }
                else if (this.password.Text.Length == 0)
                {
                    this.password.Focus();
                }
            }
            // Runs after every attempt, whether it succeeded, failed or was incomplete, and saves
            // whatever login and password Organization currently holds.
            autocomplete_save_login_password();
        }
        private void autocomplete_save_login_password()
        {
            Properties.Settings.Default.login = Organization.get_login();
            Properties.Settings.Default.password = protect_password(Organization.get_password());
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// File.Exists with bare file names resolves against the current working directory. The
        /// loop returns false at the first library that is not found.
        /// </summary>
        private bool check_exist_dlls()
        {
            List<string> list_files = new List<string>();
            list_files.Add("A2aWrapper.dll");
            list_files.Add("Astrohn_imgproc.dll");
            list_files.Add("Astrohn_TE.dll");
            list_files.Add("Astrohn_USB_DLL_V2_2.dll");
            foreach (var file in list_files)
            {
                if (!File.Exists(file))
                {
                    return false;
                }
            }
            return true;
        }
        private void button_new_seance_Click(object sender, EventArgs e)
        {
            // The device dialog opens only when all four libraries are present.
            if (check_exist_dlls())
            {
                new NewSeance { Owner = this }.ShowDialog();
            }
            else
            {
                MessageBox.Show("Отсутствуют библиотеки для работы с устройством", "Ошибка");

            }
        }
        private void button_about_Click(object sender, EventArgs e)
        {
            new AboutUs { Owner = this }.ShowDialog();
        }
        private void button_data_users_Click(object sender, EventArgs e)
        {
            new ListPatients { Owner = this }.ShowDialog();
        }
        private void button_foto_Click(object sender, EventArgs e)
        {
            // The folder is created first, so Explorer is given a path that exists.
            if (!Directory.Exists(Properties.Resources.local_storage))
            {
                Directory.CreateDirectory(Properties.Resources.local_storage);
            }
            Process.Start("explorer", Properties.Resources.local_storage);
        }
        private void login_Enter(object sender, EventArgs e)
        {
            // Selecting the whole text on focus lets typing replace a prefilled value.
            this.login.SelectAll();
        }
        private void password_Enter(object sender, EventArgs e)
        {
            this.password.SelectAll();
        }
        private void button_close_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
