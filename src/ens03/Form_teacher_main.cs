/*
 * Implements the teacher's main menu window: four buttons, laid out as a 2×2 grid, each opening a
 * separate tool window. Each tool window is created on its first request, kept in a static field,
 * and reused on later clicks. The menu is constructed after sign-in: it reads
 * Form_authorize.username for its title and publishes itself through the static TeacherMain.
 * Closing the window never destroys it. The user is asked to confirm, and on Yes the name is
 * cleared, this form is hidden and the sign-in form Form_authorize.FL is shown again.
 */
namespace ens03 {
using System;
using System.Windows.Forms;
using System.Drawing;

public class Form_teacher_main : Form {
//---Elements---
    private System.ComponentModel.IContainer components = null;
    private Button btn_add;
    private Button btn_simulate;
    private Button btn_transf;
    private Button btn_vocab;
    /// <summary>
    /// Static handle to the most recently constructed menu form, assigned in the constructor.
    /// </summary>
    public static Form TeacherMain = null;
//---Constructor---
    public Form_teacher_main () {
        InitializeComponent();
        TeacherMain = this;
        // Built only for a signed-in teacher, so the buttons that InitializeComponent disables work here.
        btn_add.Enabled = btn_simulate.Enabled = btn_transf.Enabled = btn_vocab.Enabled = true;
        // Replaces the fixed designer title set in InitializeComponent with a greeting that
        // carries the signed-in user's name.
        Text = "Ласкаво просимо, " + Form_authorize.username;
    } //Form_teacher_main ()
//---Destructor---
    protected override void Dispose (bool disposing) {
        // Releases only the designer container. The buttons are owned through Controls and are
        // disposed by base.Dispose.
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose (disposing);
    } //Dispose
//---Designer's initialization---
    private void InitializeComponent () {
        btn_add = new System.Windows.Forms.Button();
        btn_simulate = new System.Windows.Forms.Button();
        btn_transf = new System.Windows.Forms.Button();
        btn_vocab = new System.Windows.Forms.Button();
        // Layout is suspended while the buttons are configured and added, then resumed once at the
        // end of the method.
        SuspendLayout();
        //
        // btn_add
        //
        btn_add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        // All four buttons start disabled; the constructor enables them.
        btn_add.Enabled = false;
        btn_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        // The four positions form a grid: add at (23,25) and transf at (262,25) on top, vocab at
        // (23,169) and simulate at (262,168) below, inside a 500×293 client area.
        btn_add.Location = new System.Drawing.Point(23, 25);
        btn_add.Name = "btn_add";
        btn_add.Size = new System.Drawing.Size(202, 102);
        btn_add.TabIndex = 4;
        btn_add.Text = "Додання вправ на правила";
        btn_add.UseVisualStyleBackColor = false;
        // Wiring the four Click handlers here means each one only has an effect once the
        // constructor enables its button.
        btn_add.Click += new System.EventHandler (btn_add_Click);
        //
        // btn_simulate
        //
        btn_simulate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
        btn_simulate.Enabled = false;
        btn_simulate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_simulate.Location = new System.Drawing.Point(262, 168);
        btn_simulate.Name = "btn_simulate";
        btn_simulate.Size = new System.Drawing.Size(202, 90);
        btn_simulate.TabIndex = 4;
        btn_simulate.Text = "Імітаційне моделювання";
        btn_simulate.UseVisualStyleBackColor = false;
        btn_simulate.Click += new System.EventHandler (btn_simulate_Click);
        //
        // btn_transf
        //
        btn_transf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
        btn_transf.Enabled = false;
        btn_transf.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_transf.Location = new System.Drawing.Point(262, 25);
        btn_transf.Name = "btn_transf";
        btn_transf.Size = new System.Drawing.Size(202, 102);
        btn_transf.TabIndex = 4;
        btn_transf.Text = "Приклади перетворень при словозміні";
        btn_transf.UseVisualStyleBackColor = false;
        btn_transf.Click += new System.EventHandler (btn_transf_Click);
        //
        // btn_vocab
        //
        btn_vocab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        btn_vocab.Enabled = false;
        btn_vocab.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_vocab.Location = new System.Drawing.Point(23, 169);
        btn_vocab.Name = "btn_vocab";
        btn_vocab.Size = new System.Drawing.Size(202, 89);
        btn_vocab.TabIndex = 4;
        btn_vocab.Text = "Розмітка лексики";
        btn_vocab.UseVisualStyleBackColor = false;
        btn_vocab.Click += new System.EventHandler (btn_vocab_Click);
        //
        // Form_teacher_main
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(500, 293);
        Controls.Add (btn_vocab);
        Controls.Add (btn_simulate);
        Controls.Add (btn_transf);
        Controls.Add (btn_add);
        Name = "Form_teacher_main";
        Text = "Witamy! Ласкаво просимо!";
        // Every close request, including the title-bar X, goes through this handler, which always
        // cancels the close.
        FormClosing += new System.Windows.Forms.FormClosingEventHandler (Form_teacher_main_FormClosing);
        ResumeLayout (false);
    } //InitializeComponent ()
//---Podwindows---
    private static Form FAdd = null;
    private static Form FTransf = null;
    private static Form FSim = null;
    private static Form FVoc = null;
//---Algo---
    private void btn_add_Click (object sender, EventArgs e) {
        // The tool window is built only on the first click. Later clicks reuse the same instance
        // and keep its state.
        if (FAdd == null) {
            FAdd = new Form_add();
        }
        // Show makes the window visible if it was hidden, setting Normal restores it if minimized,
        // and Activate brings it to the front, so a click works from any of these states.
        FAdd.Show();
        FAdd.WindowState = FormWindowState.Normal;
        FAdd.Activate();
    } //btn_add_Click ()
    private void btn_simulate_Click (object sender, EventArgs e) {
        if (FSim == null) {
            // Same create-once-then-reuse pattern as btn_add_Click, applied to the simulation
            // window.
            FSim = new Form_simulate();
        }
        FSim.Show();
        FSim.WindowState = FormWindowState.Normal;
        FSim.Activate();
    } //btn_simulate_Click ()
    private void btn_transf_Click (object sender, EventArgs e) {
        if (FTransf == null) {
            // Same lazy create-and-reuse pattern, applied to the transformation examples window.
            FTransf = new Form_transf_view();
        }
        FTransf.Show();
        FTransf.WindowState = FormWindowState.Normal;
        FTransf.Activate();
    } //btn_transf_Click ()
    private void btn_vocab_Click (object sender, EventArgs e) {
        if (FVoc == null) {
            // Same lazy create-and-reuse pattern, applied to the vocabulary window.
            FVoc = new Form_vocab();
        }
        FVoc.Show();
        FVoc.WindowState = FormWindowState.Normal;
        FVoc.Activate();
    } //btn_vocab_Click ()
    private void Form_teacher_main_FormClosing (object sender, FormClosingEventArgs e) {
        // The cancel is set before asking, so choosing No, or closing the dialog, leaves the form
        // open.
        e.Cancel = true;
        // Button2 (No) is the default, so pressing Enter does not sign the teacher out.
        if (MessageBox.Show(Form_authorize.username
        + ", Ви дійсно хочете завершити роботу з цим обліковим записом викладача?",
            "Вихід із облікового запису викладача \"" + Form_authorize.username + "\"",
            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
            MessageBoxDefaultButton.Button2)
        == DialogResult.Yes) {
            // Clears the name so a later sign-in starts fresh. The constructor reads it again only
            // when a new menu form is built.
            Form_authorize.username = ""; //оскільки зараз повернемось на Ф1
            // The form is hidden rather than closed, so it and its cached tool windows stay alive
            // while the sign-in form is shown.
            Hide();
            Form_authorize.FL.Show();
        }
    } //Form_teacher_main_FormClosing ()
} //Form_teacher_main

} //ens03
