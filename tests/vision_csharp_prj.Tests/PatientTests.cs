/*
 * Tests patient handling: Client calls to add, list and edit a patient and upload seance pictures,
 * the new-patient dialog opened from NewSeance, and ListPatients showing a patient's seance and
 * pictures and saving an edit. Every test signs in through the constructor, and surnames get a
 * random suffix so that rows stay unique on a shared server. Modal dialogs are driven by posting
 * the steps with BeginInvoke from on_dialog, so they run inside the dialog's own message loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;
using vision_csharp_prj.Properties;
using Xunit;
using static vision_csharp_prj.Tests.Harness;

namespace vision_csharp_prj.Tests
{
    [Collection("stand")]
    public class PatientTests
    {
        public PatientTests()
        {
            sign_in_with_access();
        }

        static ulong add_patient(string surname)
        {
            var response_json = JObject.Parse(Client.add_patient(surname, "Пётр", "Петрович", new DateTime(1975, 5, 6), "Садовая, 1", "555-01-02").Content);
            // The add response carries the new patient's id as id_patient.
            return (ulong)response_json["id_patient"];
        }

        [Fact]
        public void client_adds_lists_edits_patient_and_uploads_seance_pictures()
        {
            var response_json = JObject.Parse(Client.add_patient("Петров", "Пётр", "", new DateTime(1975, 5, 6), "Садовая, 1", "555").Content);
            var id = (ulong)response_json["id_patient"];
            // The list entry is matched on pk; its info_patient is surname, name and birth date as
            // yyyy-MM-dd, the same text that the add response returned.
            var listed = JObject.Parse(Client.get_patients_id_name_by_org().Content)["patients"].Single(p => (ulong)p["pk"] == id);
            Assert.Equal("Петров Пётр 1975-05-06", (string)listed["info_patient"]);
            Assert.Equal((string)response_json["info_patient"], (string)listed["info_patient"]);

            Client.edit_patient(id, "Петров", "Пётр", "", new DateTime(1975, 5, 6), "Садовая, 2", "555");
            Assert.Equal("Садовая, 2", (string)JObject.Parse(Client.get_patient_data_by_id(id).Content)["address"]);

            // The two bitmaps are stored on the server under the names pic0.png and pic1.png, in
            // upload order.
            var seance = JObject.Parse(Client.add_seance(id, "осмотр", new List<Image> { new Bitmap(4, 4), new Bitmap(4, 4) }).Content);
            var pics = JObject.Parse(Client.get_pics_name_by_seance((ulong)seance["id_seance"]).Content)["pics"];
            Assert.Equal(new[] { "pic0.png", "pic1.png" }, pics.Select(p => (string)p));
        }

        [Fact]
        public void new_seance_adds_patient_through_form_after_refusing_empty_names()
        {
            var surname = "Сидоров" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var form = new NewSeance();
            form.Show();

            // Posting with BeginInvoke lets on_dialog return while the modal dialog runs; the
            // first save with empty names raises a message box, which the timer closes and
            // records, and the second save goes through.
            var messages = with_dialogs(() => click(form, "button_new_patient_Click"), dialog => dialog.BeginInvoke((Action)(() =>
            {
                click(dialog, "button_save_Click");
                get<TextBox>(dialog, "surname").Text = surname;
                get<TextBox>(dialog, "name").Text = "Семён";
                click(dialog, "button_save_Click");
            })));

            Assert.Equal(new[] { "Введите фамилию и имя пациента." }, messages);
            // After the save, the combo selects the new patient; its text starts with surname,
            // name and a space.
            Assert.StartsWith(surname + " Семён ", (string)get<ComboBox>(form, "comboBox_listPatients").SelectedItem);
            form.Close();
        }

        [Fact]
        public void list_shows_seance_with_pictures_on_this_machine_and_keeps_edit()
        {
            var surname = "Кузнецов" + Guid.NewGuid().ToString("N").Substring(0, 6);
            var id = add_patient(surname);
            // The seance is uploaded with two pictures, but only one file is written to this
            // machine's storage.
            var id_seance = (ulong)JObject.Parse(Client.add_seance(id, "первичный осмотр", new List<Image> { new Bitmap(4, 4), new Bitmap(4, 4) }).Content)["id_seance"];
            // Only pic1 is on this machine, so pic0 is skipped.
            Directory.CreateDirectory($"{Resources.local_storage}/{id_seance}");
            new Bitmap(4, 4).Save($"{Resources.local_storage}/{id_seance}/pic1.png", ImageFormat.Png);

            var list = new ListPatients();
            list.Show();
            var patients = get<DataGridView>(list, "dgv_patients");
            DataGridViewRow row() => patients.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["surname"].Value == surname);
            // Making a cell of the patient's row current loads that patient's seances and
            // pictures.
            patients.CurrentCell = row().Cells["surname"];

            var seances = get<DataGridView>(list, "dgv_seances");
            Assert.Equal(new[] { "первичный осмотр" }, seances.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["desc"].Value));
            // Each picture control is named after its file, and only files found under
            // local_storage are shown.
            Assert.Equal(new[] { "pic1.png" }, get<FlowLayoutPanel>(list, "flp_pics").Controls.Cast<Control>().Select(c => c.Name));

            string loaded_phone = null;
            // The edit dialog is modal, so the phone is read and the address saved inside the
            // posted action.
            with_dialogs(() => click(list, "button_edit_patient_Click"), dialog => dialog.BeginInvoke((Action)(() =>
            {
                loaded_phone = get<TextBox>(dialog, "phone").Text;
                get<TextBox>(dialog, "address").Text = "Лесная, 7";
                click(dialog, "button_save_Click");
            })));

            // The dialog opens loaded with the patient's stored phone, and after the save the grid
            // row shows the new address.
            Assert.Equal("555-01-02", loaded_phone);
            Assert.Equal("Лесная, 7", row().Cells["address"].Value);
            list.Close();
        }
    }
}
