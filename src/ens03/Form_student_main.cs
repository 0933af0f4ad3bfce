/*
 * Shows the student menu after sign-in, with two buttons that open the automatic exercise series
 * and the teacher's exercises. Each button creates its window once, keeps it in a static field,
 * and on later clicks only shows and activates it, so that window outlives sign-outs and later
 * menus. Closing the menu asks for confirmation. On Yes it clears the user name, hides the menu
 * and shows the sign-in window again.
 */
namespace ens03 {
using System;
using System.Windows.Forms;
using System.Drawing;

public class Form_student_main : Form {
//---Elements---
    private System.ComponentModel.IContainer components = null;
    private Button btn_autom;
    private Button btn_preloaded;
    // Static handle to the student menu, where the exercise forms return on close.
    public static Form FS = null;
//---Constructor---
    public Form_student_main () {
        InitializeComponent();
        // Every new menu overwrites FS, so after a second sign-in FS refers to the newest menu and
        // not to the hidden one.
        FS = this;
        // The title uses the name that btn_login_Click stored just before it built this menu.
        Text = "Ласкаво просимо, " + Form_authorize.username;
    } //Form_student_main ()
//---Destructor---
    protected override void Dispose (bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose (disposing);
    } //Dispose
//---Designer's initialization---
    private void InitializeComponent () {
        btn_autom = new System.Windows.Forms.Button();
        btn_preloaded = new System.Windows.Forms.Button();
        SuspendLayout();
        //
        // btn_autom
        //
        btn_autom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        btn_autom.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_autom.Location = new System.Drawing.Point(23, 25);
        btn_autom.Name = "btn_autom";
        btn_autom.Size = new System.Drawing.Size(202, 102);
        btn_autom.TabIndex = 0;
        btn_autom.Text = "Автоматична серія вправ";
        btn_autom.UseVisualStyleBackColor = false;
        btn_autom.Click += new System.EventHandler (btn_autom_Click);
        //
        // btn_preloaded
        //
        btn_preloaded.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        btn_preloaded.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_preloaded.Location = new System.Drawing.Point(262, 25);
        btn_preloaded.Name = "btn_preloaded";
        btn_preloaded.Size = new System.Drawing.Size(202, 102);
        btn_preloaded.TabIndex = 1;
        btn_preloaded.Text = "Вправи викладача";
        btn_preloaded.UseVisualStyleBackColor = false;
        btn_preloaded.Click += new System.EventHandler (btn_preloaded_Click);
        //
        // Form_student_main
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(500, 155);
        Controls.Add (btn_preloaded);
        Controls.Add (btn_autom);
        Name = "Form_student_main";
        Text = "Witamy! Ласкаво просимо!";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler (Form_student_main_FormClosing);
        ResumeLayout (false);
    } //InitializeComponent ()
//---Podwindows---
    private static Form FAutom = null;
    private static Form FPre = null;
//---Algo---
    private void btn_autom_Click (object sender, EventArgs e) {
        if (FAutom == null) {
            FAutom = new Form_autom();
        }
        // The window is shown, restored from minimized and brought to the front. A click while the
        // window is already open therefore makes it visible again instead of creating another one.
        FAutom.Show();
        FAutom.WindowState = FormWindowState.Normal;
        FAutom.Activate();
    } //btn_autom_Click ()
    private void btn_preloaded_Click (object sender, EventArgs e) {
        if (FPre == null) {
            FPre = new Form_preloaded();
        }
        FPre.Show();
        FPre.WindowState = FormWindowState.Normal;
        FPre.Activate();
    } //btn_preloaded_Click ()
    private void Form_student_main_FormClosing (object sender, FormClosingEventArgs e) {
        // As in the teacher menu: closing is cancelled and "Yes" signs out to the login window.
        e.Cancel = true;
        // Button2, which is No, is the default, so pressing Enter keeps the user signed in.
        if (MessageBox.Show(Form_authorize.username
        + ", Ви дійсно хочете завершити роботу з цим обліковим записом студента?",
            "Вихід із облікового запису студента \"" + Form_authorize.username + "\"",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2)
        == DialogResult.Yes) {
            // Only the name is cleared here. The hidden menu is not disposed, and the next sign-in
            // builds a new one.
            Form_authorize.username = "";
            Hide();
            Form_authorize.FL.Show();
        }
    } //Form_student_main_FormClosing ()
} //Form_student_main

} //ens03
