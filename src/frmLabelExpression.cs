/*
 * Builds a multi-field label expression for the layer passed to the constructor. On load, a tree
 * view is filled with that layer's fields. Each press of the add button copies the selected node
 * into the first of six empty slots: the node text is shown and the node name is kept in the
 * slot's Tag. Each slot also has a prefix box and a line-break check box. Pressing OK turns the
 * filled slots, in order 1 to 6, into one VBScript-style string, which callers read through
 * Expression after the dialog returns OK.
 */
using System;
using ESRI.ArcGIS.Carto;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;




namespace LandMgr
{
    public class frmLabelExpression : Form
    {
        /// <summary>
        /// Layer whose fields are listed; it is only handed to the tree-view helper at load.
        /// </summary>
        private ILayer pLayer;

        /// <summary>
        /// Written only by OKButton_Click, so it stays empty if the dialog is cancelled.
        /// </summary>
        private string totalStrExpression = "";
        /// <summary>
        /// 标注表达式
        /// </summary>
        public string Expression
        {
            get { return totalStrExpression; }
        }

        public frmLabelExpression(ILayer pLayer)
        {
            InitializeComponent();
            this.pLayer = pLayer;
        }

        private void frmLabelExpression_Load(object sender, EventArgs e)
        {
            InitLabelExpressionLayerFieldTreeView();
        }

        private void InitLabelExpressionLayerFieldTreeView()
        {
            // The rest of the form relies on each node's Name being the field name and its Text
            // being the alias shown to the user, because AddFieldToTextBox receives them in that
            // order.
            HelpFunction.InitLayerFieldTreeView(pLayer, labelExpressionLayerFieldTreeView);
        }

        /// <summary>
        /// Fills the first slot whose shown text is empty and does nothing when all six are full.
        /// Filling slot n (2 to 6) also ticks the line-break box of slot n−1, so each added field
        /// starts on a new line by default. The prefix defaults to the alias plus a full-width
        /// colon. Filling slot 6 disables the add button.
        /// </summary>
        private void AddFieldToTextBox(string fieldName, string fieldAliasName)
        {
            if (labelExpressionFieldTextBox1.Text == "")
            {
                labelExpressionFieldTextBox1.Text = fieldAliasName;
                labelExpressionFieldTextBox1.Tag = fieldName;
                labelExpressionFieldPrefixTextBox1.Text = fieldAliasName + "：";
            }
            else if (labelExpressionFieldTextBox2.Text == "")
            {
                labelExpressionFieldTextBox2.Text = fieldAliasName;
                labelExpressionFieldTextBox2.Tag = fieldName;
                labelExpressionFieldPrefixTextBox2.Text = fieldAliasName + "：";
                labelExpressionFieldCheckBox1.Checked = true;
            }
            else if (labelExpressionFieldTextBox3.Text == "")
            {
                labelExpressionFieldTextBox3.Text = fieldAliasName;
                labelExpressionFieldTextBox3.Tag = fieldName;
                labelExpressionFieldPrefixTextBox3.Text = fieldAliasName + "：";
                labelExpressionFieldCheckBox2.Checked = true;
            }
            else if (labelExpressionFieldTextBox4.Text == "")
            {
                labelExpressionFieldTextBox4.Text = fieldAliasName;
                labelExpressionFieldTextBox4.Tag = fieldName;
                labelExpressionFieldPrefixTextBox4.Text = fieldAliasName + "：";
                labelExpressionFieldCheckBox3.Checked = true;
            }
            else if (labelExpressionFieldTextBox5.Text == "")
            {
                labelExpressionFieldTextBox5.Text = fieldAliasName;
                labelExpressionFieldTextBox5.Tag = fieldName;
                labelExpressionFieldPrefixTextBox5.Text = fieldAliasName + "：";
                labelExpressionFieldCheckBox4.Checked = true;
            }
            else if (labelExpressionFieldTextBox6.Text == "")
            {
                labelExpressionFieldTextBox6.Text = fieldAliasName;
                labelExpressionFieldTextBox6.Tag = fieldName;
                labelExpressionFieldPrefixTextBox6.Text = fieldAliasName + "：";
                labelExpressionFieldCheckBox5.Checked = true;

                labelExpressionAddButton.Enabled = false;
            }
        }

        /// <summary>
        /// Returns one piece of the expression that always ends in '&amp;', so pieces can simply be
        /// joined; an empty field name gives an empty piece. Example: prefix Area:, field AREA and
        /// no line break give "Area:"&amp;[AREA]&amp;" "&amp; and with hasNewLine the tail becomes
        /// vbNewLine&amp; instead.
        /// </summary>
        private string GetExpression(string fieldPrefix, string fieldName, bool hasNewLine)
        {
            string strExpression = "";
            if (fieldName == "")
            {
                return strExpression;
            }

            if (fieldPrefix != "")
            {
                // The prefix is wrapped in double quotes, and a quote typed into the prefix box is
                // doubled, as a VBScript string writes it.
                strExpression = strExpression + "\"" + fieldPrefix.Replace("\"", "\"\"") + "\"&";
            }
            // Square brackets mark a field reference, so the real field name from the Tag is
            // inserted here, not the alias.
            strExpression = strExpression + "[" + fieldName + "]&";

            if (hasNewLine)
            {
                strExpression += "vbNewLine&";
            }
            else
            {
                strExpression += "\" \"&";
            }

            return strExpression;
        }

        private void labelExpressionLayerFieldTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // This is the only place that turns the add button back on: whenever a node is
            // selected and at least one slot is still empty.
            if (labelExpressionFieldTextBox1.Text != "" && labelExpressionFieldTextBox2.Text != "" && labelExpressionFieldTextBox3.Text != ""
                && labelExpressionFieldTextBox4.Text != "" && labelExpressionFieldTextBox5.Text != "" && labelExpressionFieldTextBox6.Text != "")
            {
                labelExpressionAddButton.Enabled = false;
            }
            else
            {
                labelExpressionAddButton.Enabled = true;
            }
        }

        private void labelExpressionAddButton_Click(object sender, EventArgs e)
        {
            // Nothing is added until a node is selected in the tree.
            if (labelExpressionLayerFieldTreeView.SelectedNode == null)
            {
                return;
            }

            TreeNode theTreeNode = labelExpressionLayerFieldTreeView.SelectedNode;

            AddFieldToTextBox(theTreeNode.Name, theTreeNode.Text);
        }

        private void labelExpressionRemoveAllButton_Click(object sender, EventArgs e)
        {
            // Tag must be cleared as well as Text, because OK chooses which slots to include by
            // Tag, not by the text shown. Slot 6 has no line-break box to clear. The add button is
            // left as it is and changes on the next tree selection.
            labelExpressionFieldTextBox1.Text = "";
            labelExpressionFieldTextBox1.Tag = null;
            labelExpressionFieldPrefixTextBox1.Text = "";
            labelExpressionFieldCheckBox1.Checked = false;

            labelExpressionFieldTextBox2.Text = "";
            labelExpressionFieldTextBox2.Tag = null;
            labelExpressionFieldPrefixTextBox2.Text = "";
            labelExpressionFieldCheckBox2.Checked = false;

            labelExpressionFieldTextBox3.Text = "";
            labelExpressionFieldTextBox3.Tag = null;
            labelExpressionFieldPrefixTextBox3.Text = "";
            labelExpressionFieldCheckBox3.Checked = false;

            labelExpressionFieldTextBox4.Text = "";
            labelExpressionFieldTextBox4.Tag = null;
            labelExpressionFieldPrefixTextBox4.Text = "";
            labelExpressionFieldCheckBox4.Checked = false;

            labelExpressionFieldTextBox5.Text = "";
            labelExpressionFieldTextBox5.Tag = null;
            labelExpressionFieldPrefixTextBox5.Text = "";
            labelExpressionFieldCheckBox5.Checked = false;

            labelExpressionFieldTextBox6.Text = "";
            labelExpressionFieldTextBox6.Tag = null;
            labelExpressionFieldPrefixTextBox6.Text = "";
        }

        /// <summary>
        /// Joins the slots in fixed order 1 to 6 and skips any with a null Tag, so an empty slot in
        /// the middle leaves no gap in the result. Each piece is appended to whatever
        /// totalStrExpression already holds. Slot 6 is last in order and is always built without a
        /// line break.
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (labelExpressionFieldTextBox1.Tag != null)
            {
                string strExpression1 = GetExpression(labelExpressionFieldPrefixTextBox1.Text,
                    labelExpressionFieldTextBox1.Tag.ToString(), labelExpressionFieldCheckBox1.Checked);
                totalStrExpression += strExpression1;
            }
            if (labelExpressionFieldTextBox2.Tag != null)
            {
                string strExpression2 = GetExpression(labelExpressionFieldPrefixTextBox2.Text,
                    labelExpressionFieldTextBox2.Tag.ToString(), labelExpressionFieldCheckBox2.Checked);
                totalStrExpression += strExpression2;
            }
            if (labelExpressionFieldTextBox3.Tag != null)
            {
                string strExpression3 = GetExpression(labelExpressionFieldPrefixTextBox3.Text,
                    labelExpressionFieldTextBox3.Tag.ToString(), labelExpressionFieldCheckBox3.Checked);
                totalStrExpression += strExpression3;
            }
            if (labelExpressionFieldTextBox4.Tag != null)
            {
                string strExpression4 = GetExpression(labelExpressionFieldPrefixTextBox4.Text,
                    labelExpressionFieldTextBox4.Tag.ToString(), labelExpressionFieldCheckBox4.Checked);
                totalStrExpression += strExpression4;
            }
            if (labelExpressionFieldTextBox5.Tag != null)
            {
                string strExpression5 = GetExpression(labelExpressionFieldPrefixTextBox5.Text,
                    labelExpressionFieldTextBox5.Tag.ToString(), labelExpressionFieldCheckBox5.Checked);
                totalStrExpression += strExpression5;
            }
            if (labelExpressionFieldTextBox6.Tag != null)
            {
                string strExpression6 = GetExpression(labelExpressionFieldPrefixTextBox6.Text,
                    labelExpressionFieldTextBox6.Tag.ToString(), false);
                totalStrExpression += strExpression6;
            }

            // Removes the '&' left at the end by the last piece. Example: AREA with a line break,
            // then NAME, gives "Area:"&[AREA]&vbNewLine&"Name:"&[NAME]&" "& and after trimming the
            // string ends in &" ".
            totalStrExpression = totalStrExpression.TrimEnd("&".ToCharArray());
            // On a form shown with ShowDialog, setting DialogResult closes the form and returns OK
            // to the caller.
            DialogResult = DialogResult.OK;
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            // Closing a modal form without setting DialogResult reports Cancel to the caller, and
            // Expression is left unchanged.
            this.Close();
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the tree on the left, the add and reset buttons, then six rows of prefix box,
        /// field box and line-break check box (rows 1 to 5 only). The add button starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelExpressionFieldPrefixTextBox1 = new TextBox();
            this.labelExpressionFieldCheckBox5 = new CheckBox();
            this.labelExpressionFieldCheckBox1 = new CheckBox();
            this.labelExpressionFieldCheckBox2 = new CheckBox();
            this.labelExpressionFieldCheckBox3 = new CheckBox();
            this.labelExpressionFieldCheckBox4 = new CheckBox();
            this.labelExpressionFieldPrefixTextBox6 = new TextBox();
            this.labelExpressionFieldPrefixTextBox5 = new TextBox();
            this.labelExpressionFieldPrefixTextBox4 = new TextBox();
            this.labelExpressionFieldPrefixTextBox3 = new TextBox();
            this.labelExpressionFieldPrefixTextBox2 = new TextBox();
            this.labelExpressionFieldTextBox2 = new TextBox();
            this.labelExpressionFieldTextBox3 = new TextBox();
            this.labelExpressionFieldTextBox4 = new TextBox();
            this.labelExpressionFieldTextBox5 = new TextBox();
            this.labelExpressionFieldTextBox6 = new TextBox();
            this.labelExpressionFieldTextBox1 = new TextBox();
            this.labelExpressionLayerFieldTreeView = new TreeView();
            this.ExitButton = new Button();
            this.OKButton = new Button();
            this.labelExpressionRemoveAllButton = new Button();
            this.labelExpressionAddButton = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.SuspendLayout();
            // 
            // labelExpressionFieldPrefixTextBox1
            // 
            this.labelExpressionFieldPrefixTextBox1.Location = new Point(182, 45);
            this.labelExpressionFieldPrefixTextBox1.Name = "labelExpressionFieldPrefixTextBox1";
            this.labelExpressionFieldPrefixTextBox1.Size = new Size(76, 21);
            this.labelExpressionFieldPrefixTextBox1.TabIndex = 1;
            // 
            // labelExpressionFieldCheckBox5
            // 
            this.labelExpressionFieldCheckBox5.AutoSize = true;
            this.labelExpressionFieldCheckBox5.Location = new Point(352, 156);
            this.labelExpressionFieldCheckBox5.Name = "labelExpressionFieldCheckBox5";
            this.labelExpressionFieldCheckBox5.Size = new Size(48, 16);
            this.labelExpressionFieldCheckBox5.TabIndex = 3;
            this.labelExpressionFieldCheckBox5.Text = "换行";
            this.labelExpressionFieldCheckBox5.UseVisualStyleBackColor = true;
            // 
            // labelExpressionFieldCheckBox1
            // 
            this.labelExpressionFieldCheckBox1.AutoSize = true;
            this.labelExpressionFieldCheckBox1.Location = new Point(352, 47);
            this.labelExpressionFieldCheckBox1.Name = "labelExpressionFieldCheckBox1";
            this.labelExpressionFieldCheckBox1.Size = new Size(48, 16);
            this.labelExpressionFieldCheckBox1.TabIndex = 4;
            this.labelExpressionFieldCheckBox1.Text = "换行";
            this.labelExpressionFieldCheckBox1.UseVisualStyleBackColor = true;
            // 
            // labelExpressionFieldCheckBox2
            // 
            this.labelExpressionFieldCheckBox2.AutoSize = true;
            this.labelExpressionFieldCheckBox2.Location = new Point(352, 74);
            this.labelExpressionFieldCheckBox2.Name = "labelExpressionFieldCheckBox2";
            this.labelExpressionFieldCheckBox2.Size = new Size(48, 16);
            this.labelExpressionFieldCheckBox2.TabIndex = 5;
            this.labelExpressionFieldCheckBox2.Text = "换行";
            this.labelExpressionFieldCheckBox2.UseVisualStyleBackColor = true;
            // 
            // labelExpressionFieldCheckBox3
            // 
            this.labelExpressionFieldCheckBox3.AutoSize = true;
            this.labelExpressionFieldCheckBox3.Location = new Point(352, 103);
            this.labelExpressionFieldCheckBox3.Name = "labelExpressionFieldCheckBox3";
            this.labelExpressionFieldCheckBox3.Size = new Size(48, 16);
            this.labelExpressionFieldCheckBox3.TabIndex = 6;
            this.labelExpressionFieldCheckBox3.Text = "换行";
            this.labelExpressionFieldCheckBox3.UseVisualStyleBackColor = true;
            // 
            // labelExpressionFieldCheckBox4
            // 
            this.labelExpressionFieldCheckBox4.AutoSize = true;
            this.labelExpressionFieldCheckBox4.Location = new Point(352, 130);
            this.labelExpressionFieldCheckBox4.Name = "labelExpressionFieldCheckBox4";
            this.labelExpressionFieldCheckBox4.Size = new Size(48, 16);
            this.labelExpressionFieldCheckBox4.TabIndex = 7;
            this.labelExpressionFieldCheckBox4.Text = "换行";
            this.labelExpressionFieldCheckBox4.UseVisualStyleBackColor = true;
            // 
            // labelExpressionFieldPrefixTextBox6
            // 
            this.labelExpressionFieldPrefixTextBox6.Location = new Point(182, 181);
            this.labelExpressionFieldPrefixTextBox6.Name = "labelExpressionFieldPrefixTextBox6";
            this.labelExpressionFieldPrefixTextBox6.Size = new Size(76, 21);
            this.labelExpressionFieldPrefixTextBox6.TabIndex = 8;
            // 
            // labelExpressionFieldPrefixTextBox5
            // 
            this.labelExpressionFieldPrefixTextBox5.Location = new Point(182, 154);
            this.labelExpressionFieldPrefixTextBox5.Name = "labelExpressionFieldPrefixTextBox5";
            this.labelExpressionFieldPrefixTextBox5.Size = new Size(76, 21);
            this.labelExpressionFieldPrefixTextBox5.TabIndex = 9;
            // 
            // labelExpressionFieldPrefixTextBox4
            // 
            this.labelExpressionFieldPrefixTextBox4.Location = new Point(182, 128);
            this.labelExpressionFieldPrefixTextBox4.Name = "labelExpressionFieldPrefixTextBox4";
            this.labelExpressionFieldPrefixTextBox4.Size = new Size(76, 21);
            this.labelExpressionFieldPrefixTextBox4.TabIndex = 10;
            // 
            // labelExpressionFieldPrefixTextBox3
            // 
            this.labelExpressionFieldPrefixTextBox3.Location = new Point(182, 101);
            this.labelExpressionFieldPrefixTextBox3.Name = "labelExpressionFieldPrefixTextBox3";
            this.labelExpressionFieldPrefixTextBox3.Size = new Size(76, 21);
            this.labelExpressionFieldPrefixTextBox3.TabIndex = 11;
            // 
            // labelExpressionFieldPrefixTextBox2
            // 
            this.labelExpressionFieldPrefixTextBox2.Location = new Point(182, 72);
            this.labelExpressionFieldPrefixTextBox2.Name = "labelExpressionFieldPrefixTextBox2";
            this.labelExpressionFieldPrefixTextBox2.Size = new Size(76, 21);
            this.labelExpressionFieldPrefixTextBox2.TabIndex = 12;
            // 
            // labelExpressionFieldTextBox2
            // 
            this.labelExpressionFieldTextBox2.Location = new Point(264, 72);
            this.labelExpressionFieldTextBox2.Name = "labelExpressionFieldTextBox2";
            this.labelExpressionFieldTextBox2.Size = new Size(76, 21);
            this.labelExpressionFieldTextBox2.TabIndex = 18;
            // 
            // labelExpressionFieldTextBox3
            // 
            this.labelExpressionFieldTextBox3.Location = new Point(264, 101);
            this.labelExpressionFieldTextBox3.Name = "labelExpressionFieldTextBox3";
            this.labelExpressionFieldTextBox3.Size = new Size(76, 21);
            this.labelExpressionFieldTextBox3.TabIndex = 17;
            // 
            // labelExpressionFieldTextBox4
            // 
            this.labelExpressionFieldTextBox4.Location = new Point(264, 128);
            this.labelExpressionFieldTextBox4.Name = "labelExpressionFieldTextBox4";
            this.labelExpressionFieldTextBox4.Size = new Size(76, 21);
            this.labelExpressionFieldTextBox4.TabIndex = 16;
            // 
            // labelExpressionFieldTextBox5
            // 
            this.labelExpressionFieldTextBox5.Location = new Point(264, 154);
            this.labelExpressionFieldTextBox5.Name = "labelExpressionFieldTextBox5";
            this.labelExpressionFieldTextBox5.Size = new Size(76, 21);
            this.labelExpressionFieldTextBox5.TabIndex = 15;
            // 
            // labelExpressionFieldTextBox6
            // 
            this.labelExpressionFieldTextBox6.Location = new Point(264, 181);
            this.labelExpressionFieldTextBox6.Name = "labelExpressionFieldTextBox6";
            this.labelExpressionFieldTextBox6.Size = new Size(76, 21);
            this.labelExpressionFieldTextBox6.TabIndex = 14;
            // 
            // labelExpressionFieldTextBox1
            // 
            this.labelExpressionFieldTextBox1.Location = new Point(264, 45);
            this.labelExpressionFieldTextBox1.Name = "labelExpressionFieldTextBox1";
            this.labelExpressionFieldTextBox1.Size = new Size(76, 21);
            this.labelExpressionFieldTextBox1.TabIndex = 13;
            // 
            // labelExpressionLayerFieldTreeView
            // 
            this.labelExpressionLayerFieldTreeView.HideSelection = false;
            this.labelExpressionLayerFieldTreeView.Location = new Point(12, 45);
            this.labelExpressionLayerFieldTreeView.Name = "labelExpressionLayerFieldTreeView";
            this.labelExpressionLayerFieldTreeView.ShowRootLines = false;
            this.labelExpressionLayerFieldTreeView.Size = new Size(110, 157);
            this.labelExpressionLayerFieldTreeView.TabIndex = 21;
            this.labelExpressionLayerFieldTreeView.AfterSelect += new TreeViewEventHandler(this.labelExpressionLayerFieldTreeView_AfterSelect);
            // 
            // ExitButton
            // 
            this.ExitButton.Location = new Point(364, 230);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new Size(39, 23);
            this.ExitButton.TabIndex = 23;
            this.ExitButton.Text = "取消";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new EventHandler(this.ExitButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Location = new Point(319, 230);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new Size(39, 23);
            this.OKButton.TabIndex = 22;
            this.OKButton.Text = "确定";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new EventHandler(this.OKButton_Click);
            // 
            // labelExpressionRemoveAllButton
            // 
            this.labelExpressionRemoveAllButton.Location = new Point(132, 147);
            this.labelExpressionRemoveAllButton.Name = "labelExpressionRemoveAllButton";
            this.labelExpressionRemoveAllButton.Size = new Size(38, 23);
            this.labelExpressionRemoveAllButton.TabIndex = 26;
            this.labelExpressionRemoveAllButton.Text = "重置";
            this.labelExpressionRemoveAllButton.UseVisualStyleBackColor = true;
            this.labelExpressionRemoveAllButton.Click += new EventHandler(this.labelExpressionRemoveAllButton_Click);
            // 
            // labelExpressionAddButton
            // 
            this.labelExpressionAddButton.Enabled = false;
            this.labelExpressionAddButton.Location = new Point(132, 73);
            this.labelExpressionAddButton.Name = "labelExpressionAddButton";
            this.labelExpressionAddButton.Size = new Size(38, 23);
            this.labelExpressionAddButton.TabIndex = 24;
            this.labelExpressionAddButton.Text = ">";
            this.labelExpressionAddButton.UseVisualStyleBackColor = true;
            this.labelExpressionAddButton.Click += new EventHandler(this.labelExpressionAddButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "选择字段";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(180, 19);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 28;
            this.label2.Text = "字段前缀";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(262, 19);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "字段名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(350, 19);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 30;
            this.label4.Text = "是否换行";
            // 
            // frmLabelExpression
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(420, 265);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelExpressionRemoveAllButton);
            this.Controls.Add(this.labelExpressionAddButton);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.labelExpressionLayerFieldTreeView);
            this.Controls.Add(this.labelExpressionFieldTextBox2);
            this.Controls.Add(this.labelExpressionFieldTextBox3);
            this.Controls.Add(this.labelExpressionFieldTextBox4);
            this.Controls.Add(this.labelExpressionFieldTextBox5);
            this.Controls.Add(this.labelExpressionFieldTextBox6);
            this.Controls.Add(this.labelExpressionFieldTextBox1);
            this.Controls.Add(this.labelExpressionFieldPrefixTextBox2);
            this.Controls.Add(this.labelExpressionFieldPrefixTextBox3);
            this.Controls.Add(this.labelExpressionFieldPrefixTextBox4);
            this.Controls.Add(this.labelExpressionFieldPrefixTextBox5);
            this.Controls.Add(this.labelExpressionFieldPrefixTextBox6);
            this.Controls.Add(this.labelExpressionFieldCheckBox4);
            this.Controls.Add(this.labelExpressionFieldCheckBox3);
            this.Controls.Add(this.labelExpressionFieldCheckBox2);
            this.Controls.Add(this.labelExpressionFieldCheckBox1);
            this.Controls.Add(this.labelExpressionFieldCheckBox5);
            this.Controls.Add(this.labelExpressionFieldPrefixTextBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmLabelExpression";
            this.Text = "多字段标注设置";
            this.Load += new EventHandler(this.frmLabelExpression_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Slot controls, one group per row n: the prefix box, the field box (alias in Text, field
        /// name in Tag) and, for rows 1 to 5, the line-break box.
        /// </summary>
        private TextBox labelExpressionFieldPrefixTextBox1;
        private CheckBox labelExpressionFieldCheckBox5;
        private CheckBox labelExpressionFieldCheckBox1;
        private CheckBox labelExpressionFieldCheckBox2;
        private CheckBox labelExpressionFieldCheckBox3;
        private CheckBox labelExpressionFieldCheckBox4;
        private TextBox labelExpressionFieldPrefixTextBox6;
        private TextBox labelExpressionFieldPrefixTextBox5;
        private TextBox labelExpressionFieldPrefixTextBox4;
        private TextBox labelExpressionFieldPrefixTextBox3;
        private TextBox labelExpressionFieldPrefixTextBox2;
        private TextBox labelExpressionFieldTextBox2;
        private TextBox labelExpressionFieldTextBox3;
        private TextBox labelExpressionFieldTextBox4;
        private TextBox labelExpressionFieldTextBox5;
        private TextBox labelExpressionFieldTextBox6;
        private TextBox labelExpressionFieldTextBox1;
        private TreeView labelExpressionLayerFieldTreeView;
        private Button ExitButton;
        private Button OKButton;
        private Button labelExpressionRemoveAllButton;
        private Button labelExpressionAddButton;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
    }
}
