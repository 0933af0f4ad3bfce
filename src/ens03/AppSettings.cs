/*
 * Holds static paths to the user and grammar SQLite files in the executable's folder, plus three
 * knowledge-probability thresholds for grade levels.
 */
using System.Windows.Forms;


namespace ens03
{
    class AppSettings
    {
        public AppSettings() { }

        public static string defdbpath = Application.StartupPath + @"\";
        public static string userdbpath = defdbpath + @"userdb.s3db";
        public static string gramdbpath = defdbpath + @"poldbv01.s3db"; 
        
        //достатній рівень знань (ймовірність знання), можна задати більш точно
        public static double vidm = 0.9;
        public static double dobre = 0.75;
        public static double zadov = 0.6;
    }
}
