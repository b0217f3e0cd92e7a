/*
 * Holds upload connection settings: address, port and credentials as strings, plus two flags. The
 * constructor fills in fixed defaults with both flags on. Default() builds an instance through
 * that constructor, and its initializer then assigns the same values again, so both ways of
 * creating one give identical settings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Interop;
using System.Windows.Media.Animation;
using LanroVel.Conf;

namespace LanroVel.Conf
{
    public class UploadConf
    {
        public string IPAdd { get; set; }
        /// <summary>
        /// The port is kept as text, so nothing here checks that it is numeric.
        /// </summary>
        public string Port { get; set; }      
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool AutoUpload { get; set; }
        public bool DefaultUser { get; set; }

        public UploadConf()
        {
            this.IPAdd = "203.0.113.38";
            this.Port = "8080";
            this.UserName = "admin";
            this.Password = "PASSWORD_PLACEHOLDER";
            this.AutoUpload = true;
            this.DefaultUser = true;
        }

        public static UploadConf Default()
        {
            return new UploadConf()
            {
                IPAdd = "203.0.113.38",
                Port = "8080",
                UserName = "admin",
                Password = "PASSWORD_PLACEHOLDER",
                AutoUpload = true,
                DefaultUser = true
            };
        }
    }
}
