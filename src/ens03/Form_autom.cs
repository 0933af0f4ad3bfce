/*
 * Runs a series of five singular noun-declension drills. Each time the form becomes visible it
 * resets the series and picks a random noun and singular case. It shows the noun's nominative form
 * and the case name, then waits for a typed answer. Answers arrive by button or Enter and are
 * compared against up to three accepted spellings. Each answer is logged with start and finish
 * times and counted toward a mark shown when the series ends. Series state lives in static fields
 * shared by every instance, and closing only hides the form, so the next showing starts a fresh
 * series.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ens03
{
    public class Form_autom : Form
    {
        private Button btn_answer;
        private Label label_counter;
        private Label label_ex_type;
        private TextBox tb_answer;
        private Label label1;
        private Label label_word;
        private Label label_GM;
        private Button btn_a2;
        private Button btn_e2;
        private Button btn_c2;
        private Button btn_l2;
        private Button btn_n2;
        private Button btn_o2;
        private Button btn_s2;
        private Button btn_z2;
        private Button btn_z3;

        private System.ComponentModel.IContainer components = null;

        // number of exercises in any automatic series
        static int max_ex_number = 5;
        // current number of exercise
        static int ex_number;
        // mark - number of correct answers
        static int mark;

        // id of current exercise type
        static int ex_type;
        // word id for current exercise
        static int word_id;
        // grammatic properties for required word
        static string word_GM;
        // full (correct) answer for current exercise
        static string right_answer;
        /// <summary>
        /// Accepted spellings split from right_answer; submit_answer accepts a typed answer that
        /// matches any one of them exactly.
        /// </summary>
        static List<string> right_answers;
        // true if seria of exercises is finished
        static bool finished;
        // current exercise start
        static System.DateTime ex_start;

        /// <summary>
        /// Очищення всіх використовуваних ресурсів.
        /// </summary>
        /// <param name="disposing">Значення true, якщо виконується звільнення керованих ресурсів; false — в іншому випадку.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, створений конструктором форм Windows

        /// <summary>
        /// Метод для підтримки конструктора - не змінюйте
        /// вміст цього методу з редактором коду.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_answer = new System.Windows.Forms.Button();
            this.label_counter = new System.Windows.Forms.Label();
            this.label_ex_type = new System.Windows.Forms.Label();
            this.tb_answer = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label_word = new System.Windows.Forms.Label();
            this.label_GM = new System.Windows.Forms.Label();
            this.btn_a2 = new System.Windows.Forms.Button();
            this.btn_e2 = new System.Windows.Forms.Button();
            this.btn_c2 = new System.Windows.Forms.Button();
            this.btn_l2 = new System.Windows.Forms.Button();
            this.btn_n2 = new System.Windows.Forms.Button();
            this.btn_o2 = new System.Windows.Forms.Button();
            this.btn_s2 = new System.Windows.Forms.Button();
            this.btn_z2 = new System.Windows.Forms.Button();
            this.btn_z3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_answer
            // 
            this.btn_answer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btn_answer.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_answer.Location = new System.Drawing.Point(647, 437);
            this.btn_answer.Margin = new System.Windows.Forms.Padding(4);
            this.btn_answer.Name = "btn_answer";
            this.btn_answer.Size = new System.Drawing.Size(223, 58);
            this.btn_answer.TabIndex = 6;
            this.btn_answer.Text = "Відповісти";
            this.btn_answer.UseVisualStyleBackColor = false;
            this.btn_answer.Click += new System.EventHandler(this.btn_answer_Click);
            // 
            // label_counter
            // 
            this.label_counter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_counter.Font = new System.Drawing.Font("Arial", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_counter.Location = new System.Drawing.Point(227, 15);
            this.label_counter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_counter.Name = "label_counter";
            this.label_counter.Size = new System.Drawing.Size(469, 48);
            this.label_counter.TabIndex = 0;
            this.label_counter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_ex_type
            // 
            this.label_ex_type.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_ex_type.Font = new System.Drawing.Font("Arial", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_ex_type.Location = new System.Drawing.Point(16, 63);
            this.label_ex_type.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ex_type.Name = "label_ex_type";
            this.label_ex_type.Size = new System.Drawing.Size(883, 96);
            this.label_ex_type.TabIndex = 1;
            this.label_ex_type.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_answer
            // 
            this.tb_answer.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tb_answer.Location = new System.Drawing.Point(341, 359);
            this.tb_answer.Margin = new System.Windows.Forms.Padding(4);
            this.tb_answer.Name = "tb_answer";
            this.tb_answer.Size = new System.Drawing.Size(529, 53);
            this.tb_answer.TabIndex = 5;
            this.tb_answer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_answer_KeyDown);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(36, 373);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 34);
            this.label1.TabIndex = 4;
            this.label1.Text = "Ваша відповідь:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_word
            // 
            this.label_word.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_word.Font = new System.Drawing.Font("Arial", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_word.ForeColor = System.Drawing.Color.Navy;
            this.label_word.Location = new System.Drawing.Point(16, 172);
            this.label_word.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_word.Name = "label_word";
            this.label_word.Size = new System.Drawing.Size(883, 69);
            this.label_word.TabIndex = 2;
            this.label_word.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GM
            // 
            this.label_GM.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_GM.Font = new System.Drawing.Font("Arial", 20.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_GM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.label_GM.Location = new System.Drawing.Point(17, 241);
            this.label_GM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_GM.Name = "label_GM";
            this.label_GM.Size = new System.Drawing.Size(883, 96);
            this.label_GM.TabIndex = 3;
            this.label_GM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_a2
            // 
            this.btn_a2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_a2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_a2.Location = new System.Drawing.Point(33, 437);
            this.btn_a2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_a2.Name = "btn_a2";
            this.btn_a2.Size = new System.Drawing.Size(57, 58);
            this.btn_a2.TabIndex = 7;
            this.btn_a2.Text = "ą";
            this.btn_a2.UseVisualStyleBackColor = false;
            this.btn_a2.Click += new System.EventHandler(this.insert_letter);
            // 
            // btn_e2
            // 
            this.btn_e2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_e2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_e2.Location = new System.Drawing.Point(163, 437);
            this.btn_e2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_e2.Name = "btn_e2";
            this.btn_e2.Size = new System.Drawing.Size(57, 58);
            this.btn_e2.TabIndex = 9;
            this.btn_e2.Text = "ę";
            this.btn_e2.UseVisualStyleBackColor = false;
            this.btn_e2.Click += new System.EventHandler(this.insert_letter);
            // 
            // btn_c2
            // 
            this.btn_c2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_c2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_c2.Location = new System.Drawing.Point(98, 437);
            this.btn_c2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_c2.Name = "btn_c2";
            this.btn_c2.Size = new System.Drawing.Size(57, 58);
            this.btn_c2.TabIndex = 8;
            this.btn_c2.Text = "ć";
            this.btn_c2.UseVisualStyleBackColor = false;
            this.btn_c2.Click += new System.EventHandler(this.insert_letter);
            // 
            // btn_l2
            // 
            this.btn_l2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_l2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_l2.Location = new System.Drawing.Point(228, 437);
            this.btn_l2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_l2.Name = "btn_l2";
            this.btn_l2.Size = new System.Drawing.Size(57, 58);
            this.btn_l2.TabIndex = 10;
            this.btn_l2.Text = "ł";
            this.btn_l2.UseVisualStyleBackColor = false;
            this.btn_l2.Click += new System.EventHandler(this.insert_letter);
            // 
            // btn_n2
            // 
            this.btn_n2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_n2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_n2.Location = new System.Drawing.Point(293, 437);
            this.btn_n2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_n2.Name = "btn_n2";
            this.btn_n2.Size = new System.Drawing.Size(57, 58);
            this.btn_n2.TabIndex = 11;
            this.btn_n2.Text = "ń";
            this.btn_n2.UseVisualStyleBackColor = false;
            this.btn_n2.Click += new System.EventHandler(this.insert_letter);
            // 
            // btn_o2
            // 
            this.btn_o2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_o2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_o2.Location = new System.Drawing.Point(358, 437);
            this.btn_o2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_o2.Name = "btn_o2";
            this.btn_o2.Size = new System.Drawing.Size(57, 58);
            this.btn_o2.TabIndex = 12;
            this.btn_o2.Text = "ó";
            this.btn_o2.UseVisualStyleBackColor = false;
            this.btn_o2.Click += new System.EventHandler(this.insert_letter);
            // 
            // btn_s2
            // 
            this.btn_s2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_s2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_s2.Location = new System.Drawing.Point(423, 437);
            this.btn_s2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_s2.Name = "btn_s2";
            this.btn_s2.Size = new System.Drawing.Size(57, 58);
            this.btn_s2.TabIndex = 13;
            this.btn_s2.Text = "ś";
            this.btn_s2.UseVisualStyleBackColor = false;
            this.btn_s2.Click += new System.EventHandler(this.insert_letter);
            // 
            // btn_z2
            // 
            this.btn_z2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_z2.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_z2.Location = new System.Drawing.Point(488, 437);
            this.btn_z2.Margin = new System.Windows.Forms.Padding(4);
            this.btn_z2.Name = "btn_z2";
            this.btn_z2.Size = new System.Drawing.Size(57, 58);
            this.btn_z2.TabIndex = 14;
            this.btn_z2.Text = "ź";
            this.btn_z2.UseVisualStyleBackColor = false;
            this.btn_z2.Click += new System.EventHandler(this.insert_letter);
            // 
            // btn_z3
            // 
            this.btn_z3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btn_z3.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_z3.Location = new System.Drawing.Point(553, 437);
            this.btn_z3.Margin = new System.Windows.Forms.Padding(4);
            this.btn_z3.Name = "btn_z3";
            this.btn_z3.Size = new System.Drawing.Size(57, 58);
            this.btn_z3.TabIndex = 15;
            this.btn_z3.Text = "ż";
            this.btn_z3.UseVisualStyleBackColor = false;
            this.btn_z3.Click += new System.EventHandler(this.insert_letter);
            // 
            // Form_autom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(915, 523);
            this.Controls.Add(this.tb_answer);
            this.Controls.Add(this.label_GM);
            this.Controls.Add(this.label_word);
            this.Controls.Add(this.label_ex_type);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_counter);
            this.Controls.Add(this.btn_c2);
            this.Controls.Add(this.btn_z3);
            this.Controls.Add(this.btn_z2);
            this.Controls.Add(this.btn_s2);
            this.Controls.Add(this.btn_o2);
            this.Controls.Add(this.btn_n2);
            this.Controls.Add(this.btn_l2);
            this.Controls.Add(this.btn_e2);
            this.Controls.Add(this.btn_a2);
            this.Controls.Add(this.btn_answer);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form_autom";
            this.Text = "Автоматичний режим проходження вправ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_autom_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.Form_autom_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Form_autom()
        {
            InitializeComponent();
        }

        // predefined generation process
        void generation_mode()
        {
            // Input stays disabled until give_generated_exercise has filled the labels and
            // computed the accepted answers; the counter restarts at 1 and the mark at 0 for a new
            // series.
            btn_answer.Enabled = false;
            tb_answer.Enabled = false;
            tb_answer.Text = "";
            label_ex_type.Text = "";
            label_word.Text = "";
            label_GM.Text = "";
            ex_type = 0;
            word_id = 0;
            word_GM = "";

            ex_number = 1;
            mark = 0;
            finished = false;

            // generate_exercise must run first, because give_generated_exercise reads the word_id
            // and word_GM it sets.
            generate_exercise();
            give_generated_exercise();
        }

        // use all of functions to create singular declination exercise
        void generate_exercise()
        {
            ex_type = 1;

            // random noun id from the DB
            word_id = GrammarQueries.query_get_random_noun_id();

            // random case
            Random RND = new Random();
            // Next(0, 6) returns 0 to 5, so one of the six singular cases sgG, sgD, sgA, sgI, sgL
            // or sgV is chosen.
            int NC = RND.Next(0, 6);
            switch(NC)
            {
                case 0:
                    word_GM = "sgG";
                    break;
                case 1:
                    word_GM = "sgD";
                    break;
                case 2:
                    word_GM = "sgA";
                    break;
                case 3:
                    word_GM = "sgI";
                    break;
                case 4:
                    word_GM = "sgL";
                    break;
                case 5:
                    word_GM = "sgV";
                    break;

                default:
                    word_GM = "sgD";
                    break;
            }
        }

        // give student already generated exercise
        void give_generated_exercise()
        {
            // empty student's answer field
            tb_answer.Text = "";

            // ex counter
            label_counter.Text = "Вправа № " + (ex_number++) + ":";

            // exercise type interpretation
            string extype_text = "";
            switch(ex_type)
            {
                case 1:
                    extype_text = "Поставте слово у заданий відмінок.";
                    break;
                case 2:
                    extype_text = "Оберіть правильний варіант.";
                    break;
                case 3:
                    extype_text = "Доповніть речення.";
                    break;
                case 4:
                    extype_text = "Знайдіть помилку.";
                    break;
                default:
                    extype_text = "Вправа невідомого типу.";
                    break;
            }
            label_ex_type.Text = extype_text;

            // word generation
            label_word.Text = GrammarQueries.query_find_noun_GF(word_id, "sgN");

            // grammatic characteristic generation
            label_GM.Text = GrammarData.get_GM_name(word_GM) + "\n(" + GrammarData.get_GM_question(word_GM) + ")";

            // right_answer
            right_answer = GrammarQueries.query_find_noun_GF(word_id, word_GM);
            // Splits on comma-space into at most three entries, dropping empty ones; for example
            // "a, b" gives [a, b], while "a, b, c, d" gives [a, b, "c, d"] with the remainder kept
            // whole as the third entry.
            right_answers = right_answer.Split(new[] { ", " }, 3, System.StringSplitOptions.RemoveEmptyEntries).ToList();

            // activate btns + start timer to get time of reaction
            btn_answer.Enabled = true;
            // The reaction time starts here, after the database lookups and label updates, so
            // their duration is not counted.
            ex_start = System.DateTime.Now;
            tb_answer.Enabled = true;
            tb_answer.Focus();
        }

        // use all of functions to check the student's answer
        void submit_answer()
        {
            // get exercise finish timestamp
            System.DateTime ex_finish = System.DateTime.Now;

            // control if's and mbox with feedback
            bool correct = false;
            string t = tb_answer.Text;
            // Strips exclamation marks, commas, full stops and all spaces before comparing, so
            // "dom u." becomes "domu"; letter case is not folded, so "Domu" would not match
            // "domu".
            t = t.Replace("!", "").Replace(",", "").Replace(".", "").Replace(" ", "");
            foreach (string s in right_answers)
            {
                if (t == s)
                {
                    correct = true;
                    break;
                }
            }
            // Feedback is shown before logging; ex_finish was taken before the message box, so
            // time spent reading it is not counted, and the log stores the text box content as
            // typed rather than the stripped t.
            if (correct)
            {
                MessageBox.Show("Правильно!");
                mark += 1;
            }
            else
            {
                // Shows the unsplit answer string so the student sees every accepted variant.
                MessageBox.Show("Ні!\nПравильна відповідь:\n" + right_answer);
            }            

            // insert info about answer into the DB
            GrammarQueries.query_insert_answer(Form_authorize.user_id, ex_start, ex_finish, 
                (label_word.Text + " (" + word_GM + ")"), right_answer, tb_answer.Text);

            // +end of the seria marker
            if (ex_number <= max_ex_number)
            {
                // seria of exercises is not finished
                generate_exercise();
                give_generated_exercise();
            }
            else
            {
                // Reached once ex_number exceeds max_ex_number: give_generated_exercise
                // post-increments the counter, so while exercise 5 is shown ex_number is already
                // 6, and answering it lands here after exactly five exercises.
                btn_answer.Enabled = false;
                tb_answer.Enabled = false;

                // give mark to student
                MessageBox.Show("Вітаємо! Серію з " + max_ex_number + " вправ завершено.\nВаша оцінка: " + mark.ToString()
                + " із " + max_ex_number.ToString());

                // Lets the closing handler return to the main form without asking for
                // confirmation.
                finished = true;
            }
        }

        // answer_submition by click
        private void btn_answer_Click(object sender, EventArgs e)
        {
            submit_answer();
        }

        // answer_submition by ENTER
        private void tb_answer_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the answer box submits the same way as the button.
            if (e.KeyCode == Keys.Return)
            {
                submit_answer();
            }
        }

        private void Form_autom_VisibleChanged(object sender, EventArgs e)
        {
            // Runs on every show, including a re-show after the closing handler hid the form, so
            // each showing starts a new series; hiding resets nothing.
            if(Visible)
            {
                generation_mode();
            }
        }

        private void Form_autom_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-initiated closes are intercepted; the form is hidden rather than disposed,
            // so the same instance can be shown again.
            if(e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                // A finished series returns straight to the main form; otherwise the user must
                // confirm, with No as the default button, and choosing No keeps the form open.
                if(finished == true)
                {
                    this.Hide();
                    Form_student_main.FS.Show();
                    Form_student_main.FS.WindowState = FormWindowState.Normal;
                    Form_student_main.FS.Activate();
                    return;
                }
                if (MessageBox.Show("Ви дійсно хочете завершити виконання вправ?", "Вихід із автоматичного режиму проходження вправ", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Hide();
                    Form_student_main.FS.Show();
                    Form_student_main.FS.WindowState = FormWindowState.Normal;
                    Form_student_main.FS.Activate();
                    return;
                }
            }
        }

        private void insert_letter(object sender, EventArgs e)
        {
            // For a Button, ToString returns the type name followed by its Text, so the last
            // character of that string is the letter on the clicked button, for example "ą".
            string z = sender.ToString();

            // check for capslock
            // https://msdn.microsoft.com/en-US/library/system.windows.forms.control.iskeylocked(v=vs.110).aspx
            bool caps = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift) 
                ^ System.Windows.Forms.Control.IsKeyLocked(System.Windows.Forms.Keys.Capital);

            // Uppercases when exactly Shift is held or Caps Lock is on, but not both; Shift
            // combined with another modifier does not count as Shift here.
            if (caps) z = z.ToUpper();

            // Captured before the selection is removed; the selection start stays valid as the
            // insertion point once the selected text is gone.
            int position = tb_answer.SelectionStart;

            // if text is selected - remove it
            if (tb_answer.SelectionLength > 0)
            { tb_answer.Text = tb_answer.Text.Remove(tb_answer.SelectionStart, tb_answer.SelectionLength); }

            // Assigning Text moves the caret, so it is put back just after the inserted letter,
            // and focus returns to the box so typing can continue.
            tb_answer.Text = tb_answer.Text.Insert(position, z.Substring(z.Length - 1));
            tb_answer.SelectionStart = position + 1;
            tb_answer.Focus();
        }
    }
}
