/*
 * Static helpers that build SQL text, run it through sqliteclass, and turn the result rows into
 * arrays, strings, lists, ids or flags. The grammar database serves nouns, adjectives, chains and
 * transformation descriptions. The user database serves rules, exercises, users, students and
 * answers. Most methods create a fresh sqliteclass in the shared static field and clear it
 * afterwards. Read failures are mostly reported by setting the active form's caption instead of
 * throwing, with fallbacks such as null, "[null]", 0, an empty list or false.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ens03 {
	class GrammarQueries {
		/// <summary>
		/// Set to a new sqliteclass at the start of most queries and reset to null afterwards; the
		/// user-account methods declare a local of the same name instead.
		/// </summary>
		private static sqliteclass mydb = null;
		/// <summary>
		/// Holds the SQL text built by the methods that use the shared field; query_load_adjs and
		/// the user-account methods use a local sSql.
		/// </summary>
		private static string sSql = String.Empty;
		
		/// <summary>
		/// Produces year-month-day hour:minute:second text on a 24-hour clock, which
		/// query_insert_answer stores inside quoted literals.
		/// </summary>
		private static string DateTimeSQLite(DateTime dt) {
			return dt.ToString("yyyy-MM-dd HH:mm:ss");
		}
		
		/// <summary>
		/// Doubles single quotes so a value can sit inside a '...' literal, e.g. it's becomes
		/// it''s; null is returned unchanged.
		/// </summary>
		private static string SqlText(string v) {
			return v == null ? v : v.Replace("'", "''");
		}
		
		/// <summary>
		/// Quotes a value as an SQL identifier so a column can be chosen by name, e.g. sgN becomes
		/// "sgN", with inner double quotes doubled.
		/// </summary>
		private static string SqlName(string v) {
			return "\"" + (v ?? String.Empty).Replace("\"", "\"\"") + "\"";
		}
		
		#region query: загрузка данных
		/// <summary>
		/// Returns every tnoun row with sgN, gender, anim, person and id, or null if the query
		/// throws.
		/// </summary>
		public static DataRow[] query_load_nouns() {
			mydb = new sqliteclass();
			sSql = "SELECT sgN, gender, anim, person, id FROM tnoun;";
			DataRow[] d = null;
			try {
				d = mydb.drExecute(AppSettings.gramdbpath, sSql);
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			mydb = null;
			return d;
		}
		
		/// <summary>
		/// First() throws when no row has this id; the catch then leaves the result null.
		/// </summary>
		public static DataRow query_load_noun_pl_t(int v_nounid) {
			mydb = new sqliteclass();
			sSql = "SELECT plN, gender, anim, person, id FROM tnoun "+
					"WHERE id = '"+ v_nounid.ToString()+"';";
			DataRow d = null;
			try {
				d = mydb.drExecute(AppSettings.gramdbpath, sSql).First();
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			mydb = null;
			return d;
		}
		
		public static DataRow[] query_load_adjs() {
			mydb = new sqliteclass();
			// This local sSql shadows the static field, which keeps its previous text.
			String sSql = "SELECT sgMN, id FROM tadj;";
			DataRow[] d = null;
			try {
				d = mydb.drExecute(AppSettings.gramdbpath, sSql);
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			mydb = null;
			return d;
		}
		#endregion
		
		#region query: categories selection
		
		/// <summary>
		/// v_case names a tnoun column; the method returns that column's value for the noun, or
		/// "[null]" when there is no row, the value is NULL or the query fails.
		/// </summary>
		public static string query_find_noun_GF(int v_noun_id, string v_case) {
			mydb = new sqliteclass();
			sSql = "SELECT "+ SqlName(v_case) + " FROM tnoun WHERE id = '" +
						v_noun_id.ToString()+ "';";
			DataRow[] d = null;
			try {
				d = mydb.drExecute(AppSettings.gramdbpath, sSql);
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			mydb = null;
			if (d != null && d.Any() && d.First()[v_case] != DBNull.Value) return d.First()[v_case].ToString();
			else return "[null]";
		}
		
		/// <summary>
		/// Same lookup as query_find_noun_GF, but against tadj.
		/// </summary>
		public static string query_find_adj_GF(int v_adj_id, string v_case) {
			mydb = new sqliteclass();
			sSql = "SELECT "+ SqlName(v_case) + " FROM tadj WHERE id = '" +
						v_adj_id.ToString()+ "';";
			DataRow[] d = null;
			try {
				d = mydb.drExecute(AppSettings.gramdbpath, sSql);
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			mydb = null;
			if (d != null && d.Any() && d.First()[v_case] != DBNull.Value) return d.First()[v_case].ToString();
			else return "[null]";
		}
		
		/// <summary>
		/// Collects the chain values of tnounchain rows whose nounid matches and whose GM equals
		/// v_case; the join only yields rows whose noun exists in tnoun.
		/// </summary>
		public static List<string> query_find_noun_chains(int v_noun_id, string v_case) {
			mydb = new sqliteclass();
			sSql = "SELECT chain FROM tnoun JOIN tnounchain ON tnoun.id = tnounchain.nounid WHERE nounid = '"+
				v_noun_id+ "' AND tnounchain.GM = '"+
				SqlText(v_case)+ "';";
			DataRow[] d = null;
			try {
				d = mydb.drExecute(AppSettings.gramdbpath, sSql);
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			mydb = null;
			List<string> result = new List<string>();
			if (d == null) return result;
			foreach (DataRow dr in d) 
				if (dr["chain"] != null) result.Add(dr["chain"].ToString());
			return result;
		}
		
		public static string query_find_adj_chain(string v_adj, string v_case) {
			return "";
		}
		
		/// <summary>
		/// Returns the descr of the ttransf row with this text id, or "[null]" when there is no
		/// row, descr is NULL or the query fails.
		/// </summary>
		public static string query_find_ET_expl(string v_et) {
			mydb = new sqliteclass();
			sSql = "SELECT name, descr FROM ttransf WHERE id = '"+
					SqlText(v_et) + "';";
			DataRow[] d = null;
			try {
				d = mydb.drExecute(AppSettings.gramdbpath, sSql);
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			mydb = null;
			if (d != null && d.Any() && d.First()["descr"] != DBNull.Value) return d.First()["descr"].ToString();
			else return "[null]";
		}
		#endregion
		
		#region query: вправи викладача
		public static DataRow[] query_load_rules(int v_topicid) {
			mydb = new sqliteclass();
			sSql = "SELECT elementid, rulename FROM element WHERE topicid = @p0 ORDER BY elementid;";
			DataRow[] d = null;
			try {
				d = mydb.drExecute(AppSettings.userdbpath, sSql, v_topicid);
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			mydb = null;
			return d;
		}
		
		public static bool query_insert_exercise(int v_elementid, int v_wordid, int v_extype,
													int v_variants, int v_timegiven) {
			mydb = new sqliteclass();
			sSql = "INSERT INTO exercise (elementid, wordid, extype, numberofvariants, timegiven) "+
				"VALUES (@p0, @p1, @p2, @p3, @p4);";
			bool added = mydb.iExecuteNonQuery(AppSettings.userdbpath, sSql, 1,
				v_elementid, v_wordid, v_extype, v_variants, v_timegiven) != 0;
			mydb = null;
			return added;
		}
		#endregion
		
		/// <summary>
		/// Returns 0 when the login is unknown, because First() throws on an empty result, and on
		/// any other failure; callers treat 0 as not found.
		/// </summary>
		public static int query_find_userid(string uname) {
			sqliteclass mydb = new sqliteclass();
			String sSql = "SELECT userid FROM user WHERE login = '"+ SqlText(uname) +"';";
			try {
				int userid = Convert.ToInt32(mydb.drExecute(AppSettings.userdbpath, sSql).First()["userid"]);
				mydb = null;
				return userid;
			}
			catch {
				return 0;
			}
		}
		
		/// <summary>
		/// The same query runs once per column. On any failure the out values become null, while
		/// v_user_id keeps the caller's value unless the first read already succeeded.
		/// </summary>
		public static bool query_find_user_by_login(string v_login, ref int v_user_id, 
															out string v_pwd, out string v_role) {
			sqliteclass mydb = new sqliteclass();
			String sSql = "SELECT userid, pwd, userrole FROM user WHERE login = '"+ SqlText(v_login) +"';";
			try {
				v_user_id = Convert.ToInt32(mydb.drExecute(AppSettings.userdbpath, sSql).First()["userid"]);
				v_pwd = mydb.drExecute(AppSettings.userdbpath, sSql).First()["pwd"].ToString();
				v_role = mydb.drExecute(AppSettings.userdbpath, sSql).First()["userrole"].ToString();
				mydb = null;
				return true;
			}
			catch {
				v_pwd = null; v_role = null;
				return false;
			}
		}
		
		/// <summary>
		/// Returns false when no row was inserted; exceptions from the insert propagate to the
		/// caller.
		/// </summary>
		public static bool query_register_user(string login, string pwd, string role) {
			sqliteclass mydb = new sqliteclass();
			String sSql = "INSERT INTO user (login, pwd, userrole) VALUES ('" +
				SqlText(login) + "', '" + SqlText(pwd) + "', '" + SqlText(role) + "');";
			if (mydb.iExecuteNonQuery(AppSettings.userdbpath, sSql, 1) == 0) {
				mydb = null;
				return false;
			}
			else return true;
		}
		
		public static bool query_register_student(string uname, string spec, string native,
													string foreign1, string foreign2, int level) {
			// The user row must exist first; otherwise nothing is inserted.
			int userid = query_find_userid(uname);
			if (userid == 0) return false;
			double v_level;
			// Level 0 maps to vidm and 1 to dobre; every other value, including negatives, maps to
			// zadov.
			switch (level) {
				case 0: 
					v_level = AppSettings.vidm; break;
				case 1:
					v_level = AppSettings.dobre; break;
				default:
					v_level = AppSettings.zadov; break;
			}
			sqliteclass mydb = new sqliteclass();
			// The invariant culture writes a fraction with a point, e.g. 2.5 rather than 2,5, so
			// the unquoted number parses in SQL.
			String sSql = "INSERT INTO stud (userid, spec, native, foreign1, foreign2, desiredlevel)"+ 
				" VALUES ('" + userid.ToString() + "', '" + SqlText(spec) + "', '" + SqlText(native) + "', '" +
				SqlText(foreign1) + "', '" + SqlText(foreign2) + "', " + v_level.ToString(System.Globalization.CultureInfo.InvariantCulture) + ");";
			if (mydb.iExecuteNonQuery(AppSettings.userdbpath, sSql, 1) == 0) {
				mydb = null;
				return false;
			}
			else return true;
		}
		
		public static int query_get_random_noun_id() {
			mydb = new sqliteclass();
			// Only nouns with a non-empty sgN are candidates.
			sSql = "SELECT id FROM tnoun WHERE sgN <> '';";
			DataRow[] d = null;
			try {
				d = mydb.drExecute(AppSettings.gramdbpath, sSql);
			}
			catch {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			// A failed query yields 0; an empty result still reaches ElementAt, which then throws.
			if (d == null) return 0;
			Random r = new Random();
			// The upper bound is exclusive, so with 5 rows rn is between 0 and 4.
			int rn = r.Next(0, d.Count());
			mydb = null;
			return Convert.ToInt32(d.ElementAt(rn)["id"]);
		}
		
		/// <summary>
		/// Stores one answer attempt; an insert that affects no rows is reported only through the
		/// form caption, and nothing is returned.
		/// </summary>
		public static void query_insert_answer(int v_userid, DateTime v_start, DateTime v_end, 
												string v_question, string v_right, string v_stud) {
			mydb = new sqliteclass();
			sSql = "INSERT INTO curwork (userid, start, end, question, rightansw, studansw) "+
				"values ('"+
				v_userid.ToString()+ "', '"+
				DateTimeSQLite(v_start)+ "', '"+
				DateTimeSQLite(v_end) + "', '"+
				SqlText(v_question)+ "', '"+
				SqlText(v_right)+ "', '"+
				SqlText(v_stud)+ "');";
			if (mydb.iExecuteNonQuery(AppSettings.userdbpath, sSql, 1) == 0) {
				if (Form.ActiveForm != null) Form.ActiveForm.Text="query execution error";
			}
			else {
				
			}
			mydb = null;
			return;
		}
	}
}
