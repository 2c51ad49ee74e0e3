/*
 * Runs the window where a thermal-camera session is recorded for a patient. The patient list and
 * the device temperature range come from the server, and the camera is opened on a background
 * thread. Once both its open and flash-read codes are zero, a 170 ms timer pulls a frame, adds the
 * correction, colours each sensor cell from the palette strip, and refreshes the min, max, centre
 * and user points. Paint handlers draw labels, markers and messages over that frame, and snapshots
 * of the painted control collect as thumbnails. Saving uploads the thumbnails for the selected
 * patient, stores them locally under the returned session id, and clears the form; closing closes
 * the camera and persists settings, points and range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using AstrohnWrapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

using vision_csharp_prj.Properties;

namespace vision_csharp_prj
{
    public partial class NewSeance : Form
    {
        /// <summary>
        /// Device wrapper created on the init thread; the timer, calibration and closing use it
        /// afterwards on the UI thread.
        /// </summary>
        private TE_Wrap _te;

        /// <summary>
        /// Scan result; the handle of its first entry is the one opened.
        /// </summary>
        private TE_Wrap.SCANINFO[] _scaninfo;

        /// <summary>
        /// Non-zero once a scan found a device; draw_table_temp_points uses it to choose palette
        /// colours over the default red.
        /// </summary>
        private int devCount;

        /// <summary>
        /// Return code of OpenTE_B; -1 until an attempt, 0 means open. is_t_enabled reads this and
        /// the flash-read code.
        /// </summary>
        private int _te_b_open = -1;

        private int _te_b_read_flash_data = -1;

        /// <summary>
        /// Sensor width and height in cells, set only when the open succeeds; they size
        /// _temp_bitmap and _temp_map.
        /// </summary>
        private int _t_width;

        private int _t_height;

        /// <summary>
        /// Offset added to every reading before colouring and statistics.
        /// </summary>
        private float _t_correct;

        /// <summary>
        /// Lower and upper temperatures spread across the palette strip by get_color_by_temp.
        /// </summary>
        private float _t_min;

        private float _t_max;

        /// <summary>
        /// One pixel per sensor cell, reused for every frame.
        /// </summary>
        private Bitmap _temp_bitmap;

        /// <summary>
        /// Corrected readings in row-major order, index y * _t_width + x.
        /// </summary>
        private float[] _temp_map;

        /// <summary>
        /// One colour per pixel row of the palette strip, index 0 at the bottom of the strip.
        /// </summary>
        private Color[] _range_colors;

        /// <summary>
        /// Point in cadr client coordinates where the context menu was opened.
        /// </summary>
        private Point locationOpeningContextMenuCadr;

        private List<Palette> palettes;

        /// <summary>
        /// Selects which splash image set_cadr_splash shows.
        /// </summary>
        private enum _mode_cadr { welcome, init_device };

        /// <summary>
        /// Kept parallel to comboBox_listPatients.Items, so a combo index is also an index here.
        /// </summary>
        private List<PatientIdName> list_patients = new List<PatientIdName>();

        private Color _color_default_tpoint;

        private Font _font_tpoint;

        private SolidBrush _brush_tpoint;

        private Pen _pen_draw_cross;

        /// <summary>
        /// Max and min marker positions in cadr coordinates; both start at the control centre.
        /// </summary>
        private Point _pos_max_temp_point;

        private Color _color_max_temp_tpoint;

        private Point _pos_min_temp_point;

        private Color _color_min_temp_tpoint;

        /// <summary>
        /// Alpha, out of 255, of the white box behind messages and labels.
        /// </summary>
        private int _c_bgd_transparent = 150;

        /// <summary>
        /// Values shown by draw_labels_temp, refreshed on mouse move and on each frame.
        /// </summary>
        private float _temp_cadr_cursor;

        private float _temp_cadr_min;

        private float _temp_cadr_max;

        private float _temp_cadr_center;

        /// <summary>
        /// Font size in points, also used as the line step for the label layout.
        /// </summary>
        private int _font_size = 12;

        private int _c_labels_temp_y_offset = 10;

        private int _c_label_x_offset = 10;

        private int _c_msg_y_padding = 30;

        /// <summary>
        /// Width and height of the user-point ring, and diameter of the max and min rings.
        /// </summary>
        private int _radius_temp_point = 5;

        private int _radius_max_min_temp_point = 45;

        /// <summary>
        /// Total length of each arm of the centre cross.
        /// </summary>
        private int _offset_cross_cadr = 100;

        private string _msg_cadr;

        /// <summary>
        /// Set by showMessageCadr and cleared by timer_draw_msg_cadr_Tick; cadr_Paint draws the
        /// message while true.
        /// </summary>
        private bool _is_draw_msg_cadr;

        private SolidBrush _brush_c_text_msg;

        private SolidBrush _brush_c_bgd_msg;

        private Point _pos_c_msg;

        private Point _pos_c_labels_temp;

        private Color _color_c_text_msg;

        private Color _color_c_bgd_msg;

        private Rectangle _rect_c_bgd_msg;

        private Rectangle _rect_c_labels_temp;

        private Size _size_c_bgd_msg;

        private Size _size_c_bgd_labels_temp;

        /// <summary>
        /// Extra vertical gap added between label lines.
        /// </summary>
        private int _margin_labels_temp = 6;

        private Thread _thread_init_device;

        /// <summary>
        /// Last patient selection; start_device uses it to tell the server which patient the device
        /// runs for.
        /// </summary>
        private int _last_select_index_patients = -1;

        /// <summary>
        /// Order matters: init_gui_before_load_setting fills select_palette before load_settings
        /// assigns its SelectedIndex, which would be out of range on an empty list.
        /// </summary>
        public NewSeance()
        {
            InitializeComponent();

            init_gui_before_load_setting();

            load_settings();
        }

        /// <summary>
        /// Builds the palettes, shows the welcome splash, and creates the fonts, brushes and pens
        /// the paint handlers reuse for the form's lifetime. The message and label rectangles are
        /// derived from the constant fields, so those must already hold their values.
        /// </summary>
        private void init_gui_before_load_setting()
        {
            Icon = new Icon(Resources.favicon, new Size(256, 256));
            Text = Resources.appName + " - Новый сеанс";

            generate_palettes();

            set_cadr_splash(_mode_cadr.welcome);
            cadr.ContextMenuStrip = contextMenuForCadr;

            _color_default_tpoint = Color.Red;
            _font_tpoint = new Font("Arial", _font_size);
            _brush_tpoint = new SolidBrush(_color_default_tpoint);

            _pen_draw_cross = new Pen(Color.Black, 1);

            _color_max_temp_tpoint = Color.White;
            _color_min_temp_tpoint = Color.Red;

            _color_c_text_msg = Color.Black;
            _brush_c_text_msg = new SolidBrush(_color_c_text_msg);

            _color_c_bgd_msg = Color.FromArgb(_c_bgd_transparent, Color.White);
            _brush_c_bgd_msg = new SolidBrush(_color_c_bgd_msg);

            // The message box is 200 px wide and one line plus 8 px tall, 20 px at size 12.
            _size_c_bgd_msg = new Size(200, _font_size + 8);
            update_position_cadr_msg();

            _pos_c_labels_temp = new Point(_c_label_x_offset, _c_labels_temp_y_offset);
            // Three label lines need (12 + 7) * 3 = 57 px; get_size_bgd_labels_temp adds room for
            // a fourth when the cross is on.
            _size_c_bgd_labels_temp = new Size(140, (_font_size + 7) * 3);
            _rect_c_labels_temp = new Rectangle(_pos_c_labels_temp, _size_c_bgd_labels_temp);

            _pos_max_temp_point = new Point(cadr.Width / 2, cadr.Height / 2);
            _pos_min_temp_point = _pos_max_temp_point;
        }

        /// <summary>
        /// Restores the options and the stored temperature range; NewSeance_Load may replace the
        /// range from the server. The stored palette index must be -1 or below the palette count,
        /// and assigning it raises select_palette_SelectedIndexChanged, which repaints the strip.
        /// </summary>
        private void load_settings()
        {
            select_palette.SelectedIndex = Settings.Default.palette_index;
            crossCheckBox.Checked = Settings.Default.is_visible_cross;
            visibleMaxTempPoint.Checked = Settings.Default.is_visible_max_temp_point;

            _t_correct = Settings.Default.t_device_correct;
            _t_min = Settings.Default.t_device_min;
            _t_max = Settings.Default.t_device_max;

            load_temp_points();
        }

        /// <summary>
        /// A missing, malformed or null JSON string yields an empty list, so the table starts empty
        /// rather than failing the constructor. Each stored point becomes a row of number, cadr X,
        /// cadr Y and last temperature.
        /// </summary>
        private void load_temp_points()
        {
            List<TemperaturePoint> list_temp_points;
            try
            {
                list_temp_points = JsonConvert.DeserializeObject<List<TemperaturePoint>>(Settings.Default.temp_points);
            }
            catch
            {
                list_temp_points = null;
            }
            if (list_temp_points == null)
            {
                list_temp_points = new List<TemperaturePoint>();
            }
            foreach(var pt in list_temp_points)
            {
                tablePoints.Rows.Add(pt.number, pt.point.X, pt.point.Y, pt.temperature);
            }

            // The restored points are drawn only once cadr_Paint sees a running device.
            cadr.Invalidate();
        }

        /// <summary>
        /// Clients without device control lose the device panel and its 114 px row; then the range
        /// and the patient list are loaded from the server.
        /// </summary>
        private void NewSeance_Load(object sender, EventArgs e)
        {
            if (!Client.is_control_device)
            {
                gp_device_manager.Visible = false;
                tlp_right_side.RowStyles[1].Height = 0;
            }

            get_temperature_values_for_device();
            update_list_patients();
        }

        /// <summary>
        /// An answer without a true result keeps the values from load_settings, and a parse failure
        /// part way leaves the earlier fields already replaced. Writing the numeric controls raises
        /// their ValueChanged handlers, which read the values back into the same fields. Each value
        /// must lie within the control's Minimum and Maximum, which the designer leaves at the
        /// NumericUpDown default of 0 to 100, or the assignment throws.
        /// </summary>
        private void get_temperature_values_for_device()
        {
            var response = Client.get_temperature_values_for_device();

            var response_json = parse_response(response);
            if (!Convert.ToBoolean(response_json["result"]))
            {
                showMessageConsole("Device settings: Default (Local)");
                return;
            }

            try
            {
                _t_correct = float.Parse(response_json["t_correct"].ToString());
                _t_min = float.Parse(response_json["t_lower_limit"].ToString());
                _t_max = float.Parse(response_json["t_upper_limit"].ToString());
            }
            catch (Exception ex)
            {
                showMessageConsole("Error: unparsing settings device from server");
                showMessageConsole($"More text: {ex}");
            }

            controlCorrectTemp.Value = Convert.ToDecimal(_t_correct);
            controlMinTemp.Value = Convert.ToDecimal(_t_min);
            controlMaxTemp.Value = Convert.ToDecimal(_t_max);

            showMessageConsole($"Apple device settings: {_t_min}, {_t_max}, {_t_correct}");
        }

        /// <summary>
        /// Rebuilds the combo and list_patients in step, which try_add_seance and
        /// send_signal_start_teplovisor rely on when they index one by the other. A failed request
        /// or parse leaves both holding only the patients added before the error.
        /// </summary>
        private void update_list_patients()
        {
            comboBox_listPatients.Items.Clear();
            list_patients.Clear();

            try
            {
                var response = Client.get_patients_id_name_by_org();
                var response_json = JObject.Parse(response.Content);
                var patients = JArray.Parse(response_json["patients"].ToString());
                foreach (var patient in patients)
                {
                    var patient_id_name = new PatientIdName(Convert.ToUInt64(patient["pk"].ToString()), patient["info_patient"].ToString());

                    list_patients.Add(patient_id_name);

                    comboBox_listPatients.Items.Add(patient["info_patient"].ToString());
                }
            } catch (Exception ex)
            {
                showMessageConsole("Error: get list patients from server");
                showMessageConsole($"More text: {ex}");
            }
        }

        /// <summary>
        /// The dialog fills args; a non-empty list is taken to mean a patient was added, with its
        /// display line first, so the list is reloaded and that line selected.
        /// </summary>
        private void button_new_patient_Click(object sender, EventArgs e)
        {
            List<string> args = new List<string>();

            var addEditPatient = new AddEditPatient(ref args);
            addEditPatient.Owner = this;
            
            addEditPatient.ShowDialog();
            
            if (args.Count > 0)
            {
                update_list_patients();
                select_adding_patient(args[0]);
            }
        }
        /// <summary>
        /// IndexOf matches the exact text; a line not among the reloaded items gives -1, which
        /// clears the selection.
        /// </summary>
        private void select_adding_patient(string fio_bday_line)
        {
            int index = comboBox_listPatients.Items.IndexOf(fio_bday_line);
            comboBox_listPatients.SelectedIndex = index;
        }
        /// <summary>
        /// The form is complete only with at least one snapshot and a selected patient.
        /// </summary>
        private bool check_form()
        {
            if ((get_count_pics() == 0) || (comboBox_listPatients.SelectedIndex == -1))
                return false;

            return true;
        }
        private int get_count_pics()
        {
            int result = 0;

            foreach (var picture_box in flp_pics.Controls.OfType<PictureBox>())
            {
                result++;
            }

            return result;
        }
        /// <summary>
        /// Eleven palettes, each a list of colours with matching blend positions from 0 to 1;
        /// ColorBlend needs both lists of the same length. The first colour lands at the top of the
        /// legend strip and so at the hot end, the last at the cold end. Names are added to
        /// select_palette in the same order, so a combo index is a palettes index.
        /// </summary>
        private void generate_palettes()
        {
            palettes = new List<Palette>();

            palettes.Add(new Palette("Палитра 1", new List<Color>()
                {
                    Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Violet, Color.Indigo
                },
                new List<float>() {0, 0.16666667f, 0.33333334f, 0.5f, 0.6666667f, 0.8333333f, 1})
            );
            palettes.Add(new Palette("Палитра 2", new List<Color>()
                {
                    Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Violet, Color.Indigo
                },
                new List<float>() {0, 0.083333336f, 0.16666667f, 0.25f, 0.33333334f, 0.41666666f, 1})
            );
            palettes.Add(new Palette("Палитра 3", new List<Color>()
                {
                    Color.Red, Color.Yellow, Color.Green, Color.Blue
                },
                new List<float>() {0, 0.27777776f, 0.5555555f, 1})
            );
            palettes.Add(new Palette("Палитра 4", new List<Color>()
                {
                    Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Indigo
                },
                new List<float>() {0, 0.14583333f, 0.41666666f, 0.625f, 1})
            );
            palettes.Add(new Palette("Палитра 5", new List<Color>()
                {
                    Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Violet, Color.Indigo
                },
                new List<float>() {0, 0.125f, 0.25f, 0.375f, 0.5f, 0.625f, 1})
            );
            palettes.Add(new Palette("Палитра 6", new List<Color>()
                {
                    Color.Red, Color.Yellow, Color.Green, Color.Indigo
                },
                new List<float>() {0, 0.33333334f, 0.6666667f, 1})
            );
            palettes.Add(new Palette("Палитра 7", new List<Color>()
                {
                    Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Indigo
                },
                new List<float>() {0, 0.20833333f, 0.41666666f, 0.625f, 1})
            );
            palettes.Add(new Palette("Палитра 8", new List<Color>()
                {
                    Color.Red, Color.Yellow, Color.Green, Color.Blue, Color.Black
                },
                new List<float>() {0, 0.20833333f, 0.41666666f, 0.625f, 1})
            );
            palettes.Add(new Palette("Палитра 9", new List<Color>()
                {
                    Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Violet, Color.Black
                },
                new List<float>() {0, 0.125f, 0.25f, 0.375f, 0.5f, 0.625f, 1})
            );
            palettes.Add(new Palette("Палитра 10", new List<Color>()
                {
                    Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Violet, Color.Black
                },
                new List<float>() {0, 0.16666667f, 0.33333334f, 0.5f, 0.6666667f, 0.8333333f, 1})
            );
            palettes.Add(new Palette("Палитра 11", new List<Color>()
                {
                    Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Violet, Color.Black
                },
                new List<float>() {0, 0.083333336f, 0.16666667f, 0.25f, 0.33333334f, 0.41666666f, 1})
            );

            // DropDownList allows only picking, so SelectedIndex is always -1 or a valid palette.
            select_palette.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (var palette in palettes)
            {
                select_palette.Items.Add(palette.name);
            }
        }

        /// <summary>
        /// Checks run cheapest first: form completeness, then internet reachability, then the
        /// upload.
        /// </summary>
        private void button_new_seance_Click(object sender, EventArgs e)
        {
            if (!check_form())
            {
                MessageBox.Show("Необходимо заполнить все поля формы.\nУбедитесь в том, что был выбран пациент, а также были сделаны фотографии.", "Ошибка");
                return;
            }

            if (!Client.check_internet_connection())
            {
                MessageBox.Show("Нет соединения с интернетом", "Предупреждение");
                return;
            }

            if (try_add_seance())
            {
                MessageBox.Show("Данные пациента были успешно добавлены.", "Инфо");
                return;
            }

            MessageBox.Show("Данные по сеансу не были добавлены", "Ошибка");
        }

        /// <summary>
        /// Returns the thumbnails' own bitmaps in panel order; clear_form disposes them after a
        /// successful upload.
        /// </summary>
        private List<Image> get_list_pics()
        {
            var pics_to_upload = new List<Image>();
            foreach (var picture_box in flp_pics.Controls.OfType<PictureBox>())
            {
                pics_to_upload.Add(picture_box.BackgroundImage);
            }

            return pics_to_upload;
        }

        /// <summary>
        /// Sends the selected patient's id, the description and every snapshot, with the wait
        /// cursor only around the request. On a true result the photos are written locally before
        /// clear_form, because clearing disposes the bitmaps being saved.
        /// </summary>
        private bool try_add_seance()
        {
            var index_patient = comboBox_listPatients.SelectedIndex;
            if (index_patient == -1)
                return false;

            Cursor.Current = Cursors.WaitCursor;
            var response = Client.add_seance(
                list_patients.ElementAt(index_patient).id,
                description.Text,
                get_list_pics()
            );

            Cursor.Current = Cursors.Default;

            var response_json = parse_response(response);

            if (Convert.ToBoolean(response_json["result"]))
            {
                ulong id_seance = Convert.ToUInt64(response_json["id_seance"]);

                save_pics_local(id_seance);

                clear_form();

                return true;
            }

            return false;
        }

        private void clear_form()
        {
            description.Clear();
            remove_all_pics();
        }
        private void remove_all_pics()
        {
            // A copy is enumerated, since removing a control changes flp_pics.Controls.
            foreach (PictureBox pic_ctrl in flp_pics.Controls.OfType<PictureBox>().ToList())
            {
                flp_pics.Controls.Remove(pic_ctrl);
                pic_ctrl.BackgroundImage.Dispose();
                pic_ctrl.Dispose();
            }
        }

        /// <summary>
        /// Writes pic0.png, pic1.png and so on, in thumbnail order, into a folder named by the
        /// session id under Resources.local_storage; an existing folder is reused.
        /// </summary>
        private void save_pics_local(ulong id_seance)
        {
            var storage_path = Resources.local_storage + "/" + id_seance.ToString();

            if (!Directory.Exists(storage_path))
            {
                Directory.CreateDirectory(storage_path);
            }

            int n = 0;
            foreach (var picture_box in flp_pics.Controls.OfType<PictureBox>())
            {
                picture_box.BackgroundImage.Save(storage_path + "/" + $"pic{n}.png", ImageFormat.Png);
                n++;
            }
        }

        /// <summary>
        /// Persists options, range and points. The range is also sent to the server before
        /// Settings.Default.Save, and a failed send is only logged.
        /// </summary>
        private void save_settings()
        {
            Settings.Default.palette_index = select_palette.SelectedIndex;
            Settings.Default.is_visible_cross = crossCheckBox.Checked;
            Settings.Default.is_visible_max_temp_point = visibleMaxTempPoint.Checked;

            Settings.Default.t_device_correct = _t_correct;
            Settings.Default.t_device_min = _t_min;
            Settings.Default.t_device_max = _t_max;
            send_temperature_values_for_device_to_server();

            save_temp_points();

            Settings.Default.Save();
        }
        private void send_temperature_values_for_device_to_server()
        {
            var response = Client.edit_temperature_values_for_device(_t_correct, _t_min, _t_max);

            var response_json = parse_response(response);
            if (!Convert.ToBoolean(response_json["result"]))
            {
                showMessageConsole("Send device settings: Error");
                return;
            }

            showMessageConsole($"Save device settings on server: {_t_min}, {_t_max}, {_t_correct}");
        }
        
        /// <summary>
        /// Each row becomes a TemperaturePoint holding cadr coordinates and the last shown
        /// temperature; load_temp_points reads this JSON on the next start.
        /// </summary>
        private void save_temp_points()
        {
            var list_temp_points = new List<TemperaturePoint>();

            foreach(DataGridViewRow row in tablePoints.Rows)
            {
                TemperaturePoint temp_point = new TemperaturePoint();

                temp_point.number = Convert.ToInt32(row.Cells["NumberPoint"].Value);
                temp_point.point.X = Convert.ToInt32(row.Cells["X"].Value);
                temp_point.point.Y = Convert.ToInt32(row.Cells["Y"].Value);
                temp_point.temperature = Convert.ToDouble(row.Cells["T"].Value);
                
                list_temp_points.Add(temp_point);
            }

            Settings.Default.temp_points = JsonConvert.SerializeObject(list_temp_points);
        }

        /// <summary>
        /// An unreachable server, or a body that is not a JSON object, reads as an answer without
        /// "result", so the caller takes its failure path.
        /// </summary>
        private JObject parse_response(IRestResponse response)
        {
            try
            {
                return JObject.Parse(response.Content);
            }
            catch (Exception ex)
            {
                showMessageConsole($"Error: server answer: {ex.Message}");
                return new JObject();
            }
        }

        /// <summary>
        /// Parses the body directly rather than through parse_response, so a body that is not JSON
        /// throws out to initDevice_Click; a missing result converts to false.
        /// </summary>
        private bool check_access_teplovisor_by_server()
        {
            var response = Client.check_access_teplovisor(Organization.get_login(), Organization.get_password());
            var response_json = JObject.Parse(response.Content);

            return Convert.ToBoolean(response_json["result"]);
        }

        /// <summary>
        /// Relative luminance with Rec. 709 weights, scaled from 0..255 to 0..1. Yellow (255, 255,
        /// 0) gives 0.93 and gets black text; Color.Red gives 0.21 and Color.Green (0, 128, 0)
        /// gives 0.36, both white.
        /// </summary>
        private Color get_contrast_color(Color color)
        {
            double lum = (0.2126 * color.R + 0.7152 * color.G + 0.0722 * color.B) / 255;
            
            if (lum > 0.4)
            {
                return Color.Black;
            } 
            else
            {
                return Color.White;
            }
        }

        /// <summary>
        /// After the server grants access, the UI switches to its busy state and a background
        /// thread runs init_teplovisor_obj and then init_t_after, chained in one ThreadStart.
        /// init_t_after still runs when initialisation returns early, since a return ends only the
        /// first delegate. IsBackground lets the process exit without waiting for the thread.
        /// </summary>
        private void initDevice_Click(object sender, EventArgs e)
        {
            if (!check_access_teplovisor_by_server())
            {
                showMessageConsole("server: teplovisor denied");
                stop_device();
                return;
            }

            init_t_before();

            ThreadStart init_t_thread = new ThreadStart(init_teplovisor_obj);

            init_t_thread += () =>
            {
                init_t_after();
            };

            _thread_init_device = new Thread(init_t_thread);
            _thread_init_device.IsBackground = true;
            _thread_init_device.Start();
        }

        /// <summary>
        /// Runs on the worker thread: scans, opens the device, reads its flash data, and stores
        /// both return codes in the fields is_t_enabled tests. Any non-zero code ends here with a
        /// message box. Only the successful open sizes _temp_bitmap and _temp_map to the sensor.
        /// </summary>
        private void init_teplovisor_obj()
        {
            _te = new TE_Wrap();
            _scaninfo = _te.ScanTE(new IntPtr(0));

            showMessageCadr("Поиск устройства ...");
            // The loop stops at the first entry whose handle is not -1, so each run adds at most
            // one to devCount.
            foreach (TE_Wrap.SCANINFO inf in _scaninfo)
            {
                if (inf.hwnd_dev != -1)
                {
                    devCount += 1;
                    break;
                }
            }

            if (devCount != 0)
            {
                if (_te != null)
                {
                    showMessageCadr("Инициализация устройства ...");
                    // Opens with the handle of the first scan entry.
                    _te_b_open = _te.OpenTE_B(new IntPtr(0), 1, _scaninfo[0].hwnd_dev);
                    switch (_te_b_open)
                    {
                        // Open code 0: read the sensor size and allocate one bitmap pixel and one
                        // map cell per sensor cell.
                        case 0:
                            _t_width = _te.TE_B_GetWidth();
                            _t_height = _te.TE_B_GetHeight();
                            _temp_bitmap = new Bitmap(_t_width, _t_height);
                            _temp_map = new float[_t_width * _t_height];

                            showMessageConsole("Получаем _width и _height: " + _t_width.ToString() + " " + _t_height.ToString());
                            break;
                        case -1:
                            showMessageBox("Невозможно подсоединить устройство.");
                            return;
                        case 1:
                            showMessageBox("Устройство уже подсоединено.");
                            return;
                        default:
                            showMessageBox("Неизвестная ошибка открытия камеры.");
                            return;
                    }

                    showMessageCadr("Синхронизация ...");
                    // Flash read 0 is success; codes 1 to 4 each show their own message and other
                    // codes a generic one.
                    _te_b_read_flash_data = _te.TE_B_ReadFlashData();
                    switch (_te_b_read_flash_data)
                    {
                        case 0:
                            showMessageConsole("_te.TE_B_ReadFlashData() - ОК");
                            break;
                        case 1:
                            showMessageBox("Ошибка при считывании карты битых точек.");
                            return;
                        case 2:
                            showMessageBox("Ошибка при считывании усиления.");
                            return;
                        case 3:
                            showMessageBox("Ошибка при считывании смещения.");
                            return;
                        case 4:
                            showMessageBox("Ошибка при считывании мульти-смещения.");
                            return;
                        default:
                            showMessageBox("Камера не инициализируется.");
                            return;
                    }
                }
            }
            else
            {
                showMessageCadr("Устройство не найдено ...");
                return;
            }
        }

        /// <summary>
        /// Runs on the UI thread before the worker starts; the patient selection is locked so the
        /// index start_device uses cannot change during initialisation.
        /// </summary>
        private void init_t_before()
        {
            set_cadr_splash(_mode_cadr.init_device);
            gb_select_patient.Enabled = false;
            initDevice.Enabled = false;
        }

        /// <summary>
        /// Runs on the worker thread, so each control change goes through Invoke. On success the
        /// control panels unlock, start_device runs on the UI thread, and cadr switches to Zoom so
        /// the sensor bitmap is scaled to the control. Otherwise the welcome splash returns and the
        /// init button is re-enabled.
        /// </summary>
        private void init_t_after()
        {
            initDevice.Invoke((MethodInvoker)delegate { initDevice.Enabled = !is_t_enabled(); });
            if (is_t_enabled())
            {
                gb_select_patient.Invoke((MethodInvoker)delegate { gb_select_patient.Enabled = false; });
                gp_cadr_manager.Invoke((MethodInvoker)delegate { gp_cadr_manager.Enabled = true; });
                gp_device_manager.Invoke((MethodInvoker)delegate { gp_device_manager.Enabled = true; });
                this.Invoke((MethodInvoker)delegate { start_device(); });
                cadr.Invoke((MethodInvoker)delegate { cadr.SizeMode = PictureBoxSizeMode.Zoom; });
            } else
            {
                cadr.Invoke((MethodInvoker)delegate { set_cadr_splash(_mode_cadr.welcome); });
            }
        }

        /// <summary>
        /// The frame timer starts only after the server accepts the start signal; a refusal has
        /// already stopped the device in send_signal_start_teplovisor.
        /// </summary>
        private void start_device()
        {
            if (!send_signal_start_teplovisor())
            {
                showMessageBox("Не удалось зафиксировать включение тепловизора на сервере.");
                return;
            }

            timer_update_cadr.Start();
        }

        /// <summary>
        /// _last_select_index_patients must be a valid list_patients index; the init button is
        /// enabled only while a patient is selected.
        /// </summary>
        private bool send_signal_start_teplovisor()
        {
            var response = Client.signal_start_teplovisor(list_patients[_last_select_index_patients].id);

            var response_json = parse_response(response);
            if (!Convert.ToBoolean(response_json["result"]))
            {
                stop_device();
                return false;
            }

            return true;
        }

        /// <summary>
        /// A WinForms timer, so each frame is read and drawn on the UI thread, about six frames a
        /// second at 170 ms.
        /// </summary>
        private void timer_update_cadr_Tick(object sender, EventArgs e)
        {
            get_temp_img();
        }

        /// <summary>
        /// Codes 0 and 1 are accepted; higher ones skip the frame and keep the previous image. The
        /// map from TE_B_GetAllTemp replaces the array allocated at open, and the correction is
        /// added in place before colouring, so statistics, table and cursor all see corrected
        /// values.
        /// </summary>
        private void get_temp_img()
        {
            var ret = _te.TE_B_RecvImage();
            if (ret > 1)
            {
                showMessageConsole("Error: TE_B_RecvImage() " + ret.ToString());
                return;
            }
            _temp_map = _te.TE_B_GetAllTemp();

            for (int i = 0; i < (_t_width * _t_height); i++)
                _temp_map[i] += _t_correct;

            for (int y = 0; y < _t_height; y++)
            {
                for (int x = 0; x < _t_width; x++)
                {
                    float temp_in_point = _temp_map[y * _t_width + x];

                    _temp_bitmap.SetPixel(x, y, get_color_by_temp(temp_in_point));
                }
            }

            // The same bitmap object is reassigned every frame.
            cadr.Image = _temp_bitmap;

            update_temp_in_cadr();
            update_table_points();
        }

        /// <summary>
        /// Rows keep cadr client coordinates, so each is converted to a sensor cell before its
        /// reading is written to the T cell that draw_table_temp_points shows.
        /// </summary>
        private void update_table_points()
        {
            foreach (DataGridViewRow row in this.tablePoints.Rows)
            {
                int x_in_cadr = Convert.ToInt32(row.Cells["X"].Value);
                int y_in_cadr = Convert.ToInt32(row.Cells["Y"].Value);

                var p = convertCoordinateCadrToTeplo(x_in_cadr, y_in_cadr);

                row.Cells["T"].Value = get_temp_in_point_by_t(p);
            }
        }

        /// <summary>
        /// Row-major lookup; p must already lie inside the sensor grid, which
        /// convertCoordinateCadrToTeplo ensures by clamping.
        /// </summary>
        private float get_temp_in_point_by_t(Point p)
        {
            return _temp_map[p.Y * _t_width + p.X];
        }

        /// <summary>
        /// One pass seeded with cell 0 finds the minimum and maximum with their first indices,
        /// since strict comparisons keep the earliest cell on ties. The centre cell is (h / 2) * w
        /// + w / 2, so for a 4 by 3 frame it is 1 * 4 + 2 = 6. Marker positions move only while
        /// their checkboxes are ticked and otherwise keep their last place.
        /// </summary>
        private void update_temp_in_cadr()
        {
            float min_temp = _temp_map[0];
            float max_temp = min_temp;
            float center_temp = min_temp;

            int i_max = 0;
            int i_min = 0;

            for (int i = 1; i < (_t_width * _t_height); i++)
            {
                if (min_temp > _temp_map[i])
                {
                    min_temp = _temp_map[i];
                    i_min = i;
                }

                if (max_temp < _temp_map[i])
                {
                    max_temp = _temp_map[i];
                    i_max = i;
                }

                if (i == ((_t_height / 2) * _t_width + (_t_width / 2)))
                {
                    center_temp = _temp_map[i];
                }
            }

            _temp_cadr_min = min_temp;
            _temp_cadr_max = max_temp;
            _temp_cadr_center = center_temp;

            if (visibleMaxTempPoint.Checked)
            {
                update_pos_max_temp_point(i_max);
            }

            if (visibleMinTempPoint.Checked)
            {
                update_pos_min_temp_point(i_min);
            }
        }

        /// <summary>
        /// Splits a row-major index: with width 4, index 7 gives y = 1 and x = 3.
        /// </summary>
        private void update_pos_max_temp_point(int i)
        {
            int y = i / _t_width;
            int x = i - (y * _t_width);

            _pos_max_temp_point = convertCoordinateTeploToCadr(x, y);
        }

        private void update_pos_min_temp_point(int i)
        {
            int y = i / _t_width;
            int x = i - (y * _t_width);

            _pos_min_temp_point = convertCoordinateTeploToCadr(x, y);
        }

        /// <summary>
        /// Scales a sensor cell to the control's full size: with width 4 and cadr.Width 532, x = 3
        /// maps to 3 / 4 * 532 = 399.
        /// </summary>
        private Point convertCoordinateTeploToCadr(int x, int y)
        {
            return new Point
            {
                X = (int)((float)x / _t_width * cadr.Width),
                Y = (int)((float)y / _t_height * cadr.Height)
            };
        }

        private Point convertCoordinateCadrToTeplo(int x, int y)
        {
            // Inverse of convertCoordinateTeploToCadr, truncated toward zero, so cadr x 266 maps
            // back to column 192. Inputs beyond the control's edges, from a captured mouse or a
            // point kept from a larger window, take the nearest cell on the frame's edge.
            return new Point
            {
                X = Math.Min(Math.Max((int)((float)x / cadr.Width * _t_width), 0), _t_width - 1),
                Y = Math.Min(Math.Max((int)((float)y / cadr.Height * _t_height), 0), _t_height - 1)
            };
        }

        /// <summary>
        /// Stops the frames and shows the welcome splash; the device itself is closed only in
        /// NewSeance_FormClosing.
        /// </summary>
        private void stop_device()
        {
            timer_update_cadr.Stop();
            set_cadr_splash(_mode_cadr.welcome);
        }

        private void set_cadr_splash(_mode_cadr _mc)
        {
            switch (_mc)
            {
                case _mode_cadr.welcome:
                    cadr.SizeMode = PictureBoxSizeMode.CenterImage;
                    cadr.Image = Resources.splash;
                    break;
                case _mode_cadr.init_device:
                    cadr.SizeMode = PictureBoxSizeMode.CenterImage;
                    cadr.Image = Resources.splash_init_device;
                    break;
            }
        }

        private void showMessageBox(string sometext)
        {
            MessageBox.Show(sometext, "Предупреждение");
        }

        private void showMessageConsole(string sometext)
        {
            Console.WriteLine($"Log: {sometext}");
        }

        private void showMessageCadr(string sometext)
        {
            _msg_cadr = sometext;
            _is_draw_msg_cadr = true;

            // Called from the init thread, so the redraw and the WinForms timer are started on the
            // UI thread through Invoke. The message then stays for the 8.5-second timer interval.
            this.Invoke((MethodInvoker)delegate { 
                cadr.Invalidate();
                timer_draw_msg_cadr.Start(); 
            });
        }

        /// <summary>
        /// One-shot: hides the message and disables itself.
        /// </summary>
        private void timer_draw_msg_cadr_Tick(object sender, EventArgs e)
        {
           _is_draw_msg_cadr = false;
            cadr.Invalidate();
            timer_draw_msg_cadr.Enabled = false;
        }

        /// <summary>
        /// With nothing selected it falls back to palette 0, and that assignment raises
        /// SelectedIndexChanged, which invalidates the strip once more. At 90 degrees the gradient
        /// runs top to bottom, so the palette's first colour is at the top.
        /// </summary>
        private void paletteGradient_Paint(object sender, PaintEventArgs e)
        {
            if (select_palette.SelectedIndex == -1)
            {
                select_palette.SelectedIndex = 0;
            }

            LinearGradientBrush myLGB = new LinearGradientBrush(
                paletteGradient.ClientRectangle,
                Color.Black,
                Color.Black,
                90f);

            ColorBlend myColorBlend = new ColorBlend();
            myColorBlend.Colors = palettes[select_palette.SelectedIndex].colors.ToArray();
            myColorBlend.Positions = palettes[select_palette.SelectedIndex].positions.ToArray();

            myLGB.InterpolationColors = myColorBlend;
            myLGB.RotateTransform(0);

            e.Graphics.FillRectangle(myLGB, paletteGradient.ClientRectangle);

            // The strip is painted once more into a bitmap and read back as pixels so the live
            // image uses exactly the colours shown in the legend. Only column 0 is sampled.
            var range_color_image = new Bitmap(paletteGradient.Width, paletteGradient.Height);
            using (var g = Graphics.FromImage(range_color_image)) g.FillRectangle(myLGB, paletteGradient.ClientRectangle);
            
            update_range_colors(range_color_image);
            range_color_image.Dispose();
            myLGB.Dispose();
        }

        /// <summary>
        /// Reverses the strip so index 0 is the bottom pixel: a 407 px strip gives indices 0 to
        /// 406, with the top row's colour at 406. The array is rebuilt on each paint, so its length
        /// follows the strip height.
        /// </summary>
        private void update_range_colors(Bitmap range_color_image)
        {
            _range_colors = new Color[paletteGradient.Height];
            for (int y = 0; y < paletteGradient.Height; y++)
            {
                _range_colors[paletteGradient.Height - 1 - y] = range_color_image.GetPixel(0, y);
            }
        }

        /// <summary>
        /// Stores the right-click position in cadr client coordinates, so the added point lands
        /// there and not where the menu item was clicked.
        /// </summary>
        private void contextMenuForCadr_Opening(object sender, CancelEventArgs e)
        {
            locationOpeningContextMenuCadr = contextMenuForCadr.SourceControl.PointToClient(Cursor.Position);
        }

        /// <summary>
        /// Repainting the strip rebuilds _range_colors, so the next frame uses the new palette.
        /// </summary>
        private void select_palette_SelectedIndexChanged(object sender, EventArgs e)
        {
            paletteGradient.Invalidate();
        }

        private void crossCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            cadr.Invalidate();
        }

        /// <summary>
        /// Maps a temperature linearly onto _range_colors. At or below _t_min gives index 0, at or
        /// above _t_max the top index, and an empty range puts everything at index 0. With min 20,
        /// max 40 and a 407 px strip, 30 gives floor(0.5 * 407) = 203.
        /// </summary>
        private Color get_color_by_temp(float temp_in_point)
        {
            if (_t_min == _t_max)
                return _range_colors[0];

            if (temp_in_point <= _t_min)
                return _range_colors[0];
            
            if (temp_in_point >= _t_max)
                return _range_colors[paletteGradient.Height - 1];

            var result = (int)Math.Floor((temp_in_point - _t_min) / (_t_max - _t_min) * paletteGradient.Height);

            return _range_colors[result];
        }

        /// <summary>
        /// Convert.ToBoolean on an int is true for any non-zero value, so this holds only when the
        /// open and flash-read codes are both 0; their starting -1 keeps it false before
        /// initialisation.
        /// </summary>
        private bool is_t_enabled()
        {
            return (!Convert.ToBoolean(_te_b_open) && !Convert.ToBoolean(_te_b_read_flash_data));
        }

        private void clearTablePoints_Click(object sender, EventArgs e)
        {
            tablePoints.Rows.Clear();
        }

        private void visibleMaxTempPoint_CheckedChanged(object sender, EventArgs e)
        {
            cadr.Invalidate();
        }
        /// <summary>
        /// Draws each row as a small ring with its number above and to the right and its
        /// temperature beside it. Once a device has been found the colour starts as the palette
        /// colour of the point's own temperature, otherwise the default red, and is then replaced
        /// by its black or white contrast. The 5 px ring is offset by 5 / 2 = 2 in integer
        /// division. T is parsed from the text the current culture wrote.
        /// </summary>
        private void draw_table_temp_points(PaintEventArgs e)
        {
            foreach (DataGridViewRow row in this.tablePoints.Rows)
            {
                int number_point = Convert.ToInt32(row.Cells["NumberPoint"].Value);
                int x_in_cadr = Convert.ToInt32(row.Cells["X"].Value);
                int y_in_cadr = Convert.ToInt32(row.Cells["Y"].Value);
                var tt = float.Parse(row.Cells["T"].Value.ToString());

                var tmp_color = devCount > 0 ? get_color_by_temp(tt) : _color_default_tpoint;
                tmp_color = get_contrast_color(tmp_color);

                _brush_tpoint.Color = tmp_color;

                var pp_x = x_in_cadr - _radius_temp_point / 2;
                var pp_y = y_in_cadr - _radius_temp_point / 2;

                using (var pen_tpoint = new Pen(tmp_color, 5))
                {
                    e.Graphics.DrawEllipse(
                        pen_tpoint, 
                        pp_x, pp_y, 
                        _radius_temp_point, _radius_temp_point
                    );
                }

                e.Graphics.DrawString(
                    number_point.ToString(), 
                    _font_tpoint, 
                    _brush_tpoint, 
                    pp_x + 10, pp_y - 20
                );

                e.Graphics.DrawString(
                    tt.ToString(), 
                    _font_tpoint, 
                    _brush_tpoint, 
                    pp_x + 10, pp_y
                );

            }
        }

        /// <summary>
        /// Appends a row numbered Rows.Count + 1 with the stored menu position and temperature 0;
        /// update_table_points writes the real value on the next frame.
        /// </summary>
        private void addTemperaturePoint_Click(object sender, EventArgs e)
        {
            var number_point = tablePoints.Rows.Count + 1;
            tablePoints.Rows.Insert(tablePoints.Rows.Count, 
                number_point, 
                locationOpeningContextMenuCadr.X, locationOpeningContextMenuCadr.Y, 
                0
            );
            showMessageConsole($"Add point #{number_point} [{locationOpeningContextMenuCadr.X}, {locationOpeningContextMenuCadr.Y}]");
            cadr.Invalidate();
        }

        /// <summary>
        /// Column 4 is the R button column, and RowIndex -1 is the header row. The removal raises
        /// RowsRemoved, which renumbers the remaining rows.
        /// </summary>
        private void tablePoints_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4 && e.RowIndex >= 0) //Deleting
            {
                general_func_user_rem_row_in_table_points(tablePoints.Rows[e.RowIndex].Cells["NumberPoint"].Value.ToString());
                tablePoints.Rows.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// Keyboard deletion is only logged here; the removal proceeds and RowsRemoved renumbers.
        /// </summary>
        private void tablePoints_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            general_func_user_rem_row_in_table_points(e.Row.Cells["NumberPoint"].Value.ToString());
        }

        private void general_func_user_rem_row_in_table_points(string indx_row)
        {
            showMessageConsole($"Remove point #{indx_row}");
        }

        /// <summary>
        /// Typed text alone does not enable the device; a list entry must also be selected.
        /// </summary>
        private void comboBox_listPatients_TextUpdate(object sender, EventArgs e)
        {
            initDevice.Enabled = (!(string.IsNullOrEmpty(comboBox_listPatients.Text)) && (comboBox_listPatients.SelectedIndex != -1));
        }

        private void tablePoints_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            update_index_temp_points();
            cadr.Invalidate();
        }
        /// <summary>
        /// Renumbers rows 1 to n in order, so removing point 2 of 1, 2, 3 leaves 1, 2;
        /// addTemperaturePoint_Click counts on this when it numbers a new row Rows.Count + 1.
        /// </summary>
        private void update_index_temp_points()
        {
            foreach (DataGridViewRow row in this.tablePoints.Rows)
            {
                row.Cells["NumberPoint"].Value = row.Index + 1;
            }
        }

        /// <summary>
        /// Stops the frame timer before closing the device so no tick reads from it afterwards.
        /// Settings, including the server send, are saved even when no device was opened.
        /// </summary>
        private void NewSeance_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_te_b_open == 0)
            {
                stop_device();
                _te.TE_B_Close();
            }
            save_settings();
        }

        /// <summary>
        /// Keeps the index start_device uses later; -1 also disables the init button.
        /// </summary>
        private void comboBox_listPatients_SelectedIndexChanged(object sender, EventArgs e)
        {
            _last_select_index_patients = comboBox_listPatients.SelectedIndex;
            initDevice.Enabled = comboBox_listPatients.SelectedIndex != -1;
        }

        /// <summary>
        /// Draws the message over the translucent white box at the bottom left, placed by
        /// update_position_cadr_msg.
        /// </summary>
        private void draw_cadr_msg(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(_brush_c_bgd_msg, _rect_c_bgd_msg);
            e.Graphics.DrawString(_msg_cadr, _font_tpoint, _brush_c_text_msg, _pos_c_msg);
        }

        /// <summary>
        /// A 45 px ring centred on the position, its corner offset by 45 / 2 = 22.
        /// </summary>
        private void draw_area_max_temp(PaintEventArgs e)
        {
            using (var pen_area = new Pen(_color_max_temp_tpoint, 5))
            {
                e.Graphics.DrawEllipse(
                        pen_area,
                        _pos_max_temp_point.X - _radius_max_min_temp_point / 2,
                        _pos_max_temp_point.Y - _radius_max_min_temp_point / 2,
                        _radius_max_min_temp_point, _radius_max_min_temp_point);
            }
        }

        private void draw_area_min_temp(PaintEventArgs e)
        {
            using (var pen_area = new Pen(_color_min_temp_tpoint, 5))
            {
                e.Graphics.DrawEllipse(
                        pen_area,
                        _pos_min_temp_point.X - _radius_max_min_temp_point / 2,
                        _pos_min_temp_point.Y - _radius_max_min_temp_point / 2,
                        _radius_max_min_temp_point, _radius_max_min_temp_point);
            }
        }

        /// <summary>
        /// Two 100 px lines crossing at the control centre: on a 532 by 407 control the horizontal
        /// line runs from x 216 to 316 at y 203.
        /// </summary>
        private void draw_center_cross(PaintEventArgs e)
        {
            var x1 = cadr.Width / 2 - _offset_cross_cadr / 2;
            var y1 = cadr.Height / 2;
            var x2 = x1 + _offset_cross_cadr;
            var y2 = cadr.Height / 2;
            e.Graphics.DrawLine(_pen_draw_cross, x1, y1, x2, y2);

            var x3 = cadr.Width / 2;
            var y3 = cadr.Height / 2 - _offset_cross_cadr / 2;
            var x4 = cadr.Width / 2;
            var y4 = y3 + _offset_cross_cadr;
            e.Graphics.DrawLine(_pen_draw_cross, x3, y3, x4, y4);
        }

        /// <summary>
        /// The message is drawn whenever it is set; the overlays need an open device and a running
        /// frame timer. Later calls draw on top, so the min ring covers the max ring, which covers
        /// the points.
        /// </summary>
        private void cadr_Paint(object sender, PaintEventArgs e)
        {
            if (_is_draw_msg_cadr)
            {
                draw_cadr_msg(e);
            }

            if (is_t_enabled() && timer_update_cadr.Enabled)
            {
                draw_labels_temp(e);
                if (crossCheckBox.Checked)
                {
                    draw_center_cross(e);
                }

                draw_table_temp_points(e);

                if (visibleMaxTempPoint.Checked)
                {
                    draw_area_max_temp(e);
                }

                if (visibleMinTempPoint.Checked)
                {
                    draw_area_min_temp(e);
                }
            }

        }

        /// <summary>
        /// Reads the corrected temperature under the pointer; clamping in
        /// convertCoordinateCadrToTeplo keeps the index inside the map. Each move repaints to
        /// refresh the cursor label.
        /// </summary>
        private void cadr_MouseMove(object sender, MouseEventArgs e)
        {
            if (is_t_enabled())
            {
                Point p = convertCoordinateCadrToTeplo(e.Location.X, e.Location.Y);
                _temp_cadr_cursor = get_temp_in_point_by_t(p);

                cadr.Invalidate();
            }
        }

        /// <summary>
        /// Label lines step down 12 + 6 = 18 px: cursor at y 10, minimum at 28, maximum at 46 and,
        /// with the cross on, centre at 64.
        /// </summary>
        private void draw_labels_temp(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(_brush_c_bgd_msg, get_size_bgd_labels_temp(_rect_c_labels_temp));
            e.Graphics.DrawString($"Курсор: {_temp_cadr_cursor}", _font_tpoint, _brush_c_text_msg, _pos_c_labels_temp);
            e.Graphics.DrawString($"Мин: {_temp_cadr_min}", _font_tpoint, _brush_c_text_msg, move_temp_label(_pos_c_labels_temp, 1));
            e.Graphics.DrawString($"Макс: {_temp_cadr_max}", _font_tpoint, _brush_c_text_msg, move_temp_label(_pos_c_labels_temp, 2));
            if (crossCheckBox.Checked)
            {
                e.Graphics.DrawString($"Центр: {_temp_cadr_center}", _font_tpoint, _brush_c_text_msg, move_temp_label(_pos_c_labels_temp, 3));
            }
        }

        /// <summary>
        /// On a 407 px control the message sits at y 377 inside a 200 by 20 box; it is recomputed
        /// on resize because it depends on cadr.Height.
        /// </summary>
        private void update_position_cadr_msg()
        {
            _pos_c_msg = new Point(_c_label_x_offset, cadr.Height - _c_msg_y_padding);
            _rect_c_bgd_msg = new Rectangle(_pos_c_msg, _size_c_bgd_msg);
        }

        /// <summary>
        /// Repainting the strip keeps _range_colors the same length as the strip's height.
        /// </summary>
        private void NewSeance_SizeChanged(object sender, EventArgs e)
        {
            paletteGradient.Invalidate();
            update_position_cadr_msg();
        }

        /// <summary>
        /// The button sits in gp_device_manager, which init_t_after enables only after a successful
        /// open, so _te exists here. The first box is modal, so calibration starts only once the
        /// user confirms the lens is covered; a non-zero result counts as success.
        /// </summary>
        private void calibrationDevice_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Калибровка заключается в физическом закрытии тепловизионной матрицы или объектива каким-либо непрозрачным для тепловых лучей предметом с одной температурой.\n\nПосле физического закрытия матрицы нажмитие Ok", "Информация");
            if (_te.ShutterCalibrationOn() != 0)
            {
                MessageBox.Show("Калибровка устройства прошла успешно!", "Информация");
            }
            else
            {
                MessageBox.Show("Калибровка устройства не произведена ...", "Предупреждение");
            }
        }

        /// <summary>
        /// The decimal passes through its string form, written and read in the current culture, so
        /// 36.6 round-trips; the new value applies from the next frame.
        /// </summary>
        private void controlCorrectTemp_ValueChanged(object sender, EventArgs e)
        {
            _t_correct = float.Parse(controlCorrectTemp.Value.ToString());
        }

        private void controlMinTemp_ValueChanged(object sender, EventArgs e)
        {
            _t_min = float.Parse(controlMinTemp.Value.ToString());
        }

        private void controlMaxTemp_ValueChanged(object sender, EventArgs e)
        {
            _t_max = float.Parse(controlMaxTemp.Value.ToString());
        }

        /// <summary>
        /// Moves a copy down count lines; Point is a struct, so the caller's point is unchanged.
        /// For count 2 from y 10 this gives 46.
        /// </summary>
        private Point move_temp_label(Point p, int count)
        {
            for(int i = 0; i < count; i++)
            {
                p.Y += _font_size + _margin_labels_temp;
            }

            return p;
        }

        /// <summary>
        /// Rectangle is a struct, so the extra 20 px for the centre label changes only the returned
        /// copy, never _rect_c_labels_temp.
        /// </summary>
        private Rectangle get_size_bgd_labels_temp(Rectangle r)
        {
            if (!crossCheckBox.Checked)
                return r;

            r.Height += (_font_size + 8);

            return r;
        }

        /// <summary>
        /// DrawToBitmap renders the control with its painted overlays into a bitmap the thumbnail
        /// then owns, and remove_all_pics disposes it. The thumbnail is square, 10 px smaller than
        /// the panel height.
        /// </summary>
        private void makeFoto_Click(object sender, EventArgs e)
        {
            if (cadr.Image == null)
            {
                showMessageConsole("Error: image == null");
                return;
            }

            Bitmap bmp = new Bitmap(cadr.ClientSize.Width, cadr.ClientSize.Height);
            cadr.DrawToBitmap(bmp, cadr.ClientRectangle);

            PictureBox pi_box = new PictureBox();
            pi_box.BackgroundImageLayout = ImageLayout.Zoom;
            pi_box.Size = new Size(flp_pics.Height - 10, flp_pics.Height - 10);
            pi_box.BackgroundImage = bmp;
            flp_pics.Controls.Add(pi_box);

            showMessageConsole("Make foto");
        }
    }
}
