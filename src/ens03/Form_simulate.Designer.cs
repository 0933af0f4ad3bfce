using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace ens03
{
    partial class Form_simulate
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_select_el = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.elementid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.weight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requires = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pk = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.urgency = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_give_tasks = new System.Windows.Forms.Button();
            this.comment = new System.Windows.Forms.RichTextBox();
            this.btn_null = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_select_el
            // 
            this.btn_select_el.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_select_el.Location = new System.Drawing.Point(657, 279);
            this.btn_select_el.Name = "btn_select_el";
            this.btn_select_el.Size = new System.Drawing.Size(183, 53);
            this.btn_select_el.TabIndex = 2;
            this.btn_select_el.Text = "Вибрати ЕН";
            this.btn_select_el.UseVisualStyleBackColor = true;
            this.btn_select_el.Click += new System.EventHandler(this.btn_select_el_Click);
            // 
            // dgv1
            // 
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.elementid,
            this.prob,
            this.weight,
            this.requires,
            this.pk,
            this.urgency});
            this.dgv1.Location = new System.Drawing.Point(12, 12);
            this.dgv1.Name = "dgv1";
            this.dgv1.ReadOnly = true;
            this.dgv1.Size = new System.Drawing.Size(727, 192);
            this.dgv1.TabIndex = 5;
            // 
            // elementid
            // 
            this.elementid.Frozen = true;
            this.elementid.HeaderText = "elementid";
            this.elementid.Name = "elementid";
            this.elementid.ReadOnly = true;
            // 
            // prob
            // 
            this.prob.Frozen = true;
            this.prob.HeaderText = "prob";
            this.prob.Name = "prob";
            this.prob.ReadOnly = true;
            // 
            // weight
            // 
            this.weight.Frozen = true;
            this.weight.HeaderText = "weight";
            this.weight.Name = "weight";
            this.weight.ReadOnly = true;
            // 
            // requires
            // 
            this.requires.Frozen = true;
            this.requires.HeaderText = "requires";
            this.requires.Name = "requires";
            this.requires.ReadOnly = true;
            // 
            // pk
            // 
            this.pk.Frozen = true;
            this.pk.HeaderText = "pk";
            this.pk.Name = "pk";
            this.pk.ReadOnly = true;
            // 
            // urgency
            // 
            this.urgency.Frozen = true;
            this.urgency.HeaderText = "urgency";
            this.urgency.Name = "urgency";
            this.urgency.ReadOnly = true;
            // 
            // btn_give_tasks
            // 
            this.btn_give_tasks.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_give_tasks.Location = new System.Drawing.Point(657, 338);
            this.btn_give_tasks.Name = "btn_give_tasks";
            this.btn_give_tasks.Size = new System.Drawing.Size(183, 53);
            this.btn_give_tasks.TabIndex = 2;
            this.btn_give_tasks.Text = "Дати завдання";
            this.btn_give_tasks.UseVisualStyleBackColor = true;
            this.btn_give_tasks.Click += new System.EventHandler(this.btn_give_tasks_Click);
            // 
            // comment
            // 
            this.comment.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comment.Location = new System.Drawing.Point(12, 220);
            this.comment.Name = "comment";
            this.comment.Size = new System.Drawing.Size(639, 304);
            this.comment.TabIndex = 6;
            this.comment.Text = "";
            // 
            // btn_null
            // 
            this.btn_null.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btn_null.Location = new System.Drawing.Point(657, 220);
            this.btn_null.Name = "btn_null";
            this.btn_null.Size = new System.Drawing.Size(183, 53);
            this.btn_null.TabIndex = 2;
            this.btn_null.Text = "Обнулити МЗ";
            this.btn_null.UseVisualStyleBackColor = true;
            this.btn_null.Click += new System.EventHandler(this.btn_null_Click);
            // 
            // Form_simulate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 536);
            this.Controls.Add(this.comment);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btn_give_tasks);
            this.Controls.Add(this.btn_null);
            this.Controls.Add(this.btn_select_el);
            this.Name = "Form_simulate";
            this.Text = "Форма імітаційного моделювання";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_simulate_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Button btn_select_el;
        private System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn elementid;
        private System.Windows.Forms.DataGridViewTextBoxColumn prob;
        private System.Windows.Forms.DataGridViewTextBoxColumn weight;
        private System.Windows.Forms.DataGridViewTextBoxColumn requires;
        private System.Windows.Forms.DataGridViewTextBoxColumn pk;
        private System.Windows.Forms.DataGridViewTextBoxColumn urgency;
        private System.Windows.Forms.Button btn_give_tasks;
        private System.Windows.Forms.RichTextBox comment;
        private System.Windows.Forms.Button btn_null;
    }
}
