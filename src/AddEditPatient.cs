/*
 * Adds a new patient or edits an existing one through Client, and the constructor used decides
 * which. In edit mode the load event fetches the patient by id and fills the fields, while in add
 * mode they start empty. Saving needs a surname and a name, then sends all six fields to the add
 * or edit call. On a true result it closes, and an add first appends the server's patient line to
 * the caller's list.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using vision_csharp_prj.Properties;

namespace vision_csharp_prj
{
    public partial class AddEditPatient : Form
    {
        /// <summary>
        /// The same list object the caller passed, so an item added here is seen by the caller
        /// after the dialog closes; it stays null in edit mode.
        /// </summary>
        private List<string> args;

        private ulong id_patient;

        /// <summary>
        /// Set only by the edit constructor. It chooses whether the load step runs, which server
        /// call saving makes, and whether args is written.
        /// </summary>
        private bool is_edit;

        /// <summary>
        /// Add mode. On success args gets the new patient's line as the server wrote it, which is
        /// the text of the patient's item in the New seance combo.
        /// </summary>
        public AddEditPatient(ref List<string> args)
        {
            InitializeComponent();
            init_form("Новый пациент");
            this.args = args;
        }

        /// <summary>
        /// Edit mode for the patient with this id: the fields are filled from the server on load.
        /// </summary>
        public AddEditPatient(ulong id_patient)
        {
            InitializeComponent();
            init_form("Редактирование пациента");
            this.id_patient = id_patient;
            this.is_edit = true;
        }

        private void init_form(string title)
        {
            Icon = new System.Drawing.Icon(Resources.favicon, new System.Drawing.Size(256, 256));
            Text = Resources.appName + " - " + title;
        }

        private void AddEditPatient_Load(object sender, EventArgs e)
        {
            if (is_edit)
            {
                load_patient_data();
            }
        }

        private void load_patient_data()
        {
            var response_json = JObject.Parse(Client.get_patient_data_by_id(id_patient).Content);
            // A missing or false result leaves every field as designed and only shows an error.
            if (!Convert.ToBoolean(response_json["result"]))
            {
                MessageBox.Show("Не удалось получить данные пациента", "Ошибка");
                return;
            }
            surname.Text = response_json["surname"].ToString();
            name.Text = response_json["name"].ToString();
            lastname.Text = response_json["lastname"].ToString();
            // The server's date must be exactly yyyy-MM-dd, such as 1980-03-07; any other form
            // throws here, and this method does not catch it.
            bday.Value = DateTime.ParseExact(response_json["bday"].ToString(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
            address.Text = response_json["address"].ToString();
            phone.Text = response_json["phone"].ToString();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // Nothing is sent without a surname and a name.
            if (string.IsNullOrEmpty(surname.Text) || string.IsNullOrEmpty(name.Text))
            {
                MessageBox.Show("Введите фамилию и имя пациента.", "Предупреждение");
                return;
            }

            var response = is_edit
                ? Client.edit_patient(id_patient, surname.Text, name.Text, lastname.Text, bday.Value, address.Text, phone.Text)
                : Client.add_patient(surname.Text, name.Text, lastname.Text, bday.Value, address.Text, phone.Text);

            var response_json = JObject.Parse(response.Content);
            // On failure the dialog stays open with the entered values, so the user can try again.
            if (!Convert.ToBoolean(response_json["result"]))
            {
                MessageBox.Show("Данные пациента не были сохранены", "Ошибка");
                return;
            }

            if (!is_edit)
            {
                // Only add mode writes to args, since edit mode never set it.
                args.Add(response_json["info_patient"].ToString());
            }
            Close();
        }
    }
}
