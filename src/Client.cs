/*
 * Sends form-encoded POST requests to an HTTP API through one shared static RestSharp client, with
 * one static method per endpoint under "api/". Each method fills in its parameters and returns the
 * raw IRestResponse without reading it, so callers must check the status and body. try_auth and
 * check_access_teplovisor take login and password as arguments. Every other endpoint method reads
 * them from Organization, so those values have to be in place before any of them is called.
 * Calling do_local_server first sends every later request to a loopback server instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using System.Globalization;
using System.Net;
using System.Reflection;

namespace vision_csharp_prj
{
    public class Client
    {
        private static RestClient client = new RestClient("https://" + Properties.Resources.server_address);

        public static void do_local_server()
        {
            // Replaces the shared client, so all later calls go over plain http to port 8000 on
            // the loopback address. Nothing in this class switches back.
            client = new RestClient("http://127.0.0.1:8000");
            Console.WriteLine("You use local server");
        }

//==================================================================================

        private static string get_version ()
        {
            return string.Join(".", Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.').Take(3));
        }

        /// <summary>
        /// Computed once when the class is initialized, and sent as the version parameter of each
        /// try_auth call.
        /// </summary>
        public static string version = get_version();

//==================================================================================

        public static bool check_internet_connection()
        {
            // Reachability means a full page download succeeds. Any exception, such as a DNS
            // failure or timeout, is printed to the console and returned as false rather than
            // rethrown.
            try
            {
                using (var myClient = new WebClient())
                    myClient.DownloadString("http://www.google.com/");
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                return false;
            }
        }

//==================================================================================

        public static bool is_control_device = false;

        public static void do_control_device()
        {
            // This is the only place the flag is changed, and it can only become true. Nothing in
            // this class reads it.
            is_control_device = true;
        }

//==================================================================================

        public static IRestResponse try_auth (string login, string password)
        {
            // Login, password and the three-part version go as form fields. RestSharp reports
            // transport failures in the response instead of throwing, so a failed call still
            // returns an object here.
            RestRequest request = new RestRequest("api/auth_org/", Method.POST);
            request.AddParameter("login", login);
            request.AddParameter("password", password);
            request.AddParameter("version", version);
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse check_access_teplovisor(string login, string password)
        {
            RestRequest request = new RestRequest("api/check_access_teplovisor/", Method.POST);
            request.AddParameter("login", login);
            request.AddParameter("password", password);
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse get_patients_id_name_by_org()
        {
            RestRequest request = new RestRequest("api/get_patients_id_name_by_org/", Method.POST);
            // From here on, each request's credentials come from Organization rather than from the
            // caller.
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse add_patient ( string surname, string name, string lastname, DateTime bday,
            string address, string phone)
        {
            RestRequest request = new RestRequest("api/add_patient/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            request.AddParameter("surname", surname);
            request.AddParameter("name", name);
            request.AddParameter("lastname", lastname);
            // A fixed pattern drops the time of day and ignores the current culture, so 5 March
            // 1990 is sent as "1990-03-05".
            request.AddParameter("bday", bday.ToString("yyyy-MM-dd"));
            request.AddParameter("address", address);
            request.AddParameter("phone", phone);
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse edit_temperature_values_for_device(float _t_correct, float _t_min, float _t_max)
        {
            RestRequest request = new RestRequest("api/edit_temperature_values_for_device/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            // Invariant culture always uses a dot as the decimal separator, so 36.6f is sent as
            // "36.6" even where the local culture would write "36,6". The same holds for the min
            // and max values below.
            request.AddParameter("_t_correct", _t_correct.ToString(CultureInfo.InvariantCulture));
            request.AddParameter("_t_min", _t_min.ToString(CultureInfo.InvariantCulture));
            request.AddParameter("_t_max", _t_max.ToString(CultureInfo.InvariantCulture));
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse edit_patient(UInt64 id_patient, string surname, string name, string lastname, DateTime bday,
            string address, string phone)
        {
            RestRequest request = new RestRequest("api/edit_patient/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            // The identifier is passed as a 64-bit unsigned value and turned into text by
            // RestSharp when the request is built.
            request.AddParameter("id_patient", id_patient);
            request.AddParameter("surname", surname);
            request.AddParameter("name", name);
            request.AddParameter("lastname", lastname);
            // Same date format as add_patient, so both endpoints receive birthdays in one form.
            request.AddParameter("bday", bday.ToString("yyyy-MM-dd"));
            request.AddParameter("address", address);
            request.AddParameter("phone", phone);
            return client.Execute(request);
        }
        
//==================================================================================

        public static IRestResponse get_patient_data_by_id (UInt64 id_patient)
        {
            RestRequest request = new RestRequest("api/get_patient_data_by_id/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            request.AddParameter("id_patient", id_patient);
            return client.Execute(request);
        }

//==================================================================================

        public static byte[] imageToByteArray(System.Drawing.Image imageIn)
        {
            using (var ms = new System.IO.MemoryStream())
            {
                // Re-encodes the image as PNG whatever its source format, so the bytes match the
                // "image/png" type that add_seance declares. ToArray copies the buffer before the
                // stream is disposed.
                imageIn.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                return ms.ToArray();
            }
        }

//==================================================================================

        public static IRestResponse add_seance (UInt64 id_patient, string desc, List<System.Drawing.Image> set_pics)
        {
            RestRequest request = new RestRequest("api/add_seance/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            request.AddParameter("id_patient", id_patient);
            request.AddParameter("desc", desc);

            // Each image becomes a file part named by its zero-based index, so three images are
            // sent as pic0.png, pic1.png and pic2.png. An empty list sends only the form fields.
            // Adding any file makes RestSharp send the request as multipart.
            for (int i = 0; i < set_pics.Count; i++) {
                request.AddFile(string.Format("pic{0}.png", i),
                    imageToByteArray(set_pics[i]), string.Format("pic{0}.png", i), "image/png");
            }
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse signal_start_teplovisor(UInt64 patient_id)
        {
            RestRequest request = new RestRequest("api/signal_start_teplovisor/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            // The key here is "patient_id", while the other patient endpoints send "id_patient".
            request.AddParameter("patient_id", patient_id);
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse get_temperature_values_for_device()
        {
            // Reads back the values that edit_temperature_values_for_device sends. The response is
            // returned unparsed.
            RestRequest request = new RestRequest("api/get_temperature_values_for_device/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse get_patients_by_org()
        {
            // Sends only the credentials, like get_patients_id_name_by_org, but to a different
            // endpoint.
            RestRequest request = new RestRequest("api/get_patients_by_org/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse get_seances_by_patient(UInt64 id_patient)
        {
            RestRequest request = new RestRequest("api/get_seances_by_patient/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            request.AddParameter("id_patient", id_patient);
            return client.Execute(request);
        }

//==================================================================================

        public static IRestResponse get_pics_name_by_seance(UInt64 id_seance)
        {
            // The seance identifier typically comes from a get_seances_by_patient response; the
            // reply is returned as is.
            RestRequest request = new RestRequest("api/get_pics_name_by_seance/", Method.POST);
            request.AddParameter("login", Organization.get_login());
            request.AddParameter("password", Organization.get_password());
            request.AddParameter("id_seance", id_seance);
            return client.Execute(request);
        }
    }
}
