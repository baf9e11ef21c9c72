/*
 * Looks up and inserts finger template rows in three fixed tables: UserInfo_BW, UserInfo_TFT and
 * UserInfo_IFACE. Each public method supplies one table name and forwards its arguments to
 * CountTemplate or Insert. Every call opens its own connection and disposes it before returning,
 * so no state is shared between calls beyond the connection string.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;

namespace UserInfo
{
    /// <summary>
    /// Saves a user's finger templates, one row per finger, into the table of a device family
    /// (UserInfo.sql), on the SQL Server that App.config's "UserInfo" connection string names.
    /// </summary>
    public class UserInfoClass
    {
        /// <summary>
        /// Read when each instance is created; if no "UserInfo" entry exists, the indexer yields
        /// null and construction throws NullReferenceException.
        /// </summary>
        private readonly string connectionString = ConfigurationManager.ConnectionStrings["UserInfo"].ConnectionString;

        /// <summary>
        /// Returns how many rows already hold exactly this template string; 0 means none.
        /// </summary>
        public int IsFingerImageExistsBW(string template)
        {
            return CountTemplate("UserInfo_BW", template);
        }

        public int IsFingerImageExistsTFT(string template)
        {
            return CountTemplate("UserInfo_TFT", template);
        }

        public int IsFingerImageExistsIFACE(string template)
        {
            return CountTemplate("UserInfo_IFACE", template);
        }

        /// <summary>
        /// Adds one row to UserInfo_BW. No duplicate check is made here; IsFingerImageExistsBW does
        /// that as a separate call.
        /// </summary>
        public void Insert_User_DetailsBK(string enrollNumber, string name, int fingerIndex, string template, int privilege, string password, bool enabled, int flag, int fingerVersion)
        {
            Insert("UserInfo_BW", enrollNumber, name, fingerIndex, template, privilege, password, enabled, flag, fingerVersion);
        }

        public void Insert_User_DetailsTFT(string enrollNumber, string name, int fingerIndex, string template, int privilege, string password, bool enabled, int flag, int fingerVersion)
        {
            Insert("UserInfo_TFT", enrollNumber, name, fingerIndex, template, privilege, password, enabled, flag, fingerVersion);
        }

        public void Insert_User_DetailsIFACE_FingerTm(string enrollNumber, string name, int fingerIndex, string template, int privilege, string password, bool enabled, int flag, int fingerVersion)
        {
            Insert("UserInfo_IFACE", enrollNumber, name, fingerIndex, template, privilege, password, enabled, flag, fingerVersion);
        }

        /// <summary>
        /// Only the table name is concatenated into the SQL, and every caller passes one of the
        /// fixed literals; the template travels as a parameter. ExecuteScalar returns the COUNT(*)
        /// value, which Convert.ToInt32 turns into an int.
        /// </summary>
        private int CountTemplate(string table, string template)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT COUNT(*) FROM " + table + " WHERE Template = @Template", connection))
            {
                command.Parameters.AddWithValue("@Template", template);
                connection.Open();
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Inserts exactly one row per call, outside any transaction. Saving several fingers takes
        /// several independent calls, so a failure on a later one leaves the earlier rows in place.
        /// </summary>
        private void Insert(string table, string enrollNumber, string name, int fingerIndex, string template, int privilege, string password, bool enabled, int flag, int fingerVersion)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("INSERT INTO " + table
                + " (EnrollNumber, Name, FingerIndex, Template, Privilege, Password, Enabled, Flag, FingerVersion)"
                + " VALUES (@EnrollNumber, @Name, @FingerIndex, @Template, @Privilege, @Password, @Enabled, @Flag, @FingerVersion)", connection))
            {
                // AddWithValue takes the SQL type from the value's CLR type. A null string leaves
                // a parameter without a value, and ExecuteNonQuery then throws.
                command.Parameters.AddWithValue("@EnrollNumber", enrollNumber);
                command.Parameters.AddWithValue("@Name", name);
                command.Parameters.AddWithValue("@FingerIndex", fingerIndex);
                command.Parameters.AddWithValue("@Template", template);
                command.Parameters.AddWithValue("@Privilege", privilege);
                command.Parameters.AddWithValue("@Password", password);
                command.Parameters.AddWithValue("@Enabled", enabled);
                command.Parameters.AddWithValue("@Flag", flag);
                command.Parameters.AddWithValue("@FingerVersion", fingerVersion);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
