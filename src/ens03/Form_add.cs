/*
 * Lets a user add one exercise by picking a rule, a noun and an exercise type, and by setting the
 * number of variants and the answer time. The constructor loads the rule rows and noun rows once
 * and fills the two lists from them in the same order, so an index picked in a list is also the
 * index of its row in rules or nouns. btn_add_Click turns the selections into ids and numbers and
 * passes them to GrammarQueries.query_insert_exercise. Closing by the user only hides the form, so
 * the loaded lists and the last choices are kept when it is shown again.
 */
namespace ens03 {
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

public class Form_add : Form {
//---Elements---
    private System.ComponentModel.IContainer components = null;
    private Label label_rule;
    private Label label_noun;
    private Label label_type;
    private Label label_variants;
    private Label label_time;
    private ComboBox cb_rule;
    private ComboBox cb_noun;
    private ComboBox cb_type;
    private NumericUpDown nud_variants;
    private NumericUpDown nud_time;
    private Button btn_add;
    // Rows behind the two lists, index for index.
    private DataRow[] rules;
    private DataRow[] nouns;
//---Constructor---
    public Form_add () {
        InitializeComponent();
        // The rules of topic 1, the only topic the preloaded series reads.
        rules = GrammarQueries.query_load_rules(1);
        // Each entry reads "elementid. rulename". Items are appended in row order and the list is
        // not sorted, which keeps cb_rule.Items[i] paired with rules[i].
        foreach (DataRow dr in rules) {
            cb_rule.Items.Add(dr["elementid"] + ". " + dr["rulename"]);
        }
        // Nouns are shown through Form_vocab.noun_text, so a plural-only noun appears under its
        // plural form. The pairing of cb_noun.Items[i] with nouns[i] works the same way as for
        // rules.
        nouns = GrammarQueries.query_load_nouns();
        foreach (DataRow dr in nouns) {
            cb_noun.Items.Add(Form_vocab.noun_text(dr));
        }
    } //Form_add ()
//---Destructor---
    protected override void Dispose (bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose (disposing);
    } //Dispose
//---Designer's initialization---
    private void InitializeComponent () {
        label_rule = new System.Windows.Forms.Label();
        label_noun = new System.Windows.Forms.Label();
        label_type = new System.Windows.Forms.Label();
        label_variants = new System.Windows.Forms.Label();
        label_time = new System.Windows.Forms.Label();
        cb_rule = new System.Windows.Forms.ComboBox();
        cb_noun = new System.Windows.Forms.ComboBox();
        cb_type = new System.Windows.Forms.ComboBox();
        nud_variants = new System.Windows.Forms.NumericUpDown();
        nud_time = new System.Windows.Forms.NumericUpDown();
        btn_add = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(nud_variants)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(nud_time)).BeginInit();
        SuspendLayout();
        //
        // labels
        //
        label_rule.Location = new System.Drawing.Point(23, 25);
        label_rule.Size = new System.Drawing.Size(200, 24);
        label_rule.Text = "Правило:";
        label_noun.Location = new System.Drawing.Point(23, 60);
        label_noun.Size = new System.Drawing.Size(200, 24);
        label_noun.Text = "Слово:";
        label_type.Location = new System.Drawing.Point(23, 95);
        label_type.Size = new System.Drawing.Size(200, 24);
        label_type.Text = "Тип вправи:";
        label_variants.Location = new System.Drawing.Point(23, 130);
        label_variants.Size = new System.Drawing.Size(200, 24);
        label_variants.Text = "Кількість варіантів:";
        label_time.Location = new System.Drawing.Point(23, 165);
        label_time.Size = new System.Drawing.Size(200, 24);
        label_time.Text = "Час на відповідь, с:";
        //
        // cb_rule, cb_noun, cb_type
        //
        cb_rule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cb_rule.Location = new System.Drawing.Point(230, 22);
        cb_rule.Name = "cb_rule";
        cb_rule.Size = new System.Drawing.Size(480, 24);
        cb_rule.TabIndex = 0;
        cb_noun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cb_noun.Location = new System.Drawing.Point(230, 57);
        cb_noun.Name = "cb_noun";
        cb_noun.Size = new System.Drawing.Size(480, 24);
        cb_noun.TabIndex = 1;
        // Types 1 to 4, in the order and words of Form_preloaded.
        cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        cb_type.Items.AddRange(new object[] { "Напишіть правильну відповідь.", "Оберіть правильний варіант.",
            "Доповніть речення.", "Знайдіть помилку." });
        cb_type.Location = new System.Drawing.Point(230, 92);
        cb_type.Name = "cb_type";
        cb_type.Size = new System.Drawing.Size(480, 24);
        cb_type.TabIndex = 2;
        //
        // nud_variants, nud_time
        //
        nud_variants.Location = new System.Drawing.Point(230, 127);
        // The BeginInit calls above make the control defer its range checks until EndInit, so the
        // start value of 1 and the range of 1 to 10 can be set in any order.
        nud_variants.Minimum = new decimal(1);
        nud_variants.Maximum = new decimal(10);
        nud_variants.Name = "nud_variants";
        nud_variants.Size = new System.Drawing.Size(100, 24);
        nud_variants.TabIndex = 3;
        nud_variants.Value = new decimal(1);
        // The arrows move the answer time in 5-second steps between 5 and 600, starting at 30: 30,
        // 35, 40 and so on.
        nud_time.Increment = new decimal(5);
        nud_time.Location = new System.Drawing.Point(230, 162);
        nud_time.Minimum = new decimal(5);
        nud_time.Maximum = new decimal(600);
        nud_time.Name = "nud_time";
        nud_time.Size = new System.Drawing.Size(100, 24);
        nud_time.TabIndex = 4;
        nud_time.Value = new decimal(30);
        //
        // btn_add
        //
        btn_add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
        btn_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        btn_add.Location = new System.Drawing.Point(430, 150);
        btn_add.Name = "btn_add";
        btn_add.Size = new System.Drawing.Size(280, 53);
        btn_add.TabIndex = 5;
        btn_add.Text = "Додати вправу";
        btn_add.UseVisualStyleBackColor = false;
        btn_add.Click += new System.EventHandler (btn_add_Click);
        //
        // Form_add
        //
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.White;
        ClientSize = new System.Drawing.Size(735, 225);
        Controls.Add (label_rule);
        Controls.Add (cb_rule);
        Controls.Add (label_noun);
        Controls.Add (cb_noun);
        Controls.Add (label_type);
        Controls.Add (cb_type);
        Controls.Add (label_variants);
        Controls.Add (nud_variants);
        Controls.Add (label_time);
        Controls.Add (nud_time);
        Controls.Add (btn_add);
        Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
        Name = "Form_add";
        Text = "Додання вправ на правила";
        FormClosing += new System.Windows.Forms.FormClosingEventHandler (Form_add_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(nud_variants)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(nud_time)).EndInit();
        ResumeLayout (false);
    } //InitializeComponent ()
//---Algo---
    private void btn_add_Click (object sender, EventArgs e) {
        // The three lists start with no selection (SelectedIndex -1), and DropDownList allows no
        // typed text. An unpicked list is therefore caught here, before its index is used to read
        // the rules or nouns array below.
        if (cb_rule.SelectedIndex < 0 || cb_noun.SelectedIndex < 0 || cb_type.SelectedIndex < 0) {
            MessageBox.Show("Оберіть правило, слово і тип вправи.", Text);
            return;
        }
        // The ids come from the rows paired with the picked items. The type is the list position
        // plus one, so the third entry, at index 2, is stored as type 3. The decimal spin values
        // are cast to int, and the bool result of the query decides which message is shown.
        if (GrammarQueries.query_insert_exercise(Convert.ToInt32(rules[cb_rule.SelectedIndex]["elementid"]),
            Convert.ToInt32(nouns[cb_noun.SelectedIndex]["id"]), cb_type.SelectedIndex + 1,
            (int)nud_variants.Value, (int)nud_time.Value)) {
            // The selections are not reset after a successful add, so several exercises can be
            // added in a row by changing only one list.
            MessageBox.Show("Вправу додано.", Text);
        }
        else {
            MessageBox.Show("Не вдалося додати вправу.", Text);
        }
    } //btn_add_Click ()
    private void Form_add_FormClosing (object sender, FormClosingEventArgs e) {
        // Hidden, not closed, so the teacher menu can show it again.
        if (e.CloseReason == CloseReason.UserClosing) {
            e.Cancel = true;
            Hide();
        }
    } //Form_add_FormClosing ()
} //Form_add

} //ens03
