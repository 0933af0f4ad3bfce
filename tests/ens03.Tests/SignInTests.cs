/*
 * Drives the sign-in window as a user would. It covers seeded sign-in, refusals and registration.
 * Each run starts from fresh databases and cleared static windows. Outcomes are read from the
 * message boxes a click opens, from which window is visible, and from the static
 * Form_authorize.user_id.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace ens03.Tests {
	public class SignInTests {
		public SignInTests() { Ui.Fresh(); }

		[Fact]
		public void Seeded_teacher_and_student_sign_in_to_their_menus() {
			List<string> messages;
			Form fl = Ui.SignIn("teacher", "teacher", out messages);
			Assert.Empty(messages);
			// A successful sign-in hides the sign-in window rather than closing it, so it can
			// reappear later.
			Assert.False(fl.Visible);
			Assert.True(Form_teacher_main.TeacherMain.Visible);
			Assert.Equal("Ласкаво просимо, teacher", Form_teacher_main.TeacherMain.Text);
			// The seeded teacher is userid 1 and the seeded student userid 2.
			Assert.Equal(1, Form_authorize.user_id);

			// Closing a menu brings the same sign-in window back into view.
			Ui.Close(Form_teacher_main.TeacherMain);
			Assert.False(Form_teacher_main.TeacherMain.Visible);
			Assert.True(fl.Visible);

			Ui.SignIn("student", "student", out messages);
			Assert.True(Form_student_main.FS.Visible);
			Assert.Equal("Ласкаво просимо, student", Form_student_main.FS.Text);
			Assert.Equal(2, Form_authorize.user_id);
			Ui.Close(Form_student_main.FS);
			Assert.True(fl.Visible);
		}

		[Theory]
		[InlineData("teacher", "wrong", "Неправильний логін або пароль.")]
		[InlineData("nobody", "teacher", "Неправильний логін або пароль.")]
		[InlineData("teacher", "", "Введіть логін і пароль.")]
		public void A_wrong_password_an_unknown_login_or_an_empty_field_is_refused(string login, string pwd, string message) {
			List<string> messages;
			Form fl = Ui.SignIn(login, pwd, out messages);
			Assert.Equal(new[] { message }, messages);
			Assert.True(fl.Visible);
			// A refused sign-in leaves TeacherMain null, because Fresh cleared it and no menu was
			// created.
			Assert.Null(Form_teacher_main.TeacherMain);
		}

		[Fact]
		public void A_student_registered_through_the_window_signs_in_and_has_a_stud_row_at_the_chosen_level() {
			var fl = new Form_authorize();
			fl.Show();
			Ui.Get<TextBox>(fl, "tb_login").Text = "olena";
			Ui.Get<TextBox>(fl, "tb_pwd").Text = "haslo";
			Ui.Get<ComboBox>(fl, "cb_role").SelectedIndex = 0;
			Ui.Get<TextBox>(fl, "tb_spec").Text = "Філологія";
			Ui.Get<TextBox>(fl, "tb_native").Text = "українська";
			Ui.Get<TextBox>(fl, "tb_foreign1").Text = "польська";
			Ui.Get<TextBox>(fl, "tb_foreign2").Text = "англійська";
			// The level box is still unselected, so registration is refused even though every text
			// field is filled.
			Assert.Equal(new[] { "Заповніть усі поля для реєстрації." }, Ui.Click(fl, "btn_register"));

			// Level index 1 is expected to be stored as the value AppSettings.dobre.
			Ui.Get<ComboBox>(fl, "cb_level").SelectedIndex = 1;
			Assert.Equal(new[] { "Обліковий запис \"olena\" створено, можна увійти." }, Ui.Click(fl, "btn_register"));
			Assert.Equal(AppSettings.dobre, Convert.ToDouble(Ui.Scalar(AppSettings.userdbpath,
				"SELECT desiredlevel FROM stud NATURAL JOIN user WHERE login = 'olena'")));
			// Registering the same login again is refused, leaving two stud rows: the seeded
			// student's and olena's.
			Assert.Equal(new[] { "Логін \"olena\" уже зайнятий." }, Ui.Click(fl, "btn_register"));
			Assert.Equal(2L, Ui.Scalar(AppSettings.userdbpath, "SELECT count(*) FROM stud"));

			List<string> messages;
			Ui.SignIn("olena", "haslo", out messages);
			Assert.Empty(messages);
			Assert.True(Form_student_main.FS.Visible);
		}
	}
}
