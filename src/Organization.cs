/*
 * Keeps one process-wide organization session in static fields, which setOrganization fills from a
 * JSON response and the getters read back. Until a parse succeeds, the getters return null or
 * false, and each later call overwrites the values seen by every caller.
 */
using Newtonsoft.Json.Linq;
using RestSharp;
using System;

namespace vision_csharp_prj
{
    public class Organization
    {

        private static String name;
        private static String login;
        private static String password;
        private static Boolean is_auth;
        private static Boolean is_access;
        private static Boolean is_actual_version;

        public static String get_login()
        {
            return login;
        }

        public static String get_password()
        {
            return password;
        }

        public static String get_name()
        {
            return name;
        }

        public static Boolean get_is_auth()
        {
            return is_auth;
        }

        public static Boolean get_is_access()
        {
            return is_access;
        }

        public static Boolean get_is_actual_version()
        {
            return is_actual_version;
        }

        /// <summary>
        /// A missing boolean key yields false through Convert.ToBoolean(null), but a missing "name"
        /// throws. Any failure leaves earlier assignments in place and keeps the previous login and
        /// password, and the exception is printed and swallowed.
        /// </summary>
        public static void setOrganization(IRestResponse response, String _login, String _password)
        {
            try
            {
                JObject jObject = JObject.Parse(response.Content);

                name = jObject["name"].ToString();
                is_auth = Convert.ToBoolean(jObject["is_auth"]);
                is_access = Convert.ToBoolean(jObject["is_access"]);
                is_actual_version = Convert.ToBoolean(jObject["is_actual_version"]);

                // Client.do_control_device runs before the new credentials are stored, so during
                // that call get_login and get_password still return the previous values.
                if (Convert.ToBoolean(jObject["is_access_edit_temp_border"]))
                {
                    Client.do_control_device();
                }

                login = _login;
                password = _password;
            }
            catch(Exception e)
            {
                Console.WriteLine("Error: in Organization.setOrganization");
                Console.WriteLine(e.ToString());
            }
        }

    }
}
