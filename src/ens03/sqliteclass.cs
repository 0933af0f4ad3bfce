using System;
using System.Data;
using Mono.Data.Sqlite;

namespace ens03 {
	/// <summary>
	/// One connection per call to an SQLite file. Values of new SQL go in as @p0, @p1, ...
	/// </summary>
	class sqliteclass {
		private static SqliteCommand Command(SqliteConnection con, string sql, object[] values) {
			SqliteCommand cmd = new SqliteCommand(sql, con);
			for (int i = 0; i < values.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, values[i]);
			return cmd;
		}
		
		// rows of the query; throws on failure
		public DataRow[] drExecute(string dbpath, string sql, params object[] values) {
			using (SqliteConnection con = new SqliteConnection("Data Source=" + dbpath + ";Version=3;")) {
				con.Open();
				DataTable dt = new DataTable();
				new SqliteDataAdapter(Command(con, sql, values)).Fill(dt);
				return dt.Select();
			}
		}
		
		// number of rows affected, 0 on failure (callers pass where = 1; it selects nothing here)
		public int iExecuteNonQuery(string dbpath, string sql, int where, params object[] values) {
			try {
				using (SqliteConnection con = new SqliteConnection("Data Source=" + dbpath + ";Version=3;")) {
					con.Open();
					return Command(con, sql, values).ExecuteNonQuery();
				}
			}
			catch {
				return 0;
			}
		}
	}
}
