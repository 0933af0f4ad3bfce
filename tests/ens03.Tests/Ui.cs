/*
 * Gives every test fresh SQLite files built from the shipped SQL scripts, and clears every static
 * Form field the program holds. It also lets a test click buttons or close windows while a timer
 * answers any message boxes that open. Tests share static paths and windows, so parallel runs are
 * switched off for the assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using ens03;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ens03.Tests {
	// Fresh databases from the shipped SQL, the program's static windows cleared, and a way to
	// click buttons and answer the message boxes a click opens.
	static class Ui {
		public static void Fresh() {
			// A new temporary directory per call keeps each test's databases apart.
			string dir = Path.Combine(Path.GetTempPath(), "ens03-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			AppSettings.userdbpath = Make(dir, "userdb");
			AppSettings.gramdbpath = Make(dir, "poldbv01");
			// Every static field of Form type in the program's assembly is hidden and set to null,
			// so each test gets new windows.
			foreach (Type t in typeof(Form_authorize).Assembly.GetTypes())
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (typeof(Form).IsAssignableFrom(f.FieldType) && f.GetValue(null) is Form form) {
						form.Hide();
						f.SetValue(null, null);
					}
		}

		static string Make(string dir, string name) {
			string path = Path.Combine(dir, name + ".s3db");
			// The SQL scripts are read from a db folder beside the test binaries.
			string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db", name + ".sql"));
			using (var con = new SqliteConnection("Data Source=" + path + ";Version=3;")) {
				con.Open();
				new SqliteCommand(sql, con).ExecuteNonQuery();
			}
			return path;
		}

		public static object Scalar(string dbpath, string sql) {
			using (var con = new SqliteConnection("Data Source=" + dbpath + ";Version=3;")) {
				con.Open();
				// Also used for statements like DROP TABLE, where the result is ignored.
				return new SqliteCommand(sql, con).ExecuteScalar();
			}
		}

		public static T Get<T>(Form form, string name) where T : Control {
			// Find searches child controls too; Single throws unless exactly one control has that
			// name.
			return (T)form.Controls.Find(name, true).Single();
		}

		// Clicks the button and returns the texts of the message boxes it opened, each answered.
		public static List<string> Click(Form form, string button, DialogResult answer = DialogResult.Yes) {
			return Answering(answer, () => Get<Button>(form, button).PerformClick());
		}

		public static List<string> Close(Form form, DialogResult answer = DialogResult.Yes) {
			return Answering(answer, form.Close);
		}

		/// <summary>
		/// The act blocks inside a modal message box, and the timer keeps ticking on the UI thread
		/// every 30 ms. On each tick it finds boxes by type name, reads their private text, and
		/// closes them with the given answer. The HashSet makes sure each box is recorded only
		/// once.
		/// </summary>
		static List<string> Answering(DialogResult answer, Action act) {
			var texts = new List<string>();
			var answered = new HashSet<Form>();
			var timer = new Timer { Interval = 30 };
			timer.Tick += (s, e) => {
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
					if (f.GetType().Name == "MessageBoxForm" && answered.Add(f)) {
						texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
						f.DialogResult = answer;
					}
			};
			timer.Start();
			try { act(); }
			finally { timer.Stop(); timer.Dispose(); }
			return texts;
		}

		// Signs in through the sign-in window, as the start opens it.
		public static Form SignIn(string login, string pwd, out List<string> messages) {
			// Reuses the program's own sign-in window when one exists, else makes a new one.
			var fl = Form_authorize.FL ?? new Form_authorize();
			fl.Show();
			Get<TextBox>(fl, "tb_login").Text = login;
			Get<TextBox>(fl, "tb_pwd").Text = pwd;
			messages = Click(fl, "btn_login");
			return fl;
		}
	}
}
