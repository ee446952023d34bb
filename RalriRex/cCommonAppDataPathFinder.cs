/*
 * Builds a folder path under the machine-wide application data folder from the application's
 * company and product names, optionally adding its version, then creates that folder if it is
 * missing and returns the path.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace RalriRex
{
    public class cCommonAppDataPathFinder
    {

        /// <summary>
        /// This lock belongs to each instance, so only calls on the same instance are serialized
        /// around the exists-then-create check.
        /// </summary>
        private readonly object CommonAppDataPath = new object();
        public string GetCommonAppDataPath(bool include_product_version)
        {
            var common_app_data_path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string taldeto_common_app_data_path;
            if (include_product_version)
            {
                // The version becomes a fourth path segment, which gives each product version its
                // own folder.
                taldeto_common_app_data_path = string.Format(CultureInfo.CurrentCulture, @"{0}\{1}\{2}\{3}",
                common_app_data_path, Application.CompanyName, Application.ProductName, Application.ProductVersion);
            }
            else
            {
                taldeto_common_app_data_path = string.Format(CultureInfo.CurrentCulture, @"{0}\{1}\{2}",
                common_app_data_path, Application.CompanyName, Application.ProductName);
            }

            lock (CommonAppDataPath)
            {
                if (!Directory.Exists(taldeto_common_app_data_path))
                    Directory.CreateDirectory(taldeto_common_app_data_path);
            }
            return taldeto_common_app_data_path;
        }
    }
}
