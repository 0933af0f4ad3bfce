/*
 * Exercises the teacher menu windows after signing in as the seeded teacher: simulation, adding an
 * exercise, the transformation view and the lexicon. Each test opens a window from the menu, fills
 * its controls by index, clicks, and checks the resulting text, grid rows or database contents.
 * Some tests drop grammar tables first to show how the windows report missing data. Adding an
 * exercise is checked end to end, by signing in as the student and walking the preloaded series to
 * the new exercise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ens03.Tests {
	public class TeacherTests {
		List<string> messages;
		Form menu;

		public TeacherTests() {
			Ui.Fresh();
			Ui.SignIn("teacher", "teacher", out messages);
			menu = Form_teacher_main.TeacherMain;
		}

		/// <summary>
		/// Single throws unless exactly one visible window of that type is open.
		/// </summary>
		static T Opened<T>() where T : Form {
			return Application.OpenForms.OfType<T>().Single(f => f.Visible);
		}

		[Fact]
		public void Simulation_after_a_reset_reaches_the_desired_level_and_keeps_the_last_quality() {
			Ui.Click(menu, "btn_simulate");
			Form fs = Opened<Form_simulate>();
			// Nonzero values are written first so the reset is visible: every one of the five
			// elknow rows must go back to prob 0 and forgetrate -1.
			new sqliteclass().iExecuteNonQuery(AppSettings.userdbpath, "UPDATE elknow SET prob = 0.5, forgetrate = 0.1;", 1);
			Ui.Click(fs, "btn_null");
			Assert.Equal(5L, Ui.Scalar(AppSettings.userdbpath, "SELECT count(*) FROM elknow WHERE prob = 0 AND forgetrate = -1"));

			// Rules 3 to 5 need rules not known yet, so only 1 and 2 are due.
			Ui.Click(fs, "btn_select_el");
			var grid = Ui.Get<DataGridView>(fs, "dgv1");
			Assert.Equal(new[] { "1", "2" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value.ToString()));

			// The lines after the summary sentence are numbers. The first four are expected to be
			// 0, 0.45, 0.765 and -1, with 41 in all.
			Ui.Click(fs, "btn_give_tasks");
			string comment = Ui.Get<RichTextBox>(fs, "comment").Text;
			string done = "Бажаного рівня знань досягнуто за 2 уроків і 4 вправ.";
			Assert.Contains(done, comment);
			string[] list = comment.Substring(comment.IndexOf(done) + done.Length).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(new[] { "0", "0.45", "0.765", "-1" }, list.Take(4));
			Assert.Equal(41, list.Length);
			// After the run elements 1 to 4 stand at 0.9 and element 5 at 0.
			Assert.Equal("0.9 0.9 0.9 0.9 0", string.Join(" ", new sqliteclass().drExecute(AppSettings.userdbpath,
				"SELECT prob FROM elknow ORDER BY elementid").Select(r => r["prob"].ToString())));

			// Closing the simulation window opens exactly one message box.
			Assert.Single(Ui.Close(fs));
			Assert.False(fs.Visible);
		}

		[Fact]
		public void An_added_exercise_shows_last_in_the_preloaded_series_and_nothing_picked_adds_nothing() {
			Ui.Click(menu, "btn_add");
			Form fa = Opened<Form_add>();
			// With no rule, word or type chosen, adding is refused.
			Assert.Equal(new[] { "Оберіть правило, слово і тип вправи." }, Ui.Click(fa, "btn_add"));
			Ui.Get<ComboBox>(fa, "cb_rule").SelectedIndex = 4;
			Ui.Get<ComboBox>(fa, "cb_noun").SelectedIndex = 5;
			Ui.Get<ComboBox>(fa, "cb_type").SelectedIndex = 3;
			Ui.Get<NumericUpDown>(fa, "nud_variants").Value = 2;
			Assert.Equal(new[] { "Вправу додано." }, Ui.Click(fa, "btn_add"));
			// Four seeded exercises plus the new one make five.
			Assert.Equal(5L, Ui.Scalar(AppSettings.userdbpath, "SELECT count(*) FROM exercise"));
			Ui.Close(fa);
			Assert.False(fa.Visible);

			Ui.Close(menu);
			Ui.SignIn("student", "student", out messages);
			Ui.Click(Form_student_main.FS, "btn_preloaded");
			Form fp = Opened<Form_preloaded>();
			for (int i = 0; i < 4; i++) Ui.Click(fp, "btn_answer");
			// The new exercise comes last; noun index 5 and rule index 4 show as word 6 and case
			// 5.
			Assert.Equal("Знайдіть помилку.\nСлово: 6\nВідмінок: 5\nКількість варіантів: 2\nЧас на відповідь: 30",
				Ui.Get<Label>(fp, "label_exercise_text").Text);
		}

		[Fact]
		public void Transformation_view_shows_the_form_chain_and_descriptions_or_says_there_is_none() {
			Ui.Click(menu, "btn_transf");
			Form ft = Opened<Form_transf_view>();
			Ui.Get<ComboBox>(ft, "cb_noun").SelectedIndex = 6;   // miasto
			Ui.Get<ComboBox>(ft, "cb_case").SelectedIndex = 5;   // sgL
			Ui.Click(ft, "btn_show");
			string text = Ui.Get<RichTextBox>(ft, "rtb_transf").Text;
			Assert.StartsWith("miasto, " + GrammarData.get_GM_name("sgL") + ": mieście", text);
			// For miasto in sgL the chain has three steps, each followed by one description line
			// starting with T.
			Assert.Contains("Ланцюжок перетворень: T7 T6 T3", text);
			Assert.Contains("T6: Кінцеве st основи перед -e пом'якшується і пишеться ści (miasto → mieście).", text);
			Assert.Equal(3, text.Split('\n').Count(l => l.StartsWith("T")));

			Ui.Get<ComboBox>(ft, "cb_case").SelectedIndex = 2;   // sgD
			Ui.Click(ft, "btn_show");
			// The sgD form has no chain, so only the form line and the none message appear.
			Assert.Equal("miasto, " + GrammarData.get_GM_name("sgD") + ": miastu\nЛанцюжків перетворень для цього слова і відмінка немає.",
				Ui.Get<RichTextBox>(ft, "rtb_transf").Text);
			Ui.Close(ft);
			Assert.False(ft.Visible);
		}

		[Fact]
		public void Transformation_view_without_its_tables_shows_the_null_marker_and_no_chain() {
			// Without ttransf the chain is still found, but each step's description shows the
			// [null] marker.
			Ui.Scalar(AppSettings.gramdbpath, "DROP TABLE ttransf");
			Ui.Click(menu, "btn_transf");
			Form ft = Opened<Form_transf_view>();
			Ui.Get<ComboBox>(ft, "cb_noun").SelectedIndex = 6;   // miasto
			Ui.Get<ComboBox>(ft, "cb_case").SelectedIndex = 5;   // sgL
			Ui.Click(ft, "btn_show");
			Assert.EndsWith("T7 T6 T3\nT7: [null]\nT6: [null]\nT3: [null]", Ui.Get<RichTextBox>(ft, "rtb_transf").Text);

			// Dropping tnounchain as well leaves only the form line and the none message.
			Ui.Scalar(AppSettings.gramdbpath, "DROP TABLE tnounchain");
			Ui.Click(ft, "btn_show");
			Assert.EndsWith(": mieście\nЛанцюжків перетворень для цього слова і відмінка немає.", Ui.Get<RichTextBox>(ft, "rtb_transf").Text);
		}

		[Fact]
		public void Lexicon_shows_nouns_with_their_marks_the_plurale_tantum_by_its_plural_and_adjectives() {
			Ui.Click(menu, "btn_vocab");
			Form fv = Opened<Form_vocab>();
			var rows = Ui.Get<DataGridView>(fv, "dgv_nouns").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
				.Select(r => string.Join(" ", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();
			// Eleven nouns appear, each row joining word, gender and two marks; drzwi shows pl.t.
			// in the gender column.
			Assert.Equal(11, rows.Count);
			Assert.Equal("kobieta f 1 1", rows[2]);
			Assert.Equal("drzwi pl.t. 0 0", rows[10]);
			Assert.Equal(new[] { "dobry", "nowy", "duży", "mały", "polski" }, Ui.Get<ListBox>(fv, "lb_adjs").Items.Cast<object>().Select(o => o.ToString()));
			Ui.Close(fv);
			Assert.False(fv.Visible);
		}
	}
}
