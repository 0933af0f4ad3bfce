/*
 * Lists the marked-up vocabulary: nouns with their gender, anim and person values in a read-only
 * grid, and adjectives by their sgMN form in a list. Both are loaded once in the constructor. The
 * static noun_text also supplies the display text for a noun row to the other forms that list
 * nouns. Closing by the user only hides the window.
 */
namespace ens03 {
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

public class Form_vocab : Form {
//---Elements---
    private System.ComponentModel.IContainer components = null;
    private Label label_nouns;
    private Label label_adjs;
    private DataGridView dgv_nouns;
    private ListBox lb_adjs;
//---Constructor---
    public Form_vocab () {
        InitializeComponent();
        foreach (DataRow dr in GrammarQueries.query_load_nouns()) {
            // The four values fill the four columns set up in InitializeComponent, in header
            // order. The marks are shown as stored, without conversion.
            dgv_nouns.Rows.Add(noun_text(dr), dr["gender"], dr["anim"], dr["person"]);
        }
        foreach (DataRow dr in GrammarQueries.query_load_adjs()) {
            // Each adjective appears only by its sgMN value.
            lb_adjs.Items.Add(dr["sgMN"]);
        }
    } //Form_vocab ()
    // A noun by its sgN, or, for a plurale tantum (empty sgN), by its plural.
    public static string noun_text (DataRow noun) {
        // An empty sgN marks a plurale tantum. In that case the noun's plural row is fetched by id
        // and its plN is returned, which costs one extra query per call for such a noun.
        if (noun["sgN"].ToString() != "") return noun["sgN"].ToString();
        return GrammarQueries.query_load_noun_pl_t(Convert.ToInt32(noun["id"]))["plN"].ToString();
    } //noun_text ()
//---Destructor---
    protected override void Dispose (bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose (disposing);
    } //Dispose
//---Designer's initialization---
    private void InitializeComponent () {
        label_nouns = new System.Windows.Forms.Label();
        label_adjs = new System.Windows.Forms.Label();
        dgv_nouns = new System.Windows.Forms.DataGridView();
        lb_adjs = new System.Windows.Forms.ListBox();
        ((System.ComponentModel.ISupportInitialize)(dgv_nouns)).BeginInit();
        SuspendLayout();
        //
        // label_nouns, label_adjs
        //
        label_nouns.Location = new System.Drawing.Point(12, 9);
        label_nouns.Size = new System.Drawing.Size(300, 24);
        label_nouns.Text = "Іменники";
        label_adjs.Location = new System.Drawing.Point(480, 9);
        label_adjs.Size = new System.Drawing.Size(200, 24);
        label_adjs.Text = "Прикметники";
        //
        // dgv_nouns: the noun and its marks, read only
        //
        dgv_nouns.AllowUserToAddRows = false;
        dgv_nouns.AllowUserToDeleteRows = false;
        // ColumnCount creates four unbound text columns. It must be set before the constructor
        // adds rows of four values.
        dgv_nouns.ColumnCount = 4;
        dgv_nouns.Columns[0].HeaderText = "Слово";
        dgv_nouns.Columns[1].HeaderText = "Рід";
        dgv_nouns.Columns[2].HeaderText = "Істота";
        dgv_nouns.Columns[3].HeaderText = "Особа";
        dgv_nouns.Location = new System.Drawing.Point(12, 36);
        dgv_nouns.Name = "dgv_nouns";
        dgv_nouns.ReadOnly = true;
        dgv_nouns.RowHeadersVisible = false;
        dgv_nouns.Size = new System.Drawing.Size(450, 380);
        dgv_nouns.TabIndex = 0;
        //
        // lb_adjs
        //
        lb_adjs.Location = new System.Drawing.Point(480, 36);
        lb_adjs.Name = "lb_adjs";
        lb_adjs.Size = new System.Drawing.Size(200, 380);
        lb_adjs.TabIndex = 1;
        //
        // Form_vocab
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(695, 430);
        Controls.Add (label_nouns);
        Controls.Add (label_adjs);
        Controls.Add (dgv_nouns);
        Controls.Add (lb_adjs);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        Name = "Form_vocab";
        Text = "Розмітка лексики";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler (Form_vocab_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(dgv_nouns)).EndInit();
        ResumeLayout (false);
    } //InitializeComponent ()
//---Algo---
    private void Form_vocab_FormClosing (object sender, FormClosingEventArgs e) {
        if (e.CloseReason == CloseReason.UserClosing) {
            // The window is hidden instead of closed, so the grid and the list keep what was
            // loaded and are not filled again when the window is shown.
            e.Cancel = true;
            Hide();
        }
    } //Form_vocab_FormClosing ()
} //Form_vocab

} //ens03
