/*
 * Shows, for a chosen noun and singular case, the word form stored for that pair and the chains of
 * transformations linked to it, with an explanation of each step. The constructor fills the noun
 * list from the noun rows and the case list from the fixed cases array, in matching order, and
 * selects the first entry of each. btn_show_Click maps the two indices back to a noun id and a
 * case code, queries GrammarQueries, and writes everything as plain text into the read-only box.
 * Closing by the user only hides the window.
 */
namespace ens03 {
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

public class Form_transf_view : Form {
//---Elements---
    private System.ComponentModel.IContainer components = null;
    private Label label_noun;
    private Label label_case;
    private ComboBox cb_noun;
    private ComboBox cb_case;
    private Button btn_show;
    private RichTextBox rtb_transf;
    /// <summary>
    /// These are the rows behind cb_noun, in the same order as its items.
    /// </summary>
    private DataRow[] nouns;
    // The case codes, as columns of tnoun and as tnounchain.GM.
    private static string[] cases = { "sgN", "sgG", "sgD", "sgA", "sgI", "sgL", "sgV" };
//---Constructor---
    public Form_transf_view () {
        InitializeComponent();
        nouns = GrammarQueries.query_load_nouns();
        foreach (DataRow dr in nouns) {
            cb_noun.Items.Add(Form_vocab.noun_text(dr));
        }
        foreach (string c in cases) {
            // Items are added in array order, so cb_case index i always stands for cases[i]. The
            // text shown is the name that GrammarData gives the code.
            cb_case.Items.Add(GrammarData.get_GM_name(c));
        }
        // Both lists get a selection at once, so btn_show_Click never sees an index of -1. This
        // needs at least one noun row, because index 0 cannot be selected in an empty list.
        cb_noun.SelectedIndex = 0;
        cb_case.SelectedIndex = 0;
    } //Form_transf_view ()
//---Destructor---
    protected override void Dispose (bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose (disposing);
    } //Dispose
//---Designer's initialization---
    private void InitializeComponent () {
        label_noun = new System.Windows.Forms.Label();
        label_case = new System.Windows.Forms.Label();
        cb_noun = new System.Windows.Forms.ComboBox();
        cb_case = new System.Windows.Forms.ComboBox();
        btn_show = new System.Windows.Forms.Button();
        rtb_transf = new System.Windows.Forms.RichTextBox();
        SuspendLayout();
        //
        // label_noun, cb_noun, label_case, cb_case
        //
        label_noun.Location = new System.Drawing.Point(23, 25);
        label_noun.Size = new System.Drawing.Size(100, 24);
        label_noun.Text = "Слово:";
        cb_noun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cb_noun.Location = new System.Drawing.Point(130, 22);
        cb_noun.Name = "cb_noun";
        cb_noun.Size = new System.Drawing.Size(200, 24);
        cb_noun.TabIndex = 0;
        label_case.Location = new System.Drawing.Point(23, 60);
        label_case.Size = new System.Drawing.Size(100, 24);
        label_case.Text = "Відмінок:";
        cb_case.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cb_case.Location = new System.Drawing.Point(130, 57);
        cb_case.Name = "cb_case";
        cb_case.Size = new System.Drawing.Size(400, 24);
        cb_case.TabIndex = 1;
        //
        // btn_show
        //
        btn_show.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
        btn_show.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_show.Location = new System.Drawing.Point(550, 22);
        btn_show.Name = "btn_show";
        btn_show.Size = new System.Drawing.Size(180, 59);
        btn_show.TabIndex = 2;
        btn_show.Text = "Показати";
        btn_show.UseVisualStyleBackColor = false;
        btn_show.Click += new System.EventHandler (btn_show_Click);
        //
        // rtb_transf
        //
        rtb_transf.Location = new System.Drawing.Point(23, 100);
        rtb_transf.Name = "rtb_transf";
        rtb_transf.ReadOnly = true;
        rtb_transf.Size = new System.Drawing.Size(707, 300);
        rtb_transf.TabIndex = 3;
        rtb_transf.Text = "";
        //
        // Form_transf_view
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(755, 425);
        Controls.Add (label_noun);
        Controls.Add (cb_noun);
        Controls.Add (label_case);
        Controls.Add (cb_case);
        Controls.Add (btn_show);
        Controls.Add (rtb_transf);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        Name = "Form_transf_view";
        Text = "Приклади перетворень при словозміні";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler (Form_transf_view_FormClosing);
        ResumeLayout (false);
    } //InitializeComponent ()
//---Algo---
    private void btn_show_Click (object sender, EventArgs e) {
        int noun_id = Convert.ToInt32(nouns[cb_noun.SelectedIndex]["id"]);
        string gm = cases[cb_case.SelectedIndex];
        // Assigning Text replaces the previous result, and every later line is appended with +=.
        // The first line reads like "<noun>, <case name>: <form>".
        rtb_transf.Text = cb_noun.Text + ", " + cb_case.Text + ": " + GrammarQueries.query_find_noun_GF(noun_id, gm);
        List<string> chains = GrammarQueries.query_find_noun_chains(noun_id, gm);
        if (chains.Count == 0) {
            rtb_transf.Text += "\nЛанцюжків перетворень для цього слова і відмінка немає.";
        }
        // A chain lists the ids of its transformations (ttransf) in order, separated by spaces.
        foreach (string chain in chains) {
            rtb_transf.Text += "\n\nЛанцюжок перетворень: " + chain;
            // Splitting on spaces with RemoveEmptyEntries ignores repeated or trailing spaces. A
            // chain "3 7" yields the lines "3: …" and "7: …", each followed by the explanation
            // stored for that id.
            foreach (string et in chain.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) {
                rtb_transf.Text += "\n" + et + ": " + GrammarQueries.query_find_ET_expl(et);
            }
        }
    } //btn_show_Click ()
    private void Form_transf_view_FormClosing (object sender, FormClosingEventArgs e) {
        // Only a close by the user is turned into Hide, so the lists filled in the constructor are
        // loaded once per instance and are not refreshed when the window reappears.
        if (e.CloseReason == CloseReason.UserClosing) {
            e.Cancel = true;
            Hide();
        }
    } //Form_transf_view_FormClosing ()
} //Form_transf_view

} //ens03
