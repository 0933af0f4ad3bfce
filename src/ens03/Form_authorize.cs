/*
 * Signs users in and registers new accounts from one window. btn_login_Click looks the login up
 * through GrammarQueries and compares the stored password with the typed one. On a match it stores
 * the name and id in static fields, opens a new teacher or student menu according to the stored
 * role, and hides itself. btn_register_Click checks the fields and rejects a login that is already
 * in use. It then writes a user row and, for a student only, a second row with the student's
 * details. Registration does not sign the new user in.
 */
namespace ens03 {
using System;
using System.Windows.Forms;
using System.Drawing;

public class Form_authorize : Form {
//---Elements---
    private System.ComponentModel.IContainer components = null;
    private Label label_login;
    private Label label_pwd;
    private TextBox tb_login;
    private TextBox tb_pwd;
    private Button btn_login;
    private GroupBox gb_register;
    private Label label_role;
    private Label label_spec;
    private Label label_native;
    private Label label_foreign;
    private Label label_level;
    private ComboBox cb_role;
    private TextBox tb_spec;
    private TextBox tb_native;
    private TextBox tb_foreign1;
    private TextBox tb_foreign2;
    private ComboBox cb_level;
    private Button btn_register;
    // The signed-in user, read by the menus and the exercise forms.
    public static string username = "";
    /// <summary>
    /// Stays 0 until a successful sign-in sets it to the id returned with the login.
    /// </summary>
    public static int user_id = 0;
    // The sign-in window, shown again when a user signs out.
    public static Form FL = null;
//---Constructor---
    public Form_authorize () {
        InitializeComponent();
        // FL is set to the newest instance each time one is built. The menus call FL.Show() on
        // sign-out, so this constructor must have run before any menu is created.
        FL = this;
    } //Form_authorize ()
//---Destructor---
    protected override void Dispose (bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose (disposing);
    } //Dispose
//---Designer's initialization---
    private void InitializeComponent () {
        label_login = new System.Windows.Forms.Label();
        label_pwd = new System.Windows.Forms.Label();
        tb_login = new System.Windows.Forms.TextBox();
        tb_pwd = new System.Windows.Forms.TextBox();
        btn_login = new System.Windows.Forms.Button();
        gb_register = new System.Windows.Forms.GroupBox();
        label_role = new System.Windows.Forms.Label();
        label_spec = new System.Windows.Forms.Label();
        label_native = new System.Windows.Forms.Label();
        label_foreign = new System.Windows.Forms.Label();
        label_level = new System.Windows.Forms.Label();
        cb_role = new System.Windows.Forms.ComboBox();
        tb_spec = new System.Windows.Forms.TextBox();
        tb_native = new System.Windows.Forms.TextBox();
        tb_foreign1 = new System.Windows.Forms.TextBox();
        tb_foreign2 = new System.Windows.Forms.TextBox();
        cb_level = new System.Windows.Forms.ComboBox();
        btn_register = new System.Windows.Forms.Button();
        gb_register.SuspendLayout();
        SuspendLayout();
        //
        // label_login, tb_login, label_pwd, tb_pwd
        //
        label_login.Location = new System.Drawing.Point(23, 25);
        label_login.Size = new System.Drawing.Size(150, 24);
        label_login.Text = "Логін:";
        tb_login.Location = new System.Drawing.Point(180, 22);
        tb_login.Name = "tb_login";
        tb_login.Size = new System.Drawing.Size(284, 24);
        tb_login.TabIndex = 0;
        label_pwd.Location = new System.Drawing.Point(23, 60);
        label_pwd.Size = new System.Drawing.Size(150, 24);
        label_pwd.Text = "Пароль:";
        tb_pwd.Location = new System.Drawing.Point(180, 57);
        tb_pwd.Name = "tb_pwd";
        // PasswordChar only masks what is shown on screen. Text still holds the typed password,
        // and the handlers below read it.
        tb_pwd.PasswordChar = '*';
        tb_pwd.Size = new System.Drawing.Size(284, 24);
        tb_pwd.TabIndex = 1;
        //
        // btn_login
        //
        btn_login.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        btn_login.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_login.Location = new System.Drawing.Point(180, 92);
        btn_login.Name = "btn_login";
        btn_login.Size = new System.Drawing.Size(284, 45);
        btn_login.TabIndex = 2;
        btn_login.Text = "Увійти";
        btn_login.UseVisualStyleBackColor = false;
        btn_login.Click += new System.EventHandler (btn_login_Click);
        //
        // gb_register: role, and for a student speciality, languages and the desired level
        //
        label_role.Location = new System.Drawing.Point(10, 28);
        label_role.Size = new System.Drawing.Size(150, 24);
        label_role.Text = "Роль:";
        cb_role.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        // Index 0 is the student role and index 1 the teacher role. btn_register_Click relies on
        // this order.
        cb_role.Items.AddRange(new object[] { "студент", "викладач" });
        cb_role.Location = new System.Drawing.Point(167, 25);
        cb_role.Name = "cb_role";
        cb_role.Size = new System.Drawing.Size(274, 24);
        cb_role.TabIndex = 3;
        label_spec.Location = new System.Drawing.Point(10, 63);
        label_spec.Size = new System.Drawing.Size(150, 24);
        label_spec.Text = "Спеціальність:";
        tb_spec.Location = new System.Drawing.Point(167, 60);
        tb_spec.Name = "tb_spec";
        tb_spec.Size = new System.Drawing.Size(274, 24);
        tb_spec.TabIndex = 4;
        label_native.Location = new System.Drawing.Point(10, 98);
        label_native.Size = new System.Drawing.Size(150, 24);
        label_native.Text = "Рідна мова:";
        tb_native.Location = new System.Drawing.Point(167, 95);
        tb_native.Name = "tb_native";
        tb_native.Size = new System.Drawing.Size(274, 24);
        tb_native.TabIndex = 5;
        label_foreign.Location = new System.Drawing.Point(10, 133);
        label_foreign.Size = new System.Drawing.Size(150, 24);
        label_foreign.Text = "Іноземні мови:";
        tb_foreign1.Location = new System.Drawing.Point(167, 130);
        tb_foreign1.Name = "tb_foreign1";
        tb_foreign1.Size = new System.Drawing.Size(132, 24);
        tb_foreign1.TabIndex = 6;
        tb_foreign2.Location = new System.Drawing.Point(309, 130);
        tb_foreign2.Name = "tb_foreign2";
        tb_foreign2.Size = new System.Drawing.Size(132, 24);
        tb_foreign2.TabIndex = 7;
        label_level.Location = new System.Drawing.Point(10, 168);
        label_level.Size = new System.Drawing.Size(150, 24);
        label_level.Text = "Бажаний рівень:";
        // The order is the level that query_register_student takes: 0 vidm, 1 dobre, 2 zadov.
        cb_level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cb_level.Items.AddRange(new object[] { "відмінно", "добре", "задовільно" });
        cb_level.Location = new System.Drawing.Point(167, 165);
        cb_level.Name = "cb_level";
        cb_level.Size = new System.Drawing.Size(274, 24);
        cb_level.TabIndex = 8;
        btn_register.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        btn_register.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_register.Location = new System.Drawing.Point(167, 200);
        btn_register.Name = "btn_register";
        btn_register.Size = new System.Drawing.Size(274, 40);
        btn_register.TabIndex = 9;
        btn_register.Text = "Зареєструватися";
        btn_register.UseVisualStyleBackColor = false;
        btn_register.Click += new System.EventHandler (btn_register_Click);
        gb_register.Controls.Add (label_role);
        gb_register.Controls.Add (cb_role);
        gb_register.Controls.Add (label_spec);
        gb_register.Controls.Add (tb_spec);
        gb_register.Controls.Add (label_native);
        gb_register.Controls.Add (tb_native);
        gb_register.Controls.Add (label_foreign);
        gb_register.Controls.Add (tb_foreign1);
        gb_register.Controls.Add (tb_foreign2);
        gb_register.Controls.Add (label_level);
        gb_register.Controls.Add (cb_level);
        gb_register.Controls.Add (btn_register);
        gb_register.Location = new System.Drawing.Point(13, 155);
        gb_register.Name = "gb_register";
        gb_register.Size = new System.Drawing.Size(451, 252);
        gb_register.Text = "Реєстрація (логін і пароль — з полів вище)";
        //
        // Form_authorize
        //
        AcceptButton = btn_login;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(500, 425);
        Controls.Add (label_login);
        Controls.Add (tb_login);
        Controls.Add (label_pwd);
        Controls.Add (tb_pwd);
        Controls.Add (btn_login);
        Controls.Add (gb_register);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        Name = "Form_authorize";
        Text = "Witamy! Вхід до системи";
        gb_register.ResumeLayout (false);
        gb_register.PerformLayout ();
        ResumeLayout (false);
        PerformLayout ();
    } //InitializeComponent ()
//---Algo---
    private void btn_login_Click (object sender, EventArgs e) {
        int id = 0;
        string pwd, role;
        // Empty fields are rejected before any database lookup.
        if (tb_login.Text == "" || tb_pwd.Text == "") {
            MessageBox.Show("Введіть логін і пароль.", Text);
            return;
        }
        // An unknown login and a wrong password give the same message. The password comparison is
        // exact and case-sensitive, and || skips it when the lookup fails.
        if (!GrammarQueries.query_find_user_by_login(tb_login.Text, ref id, out pwd, out role) || pwd != tb_pwd.Text) {
            MessageBox.Show("Неправильний логін або пароль.", Text);
            return;
        }
        // The name and id are stored before the menu is built, because the menu's constructor
        // reads Form_authorize.username for its title.
        username = tb_login.Text;
        user_id = id;
        // The password box is cleared, so when this window is shown again on sign-out only the
        // login is still filled in.
        tb_pwd.Text = "";
        // A new menu each time, so its title carries the name just signed in.
        Form menu = (role == "teacher") ? new Form_teacher_main() : (Form)new Form_student_main();
        // Only the exact role "teacher" opens the teacher menu. Any other stored value, "student"
        // included, opens the student menu.
        menu.Show();
        // The window is hidden rather than closed, so FL still refers to a live window that the
        // menus can show on sign-out.
        Hide();
    } //btn_login_Click ()
    private void btn_register_Click (object sender, EventArgs e) {
        // With no role picked, SelectedIndex is -1 and student is false. The check below still
        // rejects that case through its SelectedIndex < 0 test.
        bool student = cb_role.SelectedIndex == 0;
        // A teacher needs only a login, a password and a role. A student also needs a speciality,
        // a native language, both foreign languages and a level.
        if (tb_login.Text == "" || tb_pwd.Text == "" || cb_role.SelectedIndex < 0
            || (student && (tb_spec.Text == "" || tb_native.Text == "" || tb_foreign1.Text == ""
                || tb_foreign2.Text == "" || cb_level.SelectedIndex < 0))) {
            MessageBox.Show("Заповніть усі поля для реєстрації.", Text);
            return;
        }
        // A result of 0 is taken to mean the login is free. Any other value stops registration.
        if (GrammarQueries.query_find_userid(tb_login.Text) != 0) {
            MessageBox.Show("Логін \"" + tb_login.Text + "\" уже зайнятий.", Text);
            return;
        }
        // The order of steps matters. query_register_student receives the login, not an id, and ||
        // lets it run only after query_register_user has succeeded. A teacher gets just the user
        // row. The role is stored as "student" or "teacher", and btn_login_Click tests for the
        // word "teacher".
        if (!GrammarQueries.query_register_user(tb_login.Text, tb_pwd.Text, student ? "student" : "teacher")
            || (student && !GrammarQueries.query_register_student(tb_login.Text, tb_spec.Text, tb_native.Text,
                tb_foreign1.Text, tb_foreign2.Text, cb_level.SelectedIndex))) {
            MessageBox.Show("Не вдалося зареєструвати обліковий запис.", Text);
            return;
        }
        // Registration leaves all fields filled and signs no one in. Pressing the login button
        // next uses the same login and password.
        MessageBox.Show("Обліковий запис \"" + tb_login.Text + "\" створено, можна увійти.", Text);
    } //btn_register_Click ()
} //Form_authorize

} //ens03
