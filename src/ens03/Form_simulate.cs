/*
 * Simulates lessons for one student on one topic against the user database. Each lesson first
 * picks elements whose knowledge probability is below the desired level and whose prerequisites
 * are known well enough, in urgency order. It then spends the lesson's minutes on exercises, each
 * of which decays an element's probability by its forgetting rate, derives a new rate and writes
 * both back. The lists elementstogive, currentprobs and currentfrs are parallel and are filled by
 * the selection step, so selection must run before task giving. Lessons repeat until the weighted
 * quality reaches the desired level or 40 lessons have run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Data;

namespace ens03
{
    public partial class Form_simulate : Form
    {
        //поточний студент, який обирається на початку сесії
        public int currentstud;

        //поточна тема, яка також повинна обиратись
        public int currenttopic;

        //час уроку
        int lessontime = 30;

        //мінімальний час завдання
        int mintasktime = 5;

        //бажаний рівень знань, дивись кордони в sql
        double desiredlevel = 0.6;        
        
        //рівень знань, досягнутий статистично
        double achievedlevel = 0;

        //элементы, которые возможны и необходимы для спрацювання
        List<int> elementstogive = new List<int>();

        //поточна ЙЗ
        List<double> currentprobs = new List<double>();

        //поточний коеф забування
        List<double> currentfrs = new List<double>();

        /// <summary>
        /// Fixes the session to student 1 and topic 1; currentstud feeds the update and clearing
        /// queries, and both fields feed the quality query.
        /// </summary>
        public Form_simulate() //динамічний режим імітаційного моделювання, з одним студентом
        {
            InitializeComponent();
            comment.Text = "";
            
            //временно для студента 1 темы 1
            currentstud = 1;
            currenttopic = 1;
        }

        //обычный запрос ко всей информации о том, какие элементы усвоил студент 1 в теме 1
        DataRow[] query_select_all(int topicnumber)
        {
            // Returns each element the student holds, with its probability and weight, for
            // weighing prerequisites. Any exception leaves the empty array, so callers see no rows
            // and the title shows the error.
            sqliteclass sqlclass = new sqliteclass();
            string query = "SELECT elementid, prob, weight FROM element NATURAL INNER JOIN elknow NATURAL INNER JOIN stud WHERE studid=1 AND topicid=1 ORDER BY elementid ASC;";
            DataRow[] rows_student = new DataRow[0];

            try { rows_student = sqlclass.drExecute(AppSettings.userdbpath, query); }
            catch { this.Text = "query execution error"; }
            return rows_student;
        }

        DataRow[] query_select_possible(int topicnumber)
        {
            sqliteclass sqlclass = new sqliteclass();
            // Urgency is missing knowledge times weight, e.g. prob 0.4 and weight 0.5 give 0.3.
            // Rows whose urgency is not above zero are dropped, and the rest come most urgent
            // first, which sets the order tasks are given.
            string query = "SELECT elementid, prob, weight, requires, (1-prob)*weight AS urgency, forgetrate FROM element NATURAL INNER JOIN elknow NATURAL INNER JOIN stud WHERE (studid=1 AND topicid=1 AND urgency>0) ORDER BY urgency DESC, elementid ASC;";
            DataRow[] rows_student = new DataRow[0];

            try { rows_student = sqlclass.drExecute(AppSettings.userdbpath, query); }
            catch { this.Text = "query execution error"; }
            return rows_student;
        }

        //запит на загальний рівень знань студента, обчислення
        double query_calculate_quality(int topicid, int studid)
        {
            sqliteclass sqlclass = new sqliteclass();
            // Quality is the weighted sum of probabilities over the topic's elements, e.g. weights
            // 0.6 and 0.4 with probs 0.9 and 0.5 give 0.54 + 0.2 = 0.74, which is then compared
            // with desiredlevel.
            string query_q = "SELECT sum(prob*weight) AS Q FROM element NATURAL INNER JOIN elknow WHERE topicid=" + topicid + " AND studid=" + studid + ";";
            double val = 0;
            DataRow[] rows_student = new DataRow[0];

            try { rows_student = sqlclass.drExecute(AppSettings.userdbpath, query_q); }
            catch { this.Text = "query execution error"; }
            // A failed query gives no rows, and sum() over no elknow rows gives NULL; both leave
            // the quality at 0.
            if (rows_student.Any() && rows_student.First()["Q"] != DBNull.Value)
                val = Convert.ToDouble(rows_student.First()["Q"]);
            return val;
        }
        
        void query_update_p_f(int element, double prob, double frate)
        {
            sqliteclass sqlclass = new sqliteclass();
            // Numbers use the invariant culture so the SQL always gets a dot decimal separator
            // whatever the locale; a zero result is shown in the title and the query is appended
            // to the log.
            string query = "UPDATE elknow SET prob = " + prob.ToString(CultureInfo.InvariantCulture) + ", forgetrate = "
                            + frate.ToString(CultureInfo.InvariantCulture) + " WHERE studid=" + currentstud + " AND elementid = "
                            + element + ";";
            if (sqlclass.iExecuteNonQuery(AppSettings.userdbpath, query, 1) == 0)
            {
                this.Text = "update query error";
                comment.Text += "\n" + query;
            }
        }

        void query_clear_knowledge_model(int studid)
        {
            sqliteclass sqlclass = new sqliteclass();
            // Sets every element of the student to probability 0 and rate -1, the value
            // predict_future_probability treats as no recorded rate.
            string query = "UPDATE elknow SET prob=0, forgetrate=-1 WHERE studid=" + studid + ";";
            if (sqlclass.iExecuteNonQuery(AppSettings.userdbpath, query, 1) == 0)
            {
                this.Text = "update query error"; comment.Text += "\n" + query;
            }
        }

        void simulate_elements_selection()
        {
            DataRow[] possibleelements = query_select_possible(currenttopic);
            DataRow[] allelements = query_select_all(currenttopic);

            //таблиця "не ЕН"
            //таблиця за переліком важливості
            dgv1.Rows.Clear();
            if (comment.Text != "") 
            {
                comment.Text += "\n"; 
            }
            comment.Text += "ЕН, доступні та необхідні для відпрацювання: ";

            // The three lists are rebuilt on each call, so a new selection replaces the queue
            // instead of extending it.
            elementstogive = new List<int>();
            currentprobs = new List<double>();
            currentfrs = new List<double>();

            foreach (DataRow dr in possibleelements) 
            {
                //вказуються не всі ЕН, а лише ті, що потрібно удосконалювати
                if (Convert.ToDouble(dr["prob"]) < desiredlevel)
                {
                    string requiresdata = dr["requires"].ToString();

                    //только для элементов
                    double necreq = 1;
                    // A requires value starting with R is consumed four characters at a time, the
                    // three characters after each R read as an element id, e.g. R012R015 gives ids
                    // 12 and 15. Any other value leaves necreq at 1, so the element passes the
                    // prerequisite check.
                    if (requiresdata.StartsWith("R"))
                    {
                        double posses = 0, total = 0;

                        //если элемент, смотрим предположительные знания, тоже является элементом                                 

                        while (requiresdata != "")
                        {
                            foreach (DataRow dr2 in allelements)
                            {
                                if (Convert.ToInt32(dr2["elementid"]) == Convert.ToInt32(requiresdata.Substring(1, 3)))
                                {
                                    posses += (double)dr2["prob"] * (double)dr2["weight"];
                                    total += (double)dr2["weight"];
                                }
                            }
                            requiresdata = requiresdata.Substring(4);
                        }
                        // necreq is the weight-averaged probability of the prerequisites, e.g.
                        // probs 0.8 and 0.5 with weights 2 and 1 give (1.6 + 0.5) / 3 = 0.7, which
                        // passes a 0.6 threshold.
                        necreq = posses / total;
                    }

                    // Only elements whose prerequisites reach desiredlevel are queued; the grid's
                    // pk column shows necreq.
                    if (necreq >= desiredlevel) 
                    {
                        dgv1.Rows.Add(dr["elementid"], dr["prob"], dr["weight"], dr["requires"], necreq.ToString(), dr["urgency"]);
                        elementstogive.Add(Convert.ToInt32(dr["elementid"]));
                        currentprobs.Add(Convert.ToDouble(dr["prob"]));
                        currentfrs.Add(Convert.ToDouble(dr["forgetrate"]));
                        comment.Text += elementstogive.Last().ToString() + ", ";
                    }
                } 
            }
        }

        /// <summary>
        /// Works through the queue front to back, one exercise per element, while at least
        /// mintasktime minutes remain. With 30 minutes and 4 to 9 minutes per task, a lesson holds
        /// at most seven exercises, and at least three if the queue is long enough.
        /// </summary>
        void simulate_giving_tasks()
        {
            //сначала урок, потом дается ЕН по приоритету, ЕС в пользу способного студента                     
            int timelesson = lessontime;
            int timetaken = 0;
            double pcur = 0;

            //цикл
            while ((elementstogive.Any() == true) && (timelesson >= mintasktime))
            {
                //даем задачи
                Thread.Sleep(37);
                simulate_task_performance(elementstogive.First(), currentprobs.First(), currentfrs.First(), out timetaken, out pcur);
                timelesson -= timetaken;
                comment.Text += "\nВправа №" + (++exercnt) + ", ЕН № " + elementstogive.First() + ": " +
                    timetaken.ToString() + " хв, імовірність знання: " + currentprobs.First().ToString("0.##") + "→"
                    + pcur.ToString("0.##");

                // Remove drops the first matching value, so removing First() from each list
                // removes index 0 and keeps the lists aligned even when values repeat.
                elementstogive.Remove(elementstogive.First());
                currentprobs.Remove(currentprobs.First());
                currentfrs.Remove(currentfrs.First());
                
            }

            //рассчитываем общее качество знаний, что получилось
            achievedlevel = query_calculate_quality(currenttopic, currentstud);
            // The reported quality is read back from the database after all updates, not computed
            // from the in-memory lists.
            comment.Text += "\nЗагальна якість знання теми № 1 = " + achievedlevel.ToString("0.###");
        }

        //прогнозирование предыдущих вероятностей, как если бы обновились все в этот момент из-за вызова предыдущего метода
        double predict_future_probability(double prob, double fr, double t)
        {
            // A recorded rate (above -1) decays the probability exponentially over t, e.g. 0.8
            // with rate 0.1 over 5 gives 0.8·e^-0.5 ≈ 0.49. Under the -1 marker, a positive
            // probability is cut to three quarters and zero yields -1.
            if (fr > -1)
            {
                return Math.Round(prob * Math.Exp(-fr * t), 2);
            }
            else //тут нужно, чтобы прочиталась исходная вероятность
            {
                if (prob > 0)
                {
                    return prob * 0.75;
                }
                else
                {
                    return -1;
                }
            }            
        }


        //просто для проведения студентом заняття
        void simulate_task_performance(int elid, double pprev, double frprev, out int timetaken, out double pcur)
        {
            // Decay is predicted over a fixed interval of 5; timetaken only counts against the
            // lesson's remaining time.
            int interval = 5;
            Random rnd = new Random();
            timetaken = rnd.Next(4, 10); //между 4 и 10 минутами уходит на задачу

            pcur = predict_future_probability(pprev, frprev, interval);

            double frcur = 0;
            // The new rate inverts the decay, e.g. 0.8 falling to 0.6 over 5 gives -ln(0.75)/5 ≈
            // 0.0575. If there is no drop or the result is -1, the rate stays 0.
            if (interval > 0 && pcur > 0 && pcur < pprev)
            {
                frcur = -Math.Log(pcur / pprev) / interval;
            }

            // A probability that decays to exactly 0 gets rate 10. Any result below desiredlevel,
            // including -1, is then written as 0.9, and the written rate is never -1, so one
            // exercise removes the marker.
            if (pcur == 0) { frcur = 10; }
            if (pcur < desiredlevel) { pcur = 0.9; }            
            query_update_p_f(elid, pcur, frcur);
            comment.Text += "\nFR: " + frcur.ToString("#.####");            
        }


        //тестовые обработчики событий в форме имитационного моделирования
        private void btn_select_el_Click(object sender, EventArgs e)
        {
            simulate_elements_selection();
        }

        private void btn_give_tasks_Click(object sender, EventArgs e)
        {
            //занятия проводятся, пока знания ниже желаемого уровня
            byte currentcounter = 0;
            // stat_array keeps the starting quality in slot 0 and the quality after lesson n in
            // slot n; the byte counter stops at 40, so slots 0 to 40 suffice.
            exercnt = 0;
            stat_array = new double[41];

            double sum_probs = query_calculate_quality(currenttopic, currentstud);
            stat_array[currentcounter] = sum_probs;

            while (sum_probs < desiredlevel)
            {
                currentcounter++;
                comment.Text += "\n\nЗаняття № " + currentcounter.ToString() + ":";

                simulate_elements_selection();
                simulate_giving_tasks();

                sum_probs = query_calculate_quality(currenttopic, currentstud);
                stat_array[currentcounter] = sum_probs;

                // After the 40th lesson the loop stops even below the desired level, so slot 40 is
                // the last one written.
                if (currentcounter > 39 && sum_probs < desiredlevel) { comment.Text += "\n>40 уроків!"; break; }
            }
            //заполнение оставшихся уроков, после раннего окончания -1 элементами
            if (currentcounter < 40)
            {
                // Unused lesson slots, the ones after the current counter, are set to -1; the final
                // quality stays in its slot.
                for (int k1 = currentcounter + 1; k1<41; k1++)
                {
                    stat_array[k1] = -1;
                }
            }

            // Reports whether the level was reached, then lists all 41 slots, with -1 marking
            // lessons that never ran.
            comment.Text += "\n\nБажаного рівня знань " + (sum_probs < desiredlevel ? "не " : "") + "досягнуто за " + currentcounter.ToString()
                + " уроків і " + exercnt.ToString() + " вправ.";

            for(int k1=0; k1<41; k1++){ comment.Text += "\n" + stat_array[k1].ToString("0.####");  }
        }

        /// <summary>
        /// exercnt numbers exercises across all lessons of one run; both fields are reset at the
        /// start of btn_give_tasks_Click.
        /// </summary>
        int exercnt;
        double[] stat_array;

        private void btn_null_Click(object sender, EventArgs e)
        {
            // Clears the student's model so the next simulation run starts from zero knowledge.
            query_clear_knowledge_model(currentstud);
        }

        //как бы для проверки: если хочешь закрыть форму, то уходишь в другую
        private void Form_simulate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is intercepted, and it is always cancelled. On Yes the form is
            // hidden rather than disposed, so it can be shown again, and the teacher main window
            // is restored.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                if (MessageBox.Show("Ви дійсно хочете вийти з режиму імітаційного моделювання?", "Вихід із режиму імітаційного моделювання", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.Hide();
                    Form_teacher_main.TeacherMain.WindowState = FormWindowState.Normal;
                }
            }
        }
    }
}
