/*
 * Plays the student side after signing in as the seeded student. It covers the automatic
 * five-exercise series, answer matching, the Polish letter buttons and the preloaded series.
 * Form_autom keeps its current word and case in private static fields. The tests read those fields
 * through reflection to know the right answer, or set them to force a known exercise. Every
 * click's message boxes are collected, so each answer adds exactly one message.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ens03.Tests {
	public class StudentTests {
		List<string> messages;

		public StudentTests() {
			Ui.Fresh();
			Ui.SignIn("student", "student", out messages);
		}

		/// <summary>
		/// Only static non-public fields are found, so the lookup returns null and throws if a
		/// field becomes an instance field.
		/// </summary>
		static object Field(string name) {
			return typeof(Form_autom).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		}

		/// <summary>
		/// Returns the visible Form_autom, or null when none is shown.
		/// </summary>
		static Form Autom() {
			foreach (Form f in Application.OpenForms)
				if (f is Form_autom && f.Visible) return f;
			return null;
		}

		[Fact]
		public void Automatic_series_checks_five_answers_gives_the_mark_and_records_each_answer() {
			Ui.Click(Form_student_main.FS, "btn_autom");
			Form fa = Autom();
			var answers = new List<string>();
			for (int i = 1; i <= 5; i++) {
				Assert.Equal("Вправа № " + i + ":", Ui.Get<Label>(fa, "label_counter").Text);
				string gm = (string)Field("word_GM");
				int id = (int)Field("word_id");
				Assert.Equal(Ui.Scalar(AppSettings.gramdbpath, "SELECT sgN FROM tnoun WHERE id = " + id), Ui.Get<Label>(fa, "label_word").Text);
				Assert.Equal(GrammarData.get_GM_name(gm) + "\n(" + GrammarData.get_GM_question(gm) + ")", Ui.Get<Label>(fa, "label_GM").Text);
				// A right answer may list several variants separated by commas; the first variant
				// is typed once and four wrong answers follow, giving a mark of 1 of 5.
				string right = (string)Ui.Scalar(AppSettings.gramdbpath, "SELECT " + gm + " FROM tnoun WHERE id = " + id);
				Ui.Get<TextBox>(fa, "tb_answer").Text = i == 1 ? right.Split(',')[0] : "nie wiem";
				answers.AddRange(Ui.Click(fa, "btn_answer"));
				// answers[1] is the second exercise's feedback, since each answer click opens one
				// message box.
				if (i == 2) Assert.Equal("Ні!\nПравильна відповідь:\n" + right, answers[1]);
			}
			Assert.Equal("Правильно!", answers[0]);
			Assert.Equal("Вітаємо! Серію з 5 вправ завершено.\nВаша оцінка: 1 із 5", answers[5]);
			// One curwork row is recorded per answer, so five for the student with userid 2.
			Assert.Equal(5L, Ui.Scalar(AppSettings.userdbpath, "SELECT count(*) FROM curwork WHERE userid = 2"));

			Assert.Empty(Ui.Close(fa));
			Assert.False(fa.Visible);
			Assert.True(Form_student_main.FS.Visible);
			Ui.Click(Form_student_main.FS, "btn_autom");
			// The reopened series reuses the same window object and restarts its counter at 1.
			Assert.Equal("Вправа № 1:", Ui.Get<Label>(fa, "label_counter").Text);
		}

		[Fact]
		public void Automatic_series_over_a_grammar_database_without_nouns_shows_the_null_marker() {
			Ui.Scalar(AppSettings.gramdbpath, "DROP TABLE tnoun");
			Ui.Click(Form_student_main.FS, "btn_autom");
			Form fa = Autom();
			Assert.Equal("Вправа № 1:", Ui.Get<Label>(fa, "label_counter").Text);
			Assert.Equal("[null]", Ui.Get<Label>(fa, "label_word").Text);
		}

		[Fact]
		public void An_answer_matches_either_variant_without_punctuation_but_not_in_capitals() {
			Ui.Click(Form_student_main.FS, "btn_autom");
			Form fa = Autom();
			MethodInfo give = typeof(Form_autom).GetMethod("give_generated_exercise", BindingFlags.Instance | BindingFlags.NonPublic);
			var said = new List<string>();
			foreach (string answer in new[] { "człowiecze!", "człowieku", "Człowieku" }) {
				// Forcing word 10 in the sgV case before give_generated_exercise makes the
				// expected answer "człowieku, człowiecze". "człowiecze!" passes despite the mark,
				// but "Człowieku" fails on case.
				typeof(Form_autom).GetField("word_id", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, 10);
				typeof(Form_autom).GetField("word_GM", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, "sgV");
				give.Invoke(fa, null);
				Ui.Get<TextBox>(fa, "tb_answer").Text = answer;
				said.AddRange(Ui.Click(fa, "btn_answer"));
			}
			Assert.Equal(new[] { "Правильно!", "Правильно!", "Ні!\nПравильна відповідь:\nczłowieku, człowiecze" }, said.GetRange(0, 3));
		}

		[Fact]
		public void Polish_letter_buttons_insert_at_the_caret_or_replace_the_selection() {
			Ui.Click(Form_student_main.FS, "btn_autom");
			Form fa = Autom();
			TextBox tb = Ui.Get<TextBox>(fa, "tb_answer");
			tb.Text = "kt";
			// The caret sits between k and t, so ó goes in there and the caret moves past it to 2.
			tb.SelectionStart = 1;
			Ui.Click(fa, "btn_o2");
			Assert.Equal("kót", tb.Text);
			Assert.Equal(2, tb.SelectionStart);
			// Selecting the first letter makes the ż button replace it instead of inserting.
			tb.Select(0, 1);
			Ui.Click(fa, "btn_z3");
			Assert.Equal("żót", tb.Text);
		}

		[Fact]
		public void Preloaded_series_walks_the_seeded_exercises_to_the_end_and_returns_to_the_menu() {
			Ui.Click(Form_student_main.FS, "btn_preloaded");
			Form fp = null;
			foreach (Form f in Application.OpenForms)
				if (f is Form_preloaded && f.Visible) fp = f;
			Assert.StartsWith("Напишіть правильну відповідь.\nСлово: 1\nВідмінок: 1", Ui.Get<Label>(fp, "label_exercise_text").Text);
			// Four answer clicks step through the seeded exercises to the closing text and disable
			// the answer button.
			for (int i = 0; i < 4; i++) Ui.Click(fp, "btn_answer");
			Assert.Equal("Вітаємо! Серію вправ завершено.", Ui.Get<Label>(fp, "label_exercise_text").Text);
			Assert.False(Ui.Get<Button>(fp, "btn_answer").Enabled);
			Assert.Empty(Ui.Close(fp));
			Assert.False(fp.Visible);
			Assert.True(Form_student_main.FS.Visible);
		}
	}
}
