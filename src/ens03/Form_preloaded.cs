/*
 * Presents a list of exercises read from the user database, one per button press, until the list
 * runs out. The constructor loads the rows for topic 1 in element order, then shows the first.
 * Each answer click removes the front row and shows the next, so the list acts as a queue. The
 * static finished flag becomes false once loading succeeds and true when the queue empties or
 * loading fails. The closing handler uses that flag to decide whether to ask before hiding the
 * form and returning to the student main form.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace ens03
{
    public class Form_preloaded : Form
    {
        private Button btn_answer;
        private Label label_exercise_text;
        private Label label_counter;
        /// <summary>
        /// Starts true so a form whose load failed can be closed without a prompt; being static, it
        /// is shared with any other instance.
        /// </summary>
        static bool finished = true;

        /// <summary>
        /// Static number of the next exercise to show; it stays at 1 only if no exercise was ever
        /// shown, which is how the empty-queue branch tells an empty load from a finished series.
        /// </summary>
        static int ex_number;

        private System.ComponentModel.IContainer components = null;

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
            this.label_exercise_text = new System.Windows.Forms.Label();
            this.label_counter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btn_answer
            // 
            this.btn_answer.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_answer.Location = new System.Drawing.Point(232, 377);
            this.btn_answer.Name = "btn_answer";
            this.btn_answer.Size = new System.Drawing.Size(232, 53);
            this.btn_answer.TabIndex = 0;
            this.btn_answer.Text = "Відповісти";
            this.btn_answer.UseVisualStyleBackColor = true;
            this.btn_answer.Click += new System.EventHandler(this.btn_answer_Click);
            // 
            // label_exercise_text
            // 
            this.label_exercise_text.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_exercise_text.Font = new System.Drawing.Font("Arial", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_exercise_text.Location = new System.Drawing.Point(24, 89);
            this.label_exercise_text.Name = "label_exercise_text";
            this.label_exercise_text.Size = new System.Drawing.Size(662, 231);
            this.label_exercise_text.TabIndex = 2;
            // 
            // label_counter
            // 
            this.label_counter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_counter.AutoSize = true;
            this.label_counter.Font = new System.Drawing.Font("Arial", 15.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_counter.Location = new System.Drawing.Point(228, 9);
            this.label_counter.Name = "label_counter";
            this.label_counter.Size = new System.Drawing.Size(236, 24);
            this.label_counter.TabIndex = 3;
            this.label_counter.Text = "Welcome! Вправа №1";
            this.label_counter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form_preloaded
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 456);
            this.Controls.Add(this.label_counter);
            this.Controls.Add(this.label_exercise_text);
            this.Controls.Add(this.btn_answer);
            this.Name = "Form_preloaded";
            this.Text = "Form_preloaded";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_preloaded_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public Form_preloaded()
        {
            InitializeComponent();
            // Must run before start_preloaded_exercise, which reads exercises; a null result makes
            // it show the no-exercises message.
            exercises = load_exercises();
            ex_number = 1;
            start_preloaded_exercise();
        }

        // db table READING as DataRow
        List<DataRow> exercises = null;
        List<DataRow> load_exercises()
        {
            sqliteclass db = new sqliteclass();
            // Joins each exercise to its element so topicid can filter; rows come back in
            // ascending elementid, which is the order they are shown.
            string comm = "SELECT exercise.elementid, wordid, extype, numberofvariants, timegiven FROM exercise JOIN element ON element.elementid = exercise.elementid WHERE topicid = 1 ORDER BY exercise.elementid ASC;"; // let topicid for time being to be static
            DataRow[] dr = null;
            try
            {
                // Any exception from the query or the conversion lands in the catch, which marks
                // the failure in the window title and returns null instead of a list.
                dr = db.drExecute(AppSettings.userdbpath, comm);
                label_exercise_text.Text = "Вправи завантажено.";
                // Set even when zero rows come back; start_preloaded_exercise then finds the list
                // empty and sets it back to true.
                finished = false;
                return dr.ToList();
            }
            catch
            {
                this.Text = "error: failed to load exercises from the DB";
                return null;
            }
        }

        int nullable2int(object o)
        {
            try
            {
                // Convert.ToInt32 yields 0 for null but throws for DBNull or non-numeric text;
                // either way the result is 0, which start_preloaded_exercise treats as an unknown
                // exercise type.
                return Convert.ToInt32(o);
            }
            catch
            {
                return 0;
            }
        }

        // action to start loaded exercise
        void start_preloaded_exercise()
        {
            // The front of the list is always the current exercise, since btn_answer_Click removes
            // it before calling here again.
            if (exercises != null && exercises.Any())
            {
                // get first exercise
                DataRow a = exercises.First();

                // ex counter
                label_counter.Text = "Вправа №" + (ex_number++) + ":";

                // interpretation
                string extype_meaning = "";

                switch(nullable2int(a["extype"]))
                {
                    case 1:
                        extype_meaning = "Напишіть правильну відповідь.";
                        break;
                    case 2:
                        extype_meaning = "Оберіть правильний варіант.";
                        break;
                    case 3:
                        extype_meaning = "Доповніть речення.";
                        break;
                    case 4:
                        extype_meaning = "Знайдіть помилку.";
                        break;
                    default:
                        extype_meaning = "Вправа невідомого типу.";
                        break;
                }

                // print in label
                label_exercise_text.Text = extype_meaning 
                    + "\nСлово: " + a["wordid"] 
                    + "\nВідмінок: " + a["elementid"]
                    + "\nКількість варіантів: " + a["numberofvariants"]
                    + "\nЧас на відповідь: " + a["timegiven"];

                // activate button in case of fail earlier
                btn_answer.Enabled = true;
            }
            else
            {
                // Disabling the button keeps btn_answer_Click from calling First on an empty list.
                btn_answer.Enabled = false;
                label_counter.Text = "";
                finished = true;
                // ex_number is above 1 only if at least one exercise was shown; after three rows
                // it is 4, giving the congratulation text instead of the no-exercises text.
                if(ex_number > 1)
                {
                    label_exercise_text.Text = "Вітаємо! Серію вправ завершено.";
                }    
                else
                {
                    label_exercise_text.Text = "Вибачте, але зараз немає доступних вправ для проходження.";
                }
            }
        }

        void submit_answer()
        {
        }

        /// <summary>
        /// Removal happens before submit_answer and the next display, so the following
        /// start_preloaded_exercise call sees the next row at the front.
        /// </summary>
        private void btn_answer_Click(object sender, EventArgs e)
        {
            // drop the answered exercise
            exercises.Remove(exercises.First());
            
            submit_answer();

            // call next exercise by function
            start_preloaded_exercise();
        }

        private void Form_preloaded_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling keeps the form alive; it is hidden and the main form restored, and
                // when the series is unfinished only after the user answers Yes.
                e.Cancel = true;
                if(finished == false)
                {
                    if (MessageBox.Show("Ви хочете вийти, не завершивши серію вправ?", "Серію вправ не завершено!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        this.Hide();
                        Form_student_main.FS.Show();
                        Form_student_main.FS.WindowState = FormWindowState.Normal;
                    }
                }
                else
                {
                    this.Hide();
                    Form_student_main.FS.Show();
                    Form_student_main.FS.WindowState = FormWindowState.Normal;
                }
            }
        }
    }
}
