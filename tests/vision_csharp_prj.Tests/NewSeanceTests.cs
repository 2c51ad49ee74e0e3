/*
 * Exercises the NewSeance form against the server that Stand starts: device start and frame
 * readouts, temperature points, cross-thread access during device start, saving a seance, and what
 * is kept across close and reopen. Each test signs in through the constructor, adds a fresh
 * patient through Client and selects it in the combo, then drives private handlers by reflection.
 * Frames come from TE_Wrap, 384 cells wide, so a point's cell is found at index Y * 384 + X of
 * _temp_map. Dialogs and message boxes go through with_dialogs, and tests that change global state
 * put it back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;
using RestSharp;
using vision_csharp_prj.Properties;
using Xunit;
using static vision_csharp_prj.Tests.Harness;

namespace vision_csharp_prj.Tests
{
    [Collection("stand")]
    public class NewSeanceTests
    {
        /// <summary>
        /// Set by open_with_patient so that a test can later ask the server for that patient's
        /// seances.
        /// </summary>
        ulong id_patient;

        public NewSeanceTests()
        {
            // xUnit makes a new instance for each test, so every test starts signed in with
            // access.
            sign_in_with_access();
        }

        /// <summary>
        /// The New seance window with a new patient of the organisation selected.
        /// </summary>
        NewSeance open_with_patient()
        {
            // A random six-character suffix keeps the surname unique across runs against the same
            // server.
            var added = JObject.Parse(Client.add_patient("Орлов" + Guid.NewGuid().ToString("N").Substring(0, 6), "Олег", "", new DateTime(1990, 1, 2), "", "").Content);
            id_patient = (ulong)added["id_patient"];
            var form = new NewSeance();
            form.Show();
            pump();
            // The combo holds info_patient strings, so the patient is selected by the text the
            // server returned for it.
            get<ComboBox>(form, "comboBox_listPatients").SelectedItem = (string)added["info_patient"];
            return form;
        }

        /// <summary>
        /// What initDevice_Click starts behind the licence check, then one frame.
        /// </summary>
        static void start_device(NewSeance form)
        {
            // These three calls run in the order initDevice_Click uses, but on the test thread, so
            // no background thread is involved.
            call(form, "init_teplovisor_obj");
            call(form, "init_t_after");
            call(form, "get_temp_img");
        }

        static void add_point(NewSeance form, int x, int y)
        {
            set(form, "locationOpeningContextMenuCadr", new Point(x, y));
            click(form, "addTemperaturePoint_Click");
        }

        static IEnumerable<string> points(NewSeance form)
        {
            // Each row becomes "number:X,Y", for example "1:200,150", so the order and the
            // renumbering can be compared as strings.
            return get<DataGridView>(form, "tablePoints").Rows.Cast<DataGridViewRow>()
                .Select(r => $"{r.Cells["NumberPoint"].Value}:{r.Cells["X"].Value},{r.Cells["Y"].Value}");
        }

        /// <summary>
        /// Runs action on a thread of its own, as initDevice_Click runs the device start, pumping
        /// the UI thread meanwhile; what it throws is rethrown here.
        /// </summary>
        static void on_init_thread(Action action)
        {
            Exception error = null;
            // Any exception is kept in error instead of escaping the thread, then rethrown on the
            // test thread after it ends.
            var thread = new System.Threading.Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            thread.Start();
            // Pumping keeps the UI thread free to run what the device thread sends through Invoke;
            // a plain Join would block that.
            while (thread.IsAlive)
                pump(50);
            if (error != null)
                throw error;
        }

        [Fact]
        public void device_frame_fills_cadr_and_readouts_match_frame_extremes()
        {
            var form = open_with_patient();
            start_device(form);

            // After one frame the device counts as enabled, the refresh timer runs, and cadr shows
            // the same Bitmap object that the form keeps.
            Assert.True((bool)call(form, "is_t_enabled"));
            Assert.True(get<Timer>(form, "timer_update_cadr").Enabled);
            var frame = get<float[]>(form, "_temp_map");
            Assert.Same(get<Bitmap>(form, "_temp_bitmap"), get<PictureBox>(form, "cadr").Image);
            // The min and max readouts are compared exactly with the frame's own extremes, so they
            // come from the raw floats without rounding.
            Assert.Equal(frame.Min(), get<float>(form, "_temp_cadr_min"));
            Assert.Equal(frame.Max(), get<float>(form, "_temp_cadr_max"));
            form.Close();
        }

        [Fact]
        public void points_follow_frame_and_are_renumbered_after_removal()
        {
            var form = open_with_patient();
            // Points saved by earlier tests are loaded into the table, so it is cleared to make
            // row indexes predictable.
            get<DataGridView>(form, "tablePoints").Rows.Clear();
            start_device(form);
            add_point(form, 10, 20);
            add_point(form, 200, 150);
            add_point(form, 300, 40);
            // A second frame shows that points added earlier are re-read from the new _temp_map.
            call(form, "get_temp_img");

            var frame = get<float[]>(form, "_temp_map");
            // convertCoordinateCadrToTeplo maps a cadr pixel to a frame cell; row 1 is the point
            // at 200,150, and its T cell must equal that cell's temperature.
            var cell = (Point)call(form, "convertCoordinateCadrToTeplo", 200, 150);
            Assert.Equal(frame[cell.Y * 384 + cell.X], get<DataGridView>(form, "tablePoints").Rows[1].Cells["T"].Value);

            // A click on column 4 of row 0 removes the first point, and the two that remain are
            // renumbered from 1.
            call(form, "tablePoints_CellClick", null, new DataGridViewCellEventArgs(4, 0));
            Assert.Equal(new[] { "1:200,150", "2:300,40" }, points(form));
            form.Close();
        }

        [Fact]
        public void cursor_and_points_beyond_cadr_edges_read_the_nearest_edge_cell()
        {
            var form = open_with_patient();
            get<DataGridView>(form, "tablePoints").Rows.Clear();
            start_device(form);
            var cadr = get<PictureBox>(form, "cadr");
            // A point kept from a larger window, then a tick.
            add_point(form, cadr.Width + 100, 10);
            // That tick reads the point at the nearest edge column, the same cell as cadr.Width -
            // 1 on the same row.
            call(form, "get_temp_img");
            var frame = get<float[]>(form, "_temp_map");
            var edge = (Point)call(form, "convertCoordinateCadrToTeplo", cadr.Width - 1, 10);
            Assert.Equal(frame[edge.Y * 384 + edge.X], get<DataGridView>(form, "tablePoints").Rows[0].Cells["T"].Value);

            // The mouse, captured with a button held, dragged past the top left corner.
            call(form, "cadr_MouseMove", cadr, new MouseEventArgs(MouseButtons.Left, 0, -30, -40, 0));
            // At x = -30, y = -40 both coordinates are clamped to 0, so the cursor reading is
            // frame[0], the top left cell.
            Assert.Equal(frame[0], get<float>(form, "_temp_cadr_cursor"));
            form.Close();
        }

        [Fact]
        public void device_init_thread_touches_controls_only_through_invoke_when_flash_read_fails()
        {
            var form = open_with_patient();
            var cadr = get<PictureBox>(form, "cadr");
            // With this flag on, touching a control from the device thread throws; on_init_thread
            // rethrows that error and the test fails.
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                on_init_thread(() =>
                {
                    call(form, "init_teplovisor_obj");
                    set(form, "_te_b_read_flash_data", 1);
                    call(form, "init_t_after");
                });
            }
            finally
            {
                // The flag is static and global, so it is reset even on failure to keep the other
                // tests unaffected.
                Control.CheckForIllegalCrossThreadCalls = false;
            }
            // The failed start leaves the timer stopped, the initDevice button usable again and
            // cadr centring its image.
            Assert.False(get<Timer>(form, "timer_update_cadr").Enabled);
            Assert.True(get<Button>(form, "initDevice").Enabled);
            Assert.Equal(PictureBoxSizeMode.CenterImage, cadr.SizeMode);
            form.Close();
        }

        [Fact]
        public void save_is_refused_without_patient_or_picture()
        {
            var form = new NewSeance();
            form.Show();
            // The same refusal comes with no patient selected and with a patient but no pictures.
            var refusal = "Необходимо заполнить все поля формы.\nУбедитесь в том, что был выбран пациент, а также были сделаны фотографии.";
            Assert.Equal(new[] { refusal }, with_dialogs(() => click(form, "button_new_seance_Click")));
            form.Close();

            form = open_with_patient();
            Assert.Equal(new[] { refusal }, with_dialogs(() => click(form, "button_new_seance_Click")));
            form.Close();
        }

        [Fact]
        public void saved_seance_uploads_and_stores_snapshots_and_clears_form()
        {
            var form = open_with_patient();
            start_device(form);
            // Each click adds one PictureBox to flp_pics from the current frame.
            click(form, "makeFoto_Click");
            click(form, "makeFoto_Click");
            var pics = get<FlowLayoutPanel>(form, "flp_pics");
            Assert.Equal(2, pics.Controls.OfType<PictureBox>().Count());
            get<TextBox>(form, "description").Text = "контроль";

            // A successful save shows exactly one message and then empties the pictures and the
            // description.
            Assert.Equal(new[] { "Данные пациента были успешно добавлены." }, with_dialogs(() => click(form, "button_new_seance_Click")));

            Assert.Empty(pics.Controls.OfType<PictureBox>());
            Assert.Equal("", get<TextBox>(form, "description").Text);
            // The new patient has only this seance, so Single finds it; its pictures are stored
            // under local_storage in a folder named by the seance's pk, as pic0.png and pic1.png.
            var seance = JObject.Parse(Client.get_seances_by_patient(id_patient).Content)["seances"].Single();
            Assert.Equal("контроль", (string)seance["desc"]);
            Assert.True(File.Exists($"{Resources.local_storage}/{seance["pk"]}/pic0.png"));
            Assert.True(File.Exists($"{Resources.local_storage}/{seance["pk"]}/pic1.png"));
            form.Close();
        }

        [Fact]
        public void display_options_and_points_survive_close_and_reopen()
        {
            var form = open_with_patient();
            get<DataGridView>(form, "tablePoints").Rows.Clear();
            // Palette, cross, max-point marker and points are all changed before Close so that
            // each one's restore can be checked.
            get<ComboBox>(form, "select_palette").SelectedIndex = 4;
            get<CheckBox>(form, "crossCheckBox").Checked = false;
            get<CheckBox>(form, "visibleMaxTempPoint").Checked = true;
            add_point(form, 50, 60);
            add_point(form, 70, 80);
            form.Close();
            // Reload drops the values held in memory, so the new form reads what Close saved.
            Settings.Default.Reload();

            // The constructor alone restores these values; the form is never shown, so Dispose is
            // used instead of Close.
            form = new NewSeance();
            Assert.Equal(4, get<ComboBox>(form, "select_palette").SelectedIndex);
            Assert.False(get<CheckBox>(form, "crossCheckBox").Checked);
            Assert.True(get<CheckBox>(form, "visibleMaxTempPoint").Checked);
            Assert.Equal(new[] { "1:50,60", "2:70,80" }, points(form));
            form.Dispose();
        }

        [Fact]
        public void device_limits_are_sent_on_close_read_back_on_open_and_calibration_answers()
        {
            var form = open_with_patient();
            // The device limit controls are visible for this organisation, which signs in with
            // is_access_edit_temp_border set.
            Assert.True(get<GroupBox>(form, "gp_device_manager").Visible);
            get<NumericUpDown>(form, "controlCorrectTemp").Value = 0.5m;
            get<NumericUpDown>(form, "controlMinTemp").Value = 25m;
            get<NumericUpDown>(form, "controlMaxTemp").Value = 38m;
            start_device(form);
            var messages = with_dialogs(() => click(form, "calibrationDevice_Click"));
            Assert.Equal("Калибровка устройства прошла успешно!", messages.Last());
            // Overwriting the server limits with 0, 20 and 40 means that values read back after
            // reopening can only come from what Close sends.
            Client.edit_temperature_values_for_device(0f, 20f, 40f);
            // On a machine whose decimal separator is a comma.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                // Close sends the limits under ru-RU; the read-back of 0.5 shows the value reached
                // the server unchanged.
                form.Close();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(0.5, (double)JObject.Parse(Client.get_temperature_values_for_device().Content)["t_correct"]);

            // Reopening loads the three limits from the server into the controls.
            form = open_with_patient();
            Assert.Equal(0.5m, get<NumericUpDown>(form, "controlCorrectTemp").Value);
            Assert.Equal(25m, get<NumericUpDown>(form, "controlMinTemp").Value);
            Assert.Equal(38m, get<NumericUpDown>(form, "controlMaxTemp").Value);
            form.Close();
        }

        [Fact]
        public void settings_are_kept_and_form_opens_while_server_is_unreachable()
        {
            var form = open_with_patient();
            get<ComboBox>(form, "select_palette").SelectedIndex = 6;
            get<NumericUpDown>(form, "controlCorrectTemp").Value = 1.5m;
            // client is a private static field of Client; its original is kept and restored in
            // finally so that later tests reach the stand server again.
            var client = typeof(Client).GetField("client", BindingFlags.Static | BindingFlags.NonPublic);
            var stand = client.GetValue(null);
            // A port on this machine where nothing listens.
            client.SetValue(null, new RestClient("http://127.0.0.1:9"));
            try
            {
                form.Close();
                Settings.Default.Reload();
                // The palette is saved to the settings on close even though the server cannot be
                // reached.
                Assert.Equal(6, Settings.Default.palette_index);

                form = new NewSeance();
                form.Show();
                pump();
                // The limits come from the settings saved on close.
                Assert.Equal(1.5f, get<float>(form, "_t_correct"));
                // The form still opens, with an empty patient list, because the list cannot be
                // fetched.
                Assert.Empty(get<ComboBox>(form, "comboBox_listPatients").Items);
                form.Close();
            }
            finally
            {
                client.SetValue(null, stand);
            }
        }
    }
}
