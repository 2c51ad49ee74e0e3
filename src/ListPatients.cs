/*
 * Shows the patients the server returns, the chosen patient's seances and the chosen seance's
 * pictures as a three-level cascade. Loading the patients grid drives the seances grid through its
 * current-cell handler, and that handler drives the pictures panel in turn. Each level is cleared
 * and refetched whenever the level above it changes row. Pictures come from local files under
 * Resources.local_storage, named by the server. A server or parse failure is written to the
 * console and keeps whatever rows were added before it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using vision_csharp_prj.Properties;

namespace vision_csharp_prj
{
    public partial class ListPatients : Form
    {
        public ListPatients()
        {
            InitializeComponent();
            Icon = new Icon(Resources.favicon, new Size(256, 256));
            Text = Resources.appName + " - Данные пациентов";
        }

        private void ListPatients_Load(object sender, EventArgs e)
        {
            load_patients();
        }

        private void load_patients()
        {
            // Clearing first keeps a reload from duplicating rows.
            dgv_patients.Rows.Clear();
            try
            {
                var response_json = JObject.Parse(Client.get_patients_by_org().Content);
                foreach (var patient in response_json["patients"])
                {
                    // Cell order follows the grid's column order: the hidden id first, then the
                    // six visible fields.
                    dgv_patients.Rows.Add(Convert.ToUInt64(patient["pk"]), patient["surname"].ToString(), patient["name"].ToString(),
                        patient["lastname"].ToString(), patient["bday"].ToString(), patient["address"].ToString(), patient["phone"].ToString());
                }
                // The current row changed while it had no values yet, so its seances load now.
                dgv_patients_CurrentCellChanged(dgv_patients, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Log: Error: get patients from server");
                Console.WriteLine($"Log: More text: {ex}");
            }
        }

        /// <summary>
        /// The id in the grid's current row; null while there is none, or while a row is being
        /// added and has no values yet.
        /// </summary>
        private static ulong? get_current_id(DataGridView grid, string column)
        {
            var value = grid.CurrentRow?.Cells[column].Value;
            // The id comes back from its boxed cell value; a cell holding something that is not a
            // number would throw here.
            return value == null ? (ulong?)null : Convert.ToUInt64(value);
        }

        private void dgv_patients_CurrentCellChanged(object sender, EventArgs e)
        {
            // Cleared before the id check, so having no current patient leaves an empty seances
            // grid.
            dgv_seances.Rows.Clear();
            var id_patient = get_current_id(dgv_patients, "id_patient");
            if (id_patient == null)
                return;

            try
            {
                var response_json = JObject.Parse(Client.get_seances_by_patient(id_patient.Value).Content);
                foreach (var seance in response_json["seances"])
                {
                    dgv_seances.Rows.Add(Convert.ToUInt64(seance["pk"]), seance["date"].ToString(), seance["desc"].ToString());
                }
                // As with patients, the first seance became current while it had no values, so its
                // pictures load here.
                dgv_seances_CurrentCellChanged(dgv_seances, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Log: Error: get seances from server");
                Console.WriteLine($"Log: More text: {ex}");
            }
        }

        private void dgv_seances_CurrentCellChanged(object sender, EventArgs e)
        {
            // ToList copies the pictures first, because removing from the Controls collection
            // while enumerating it would break the loop; each removed box is then disposed.
            foreach (var pic_ctrl in flp_pics.Controls.OfType<PictureBox>().ToList())
            {
                flp_pics.Controls.Remove(pic_ctrl);
                pic_ctrl.Dispose();
            }
            var id_seance = get_current_id(dgv_seances, "id_seance");
            if (id_seance == null)
                return;

            try
            {
                var response_json = JObject.Parse(Client.get_pics_name_by_seance(id_seance.Value).Content);
                foreach (var pic_name in response_json["pics"])
                {
                    // NewSeance saves a seance's pictures here; one that is not on this machine is
                    // skipped.
                    var path = Resources.local_storage + "/" + id_seance.ToString() + "/" + pic_name.ToString();
                    // A picture the server lists but this machine lacks is simply left out of the
                    // panel.
                    if (!File.Exists(path))
                        continue;

                    PictureBox pi_box = new PictureBox();
                    pi_box.Name = pic_name.ToString();
                    pi_box.BackgroundImageLayout = ImageLayout.Zoom;
                    // Square boxes 10 pixels smaller than the panel height: a 300-pixel-high panel
                    // gives 290 by 290 boxes, laid out in one row.
                    pi_box.Size = new Size(flp_pics.Height - 10, flp_pics.Height - 10);
                    // Read through memory, so the file is not held open.
                    pi_box.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
                    flp_pics.Controls.Add(pi_box);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Log: Error: get pictures of the seance");
                Console.WriteLine($"Log: More text: {ex}");
            }
        }

        private void button_edit_patient_Click(object sender, EventArgs e)
        {
            var id_patient = get_current_id(dgv_patients, "id_patient");
            if (id_patient == null)
                return;

            // ShowDialog returns only after the edit dialog closes, so the reload below picks up
            // saved changes.
            new AddEditPatient(id_patient.Value) { Owner = this }.ShowDialog();
            // Runs even when nothing was saved, and rebuilds all three levels from the server's
            // list.
            load_patients();
        }
    }
}
