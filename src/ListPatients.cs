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
            dgv_patients.Rows.Clear();
            try
            {
                var response_json = JObject.Parse(Client.get_patients_by_org().Content);
                foreach (var patient in response_json["patients"])
                {
                    dgv_patients.Rows.Add(Convert.ToUInt64(patient["pk"]), patient["surname"].ToString(), patient["name"].ToString(),
                        patient["lastname"].ToString(), patient["bday"].ToString(), patient["address"].ToString(), patient["phone"].ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Log: Error: get patients from server");
                Console.WriteLine($"Log: More text: {ex}");
            }
        }

        private void dgv_patients_SelectionChanged(object sender, EventArgs e)
        {
            dgv_seances.Rows.Clear();
            if (dgv_patients.CurrentRow == null)
                return;

            try
            {
                var response_json = JObject.Parse(Client.get_seances_by_patient(Convert.ToUInt64(dgv_patients.CurrentRow.Cells["id_patient"].Value)).Content);
                foreach (var seance in response_json["seances"])
                {
                    dgv_seances.Rows.Add(Convert.ToUInt64(seance["pk"]), seance["date"].ToString(), seance["desc"].ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Log: Error: get seances from server");
                Console.WriteLine($"Log: More text: {ex}");
            }
        }

        private void dgv_seances_SelectionChanged(object sender, EventArgs e)
        {
            foreach (var pic_ctrl in flp_pics.Controls.OfType<PictureBox>().ToList())
            {
                flp_pics.Controls.Remove(pic_ctrl);
                pic_ctrl.Dispose();
            }
            if (dgv_seances.CurrentRow == null)
                return;

            try
            {
                var id_seance = Convert.ToUInt64(dgv_seances.CurrentRow.Cells["id_seance"].Value);
                var response_json = JObject.Parse(Client.get_pics_name_by_seance(id_seance).Content);
                foreach (var pic_name in response_json["pics"])
                {
                    // NewSeance saves a seance's pictures here; one that is not on this machine is
                    // skipped.
                    var path = Resources.local_storage + "/" + id_seance.ToString() + "/" + pic_name.ToString();
                    if (!File.Exists(path))
                        continue;

                    PictureBox pi_box = new PictureBox();
                    pi_box.Name = pic_name.ToString();
                    pi_box.BackgroundImageLayout = ImageLayout.Zoom;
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
            if (dgv_patients.CurrentRow == null)
                return;

            new AddEditPatient(Convert.ToUInt64(dgv_patients.CurrentRow.Cells["id_patient"].Value)) { Owner = this }.ShowDialog();
            load_patients();
        }
    }
}
