/*
 * Edits the annotation settings of the plate record returned by TLCPlate.getPlateInfo in a modal
 * dialog. On load every input is disabled and then filled from that record. Setting each Show
 * check box fires its CheckedChanged handler, which enables the inputs that belong to it. OK
 * checks the solvent rows and each shown field through TLCUtility, copies the control values into
 * the record, sets the undo flag and hands the record back with TLCPlate.setPlateInfo; Cancel
 * closes without that call. Default swaps in the record from TLCPlate.setDefAnno and refills the
 * controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TLCEditor
{
    public class dlgAnnoProp : Form
    {
        /// <summary>
        /// Holds the record being edited from construction on; it reaches TLCPlate again only
        /// through setPlateInfo at the end of btOk_Click.
        /// </summary>
        private TLCPlate.sPlatInfo aPlt = TLCPlate.getPlateInfo();

        public dlgAnnoProp(ColorDialog cDlg)
        {

            InitializeComponent();
            // The caller's ColorDialog is kept here and shown by btBorderColor_Click.
            clrDialog = cDlg;
        }

        private void dlgAnnoProp_Load(Object sender, EventArgs e)
        {
            // Disabling must come first. initPageInfo then sets the Show boxes, and only a box
            // that turns checked raises CheckedChanged and re-enables its inputs; in the other
            // order the disabling would undo those enables.
            initComponentEnable();
            initPageInfo();
        }

        private void initPageInfo()
        {
            // Set Border width
            TLCUtility.initLineWidthCombox(cbAnnoBorderLineWidth, aPlt.nAnnoBoderWidth);

            // Set Solvent combox
            List<System.Collections.ArrayList> lstSolvent = TLCUtility.splitSolventData(aPlt.sAnnoSolvent);
            // Each entry is an ArrayList with a solvent at [0] and its ratio at [1], placed in
            // rows 1 to 3 by index. Entries past the third are skipped, and with fewer than three
            // entries the rows left over keep what they already show, which matters when Default
            // refills the form.
            for (int i = 0; i < lstSolvent.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        TLCUtility.initSolventCombox(cbSolvent,
                            lstSolvent[i][0].ToString());
                        txRatio1.Text = lstSolvent[i][1].ToString();
                        break;
                    case 1:
                        TLCUtility.initSolventCombox(cbSolvent2,
                            lstSolvent[i][0].ToString());
                        txRatio2.Text = lstSolvent[i][1].ToString();
                        break;
                    case 2:
                        TLCUtility.initSolventCombox(cbSolvent3,
                            lstSolvent[i][0].ToString());
                        txRatio3.Text = lstSolvent[i][1].ToString();
                        break;
                }
            }
            // Set Detect combox
            TLCUtility.initDetectCombox(cbDetect, aPlt.sAnnoDetect);

            // Set TimeFormat combox
            TLCUtility.initDTFmtCombox(cbDTFMT, aPlt.sAnnoDTFormat);

            // Annotation Switch
            ckShowSolvent.Checked = aPlt.bShowSolvent;
            ckShowDetect.Checked = aPlt.bShowDetect;
            ckShowUser.Checked = aPlt.bShowUser;
            ckShowTimeStamp.Checked = aPlt.bShowTimeStamp;
            ckShowComment.Checked = aPlt.bShowComment;

            // Annotation Content
            txUser.Text = aPlt.sAnnoUser;
            txComments.Text = aPlt.sAnnoFreeComment;

            // Annotation Color
            pAnnoBorderColor.BackColor = aPlt.clrAnnoColor;

        }





        private void btBorderColor_Click(object sender, EventArgs e)
        {
            // The panel's BackColor holds the chosen color until OK stores it; a cancelled color
            // pick leaves it unchanged.
            if (clrDialog.ShowDialog() == DialogResult.OK)
                pAnnoBorderColor.BackColor = clrDialog.Color;
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form. The designer also gives btCancel
            // DialogResult.Cancel and makes it the form's CancelButton, so Esc ends the same way.
            this.DialogResult = DialogResult.Cancel;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // Join Solvent/Ratio Text
            string strSolvent = "";
            // With Solvent not shown, the rows are not checked and an empty string is saved.
            if (ckShowSolvent.Checked)
            {

                // Rows are checked from 1 to 3, and the first failing one returns before aPlt is
                // touched, so the dialog stays open.
                if (!TLCUtility.chkSolventComboxTextBoxData(cbSolvent.Text, txRatio1.Text)) return;
                if (!TLCUtility.chkSolventComboxTextBoxData(cbSolvent2.Text, txRatio2.Text)) return;
                if (!TLCUtility.chkSolventComboxTextBoxData(cbSolvent3.Text, txRatio3.Text)) return;

                // Each call adds what it takes from one row to alKey, in row order.
                ArrayList alKey = new ArrayList();
                TLCUtility.getSolventComboxTextBoxData(
                        cbSolvent.Text, txRatio1.Text, alKey);
                TLCUtility.getSolventComboxTextBoxData(
                        cbSolvent2.Text, txRatio2.Text, alKey);
                TLCUtility.getSolventComboxTextBoxData(
                        cbSolvent3.Text, txRatio3.Text, alKey);

                // Only the first two items of alKey are joined, followed by a closing parenthesis;
                // later items do not reach the saved text.
                if (alKey.Count != 0)
                {
                    strSolvent = alKey[0].ToString() + alKey[1].ToString() + ")";
                }
            }

            // The solvent text is written to aPlt before the field checks below, so a failing
            // check returns with it already set while setPlateInfo is not called.
            aPlt.sAnnoSolvent = strSolvent;
            // Each check gets the value, whether it is shown, and the label used for it. The
            // checks run in the order of the rows on the form, and the first false result returns,
            // keeping the dialog open.
            if (!TLCUtility.chkFormData(strSolvent, ckShowSolvent.Checked, "Solvent/Ratio"))
                return;
            if (!TLCUtility.chkFormData(cbDetect.Text, ckShowDetect.Checked, "Detect"))
                return;
            if (!TLCUtility.chkFormData(txUser.Text, ckShowUser.Checked, "User"))
                return;
            if (!TLCUtility.chkFormData(cbDTFMT.Text, ckShowTimeStamp.Checked, "Time Stamp Format"))
                return;
            if (!TLCUtility.chkFormData(txComments.Text, ckShowComment.Checked, "Comment"))
                return;

            // The time stamp and its format are stored only while shown; otherwise aPlt keeps its
            // earlier dtTimeStamp and sAnnoDTFormat.
            if (ckShowTimeStamp.Checked)
            {
                if (!TLCUtility.chkDateTimeData(
                    txDateTime.Text, ckShowTimeStamp.Checked, "Time Stamp Format"))
                    return;
                // Parse runs only after chkDateTimeData has accepted the same text.
                aPlt.dtTimeStamp = DateTime.Parse(txDateTime.Text);
                aPlt.sAnnoDTFormat = cbDTFMT.Text;

            }
            aPlt.bShowSolvent = ckShowSolvent.Checked;
            aPlt.bShowDetect = ckShowDetect.Checked;
            aPlt.bShowUser = ckShowUser.Checked;
            aPlt.bShowTimeStamp = ckShowTimeStamp.Checked;
            aPlt.bShowComment = ckShowComment.Checked;
            aPlt.sAnnoUser = txUser.Text;
            aPlt.sAnnoFreeComment = txComments.Text;
            aPlt.clrAnnoColor = pAnnoBorderColor.BackColor;
            // The width list is a DropDownList filled by initLineWidthCombox, and its text is
            // parsed back into an integer here.
            aPlt.nAnnoBoderWidth = Int32.Parse(cbAnnoBorderLineWidth.Text);
            aPlt.sAnnoDetect = cbDetect.Text;
            // The undo flag is set before setPlateInfo hands the record over.
            TLCPlate.aUndoFlag = (int)TLCPlate.UNDOFLAG.LANEPLATEUNDO;
            TLCPlate.setPlateInfo(aPlt);
            // Setting OK closes the dialog; each early return above leaves it open.
            DialogResult = DialogResult.OK;
        }

        private void btDefault_Click(object sender, EventArgs e)
        {
            // The record from setDefAnno replaces aPlt, and initPageInfo refills the controls.
            // Show boxes that change state fire their handlers, which enable or disable their
            // inputs to match.
            aPlt = TLCPlate.setDefAnno(aPlt);
            this.initPageInfo();
        }

        private void ckShowTimeStamp_CheckedChanged(object sender, EventArgs e)
        {
            if (ckShowTimeStamp.Checked)
            {
                cbDTFMT.Enabled = true;
                txDateTime.Enabled = true;
                btDateTime.Enabled = true;

                DateTime dt = DateTime.Now;
                // Empty text takes the current time; text that is not a date is left as typed.
                if (txDateTime.Text == "" || DateTime.TryParse(txDateTime.Text, out dt))
                {
                    // The text is rewritten in the format currently selected in cbDTFMT.
                    txDateTime.Text = TLCUtility.formatDateTime(dt, cbDTFMT.Text);
                }
            }
            else
            {
                cbDTFMT.Enabled = false;
                txDateTime.Enabled = false;
                btDateTime.Enabled = false;
            }
        }

        private void btDateTime_Click(object sender, EventArgs e)
        {
            // The calendar stays open until the text box gets focus or the mouse leaves the
            // calendar.
            mcDateTime.Visible = true;
        }

        private void txDateTime_Enter(object sender, EventArgs e)
        {
            mcDateTime.Visible = false;
        }

        private void mcDateTime_MouseLeave(object sender, EventArgs e)
        {
            mcDateTime.Visible = false;
        }

        private void mcDateTime_DateSelected(object sender, DateRangeEventArgs e)
        {
            // Only the first day of the selected range is used, written in the current cbDTFMT
            // format.
            txDateTime.Text = TLCUtility.formatDateTime(
                    mcDateTime.SelectionStart, cbDTFMT.Text);
        }

        /// <summary>
        /// The text is reformatted in the new format only while the time stamp is shown and the
        /// text is a date.
        /// </summary>
        private void cbDTFMT_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ckShowTimeStamp.Checked)
            {
                string dt = txDateTime.Text;
                DateTime d;
                if (dt != "" && DateTime.TryParse(dt, out d))
                {
                    txDateTime.Text = TLCUtility.formatDateTime(
                    d, cbDTFMT.Text);
                }
            }
        }

        private void ckShowSolvent_CheckedChanged(object sender, EventArgs e)
        {
            // All three solvent rows are enabled or disabled together.
            if (ckShowSolvent.Checked)
                setSolventStatus(true);
            else
                setSolventStatus(false);
        }

        private void setSolventStatus(bool bChk)
        {
            cbSolvent.Enabled = bChk;
            cbSolvent2.Enabled = bChk;
            cbSolvent3.Enabled = bChk;
            txRatio1.Enabled = bChk;
            txRatio2.Enabled = bChk;
            txRatio3.Enabled = bChk;
        }

        private void ckShowDetect_CheckedChanged(object sender, EventArgs e)
        {
            if (ckShowDetect.Checked)
                cbDetect.Enabled = true;
            else
                cbDetect.Enabled = false;
        }

        private void ckShowUser_CheckedChanged(object sender, EventArgs e)
        {
            if (ckShowUser.Checked)
                txUser.Enabled = true;
            else
                txUser.Enabled = false;
        }

        private void ckShowComment_CheckedChanged(object sender, EventArgs e)
        {
            if (ckShowComment.Checked)
                txComments.Enabled = true;
            else
                txComments.Enabled = false;
        }

        private void initComponentEnable()
        {
            // Border width, border color and the Show boxes stay enabled; each other input waits
            // for its Show box.
            this.setSolventStatus(false);
            cbDetect.Enabled = false;
            txUser.Enabled = false;
            cbDTFMT.Enabled = false;
            txDateTime.Enabled = false;
            btDateTime.Enabled = false;
            txComments.Enabled = false;
        }

        #region "UI動的部品"
        private System.ComponentModel.IContainer components;
        private Button btDefault;
        private Button btCancel;
        private Button btOk;
        private GroupBox groupBox1;
        private Label label9;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label5;
        private Label label2;
        private ComboBox cbDTFMT;
        private TextBox txUser;
        private ComboBox cbDetect;
        private ComboBox cbSolvent;
        private Label label6;
        private TextBox txComments;
        private CheckBox ckShowSolvent;
        private Label label7;
        private CheckBox ckShowTimeStamp;
        private CheckBox ckShowUser;
        private CheckBox ckShowDetect;
        private ComboBox cbAnnoBorderLineWidth;
        private Panel pAnnoBorderColor;
        private Button btAnnoBoderColor;
        private CheckBox ckShowComment;
        private TextBox txRatio1;
        private TextBox txRatio3;
        private TextBox txRatio2;
        private ComboBox cbSolvent3;
        private ComboBox cbSolvent2;
        private TextBox txDateTime;
        private MonthCalendar mcDateTime;
        private Button btDateTime;
        /// <summary>
        /// Assigned in the constructor rather than in InitializeComponent.
        /// </summary>
        private ColorDialog clrDialog;
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(dlgAnnoProp));
            this.btDefault = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btDateTime = new System.Windows.Forms.Button();
            this.mcDateTime = new System.Windows.Forms.MonthCalendar();
            this.txDateTime = new System.Windows.Forms.TextBox();
            this.txRatio3 = new System.Windows.Forms.TextBox();
            this.txRatio2 = new System.Windows.Forms.TextBox();
            this.txRatio1 = new System.Windows.Forms.TextBox();
            this.ckShowComment = new System.Windows.Forms.CheckBox();
            this.pAnnoBorderColor = new System.Windows.Forms.Panel();
            this.btAnnoBoderColor = new System.Windows.Forms.Button();
            this.cbAnnoBorderLineWidth = new System.Windows.Forms.ComboBox();
            this.ckShowTimeStamp = new System.Windows.Forms.CheckBox();
            this.ckShowUser = new System.Windows.Forms.CheckBox();
            this.ckShowDetect = new System.Windows.Forms.CheckBox();
            this.ckShowSolvent = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txComments = new System.Windows.Forms.TextBox();
            this.cbDTFMT = new System.Windows.Forms.ComboBox();
            this.txUser = new System.Windows.Forms.TextBox();
            this.cbDetect = new System.Windows.Forms.ComboBox();
            this.cbSolvent3 = new System.Windows.Forms.ComboBox();
            this.cbSolvent2 = new System.Windows.Forms.ComboBox();
            this.cbSolvent = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btDefault
            // 
            this.btDefault.Location = new System.Drawing.Point(45, 440);
            this.btDefault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btDefault.Name = "btDefault";
            this.btDefault.Size = new System.Drawing.Size(75, 22);
            this.btDefault.TabIndex = 23;
            this.btDefault.Text = "Default";
            this.btDefault.UseVisualStyleBackColor = true;
            this.btDefault.Click += new System.EventHandler(this.btDefault_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(403, 440);
            this.btCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 22);
            this.btCancel.TabIndex = 22;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(319, 440);
            this.btOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 22);
            this.btOk.TabIndex = 21;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btDateTime);
            this.groupBox1.Controls.Add(this.mcDateTime);
            this.groupBox1.Controls.Add(this.txDateTime);
            this.groupBox1.Controls.Add(this.txRatio3);
            this.groupBox1.Controls.Add(this.txRatio2);
            this.groupBox1.Controls.Add(this.txRatio1);
            this.groupBox1.Controls.Add(this.ckShowComment);
            this.groupBox1.Controls.Add(this.pAnnoBorderColor);
            this.groupBox1.Controls.Add(this.btAnnoBoderColor);
            this.groupBox1.Controls.Add(this.cbAnnoBorderLineWidth);
            this.groupBox1.Controls.Add(this.ckShowTimeStamp);
            this.groupBox1.Controls.Add(this.ckShowUser);
            this.groupBox1.Controls.Add(this.ckShowDetect);
            this.groupBox1.Controls.Add(this.ckShowSolvent);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txComments);
            this.groupBox1.Controls.Add(this.cbDTFMT);
            this.groupBox1.Controls.Add(this.txUser);
            this.groupBox1.Controls.Add(this.cbDetect);
            this.groupBox1.Controls.Add(this.cbSolvent3);
            this.groupBox1.Controls.Add(this.cbSolvent2);
            this.groupBox1.Controls.Add(this.cbSolvent);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(28, 12);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(457, 422);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Annotation Property";
            // 
            // btDateTime
            // 
            this.btDateTime.Enabled = false;
            this.btDateTime.Location = new System.Drawing.Point(345, 210);
            this.btDateTime.Margin = new System.Windows.Forms.Padding(1);
            this.btDateTime.Name = "btDateTime";
            this.btDateTime.Size = new System.Drawing.Size(53, 24);
            this.btDateTime.TabIndex = 15;
            this.btDateTime.Text = "Date";
            this.btDateTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btDateTime.UseVisualStyleBackColor = true;
            this.btDateTime.Click += new System.EventHandler(this.btDateTime_Click);
            // 
            // mcDateTime
            // 
            this.mcDateTime.Location = new System.Drawing.Point(157, 234);
            this.mcDateTime.Margin = new System.Windows.Forms.Padding(12, 11, 12, 11);
            this.mcDateTime.Name = "mcDateTime";
            this.mcDateTime.TabIndex = 53;
            this.mcDateTime.TabStop = false;
            this.mcDateTime.Visible = false;
            this.mcDateTime.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.mcDateTime_DateSelected);
            this.mcDateTime.MouseLeave += new System.EventHandler(this.mcDateTime_MouseLeave);
            // 
            // txDateTime
            // 
            this.txDateTime.Enabled = false;
            this.txDateTime.Location = new System.Drawing.Point(157, 210);
            this.txDateTime.Margin = new System.Windows.Forms.Padding(4);
            this.txDateTime.Name = "txDateTime";
            this.txDateTime.Size = new System.Drawing.Size(183, 22);
            this.txDateTime.TabIndex = 14;
            this.txDateTime.Enter += new System.EventHandler(this.txDateTime_Enter);
            // 
            // txRatio3
            // 
            this.txRatio3.Location = new System.Drawing.Point(327, 96);
            this.txRatio3.Margin = new System.Windows.Forms.Padding(4);
            this.txRatio3.MaxLength = 5;
            this.txRatio3.Name = "txRatio3";
            this.txRatio3.Size = new System.Drawing.Size(71, 22);
            this.txRatio3.TabIndex = 6;
            // 
            // txRatio2
            // 
            this.txRatio2.Location = new System.Drawing.Point(327, 68);
            this.txRatio2.Margin = new System.Windows.Forms.Padding(4);
            this.txRatio2.MaxLength = 5;
            this.txRatio2.Name = "txRatio2";
            this.txRatio2.Size = new System.Drawing.Size(71, 22);
            this.txRatio2.TabIndex = 4;
            // 
            // txRatio1
            // 
            this.txRatio1.Location = new System.Drawing.Point(327, 38);
            this.txRatio1.Margin = new System.Windows.Forms.Padding(4);
            this.txRatio1.MaxLength = 5;
            this.txRatio1.Name = "txRatio1";
            this.txRatio1.Size = new System.Drawing.Size(71, 22);
            this.txRatio1.TabIndex = 2;
            // 
            // ckShowComment
            // 
            this.ckShowComment.AutoSize = true;
            this.ckShowComment.Location = new System.Drawing.Point(403, 239);
            this.ckShowComment.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckShowComment.Name = "ckShowComment";
            this.ckShowComment.Size = new System.Drawing.Size(18, 17);
            this.ckShowComment.TabIndex = 17;
            this.ckShowComment.TabStop = false;
            this.ckShowComment.UseVisualStyleBackColor = true;
            this.ckShowComment.CheckedChanged += new System.EventHandler(this.ckShowComment_CheckedChanged);
            // 
            // pAnnoBorderColor
            // 
            this.pAnnoBorderColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pAnnoBorderColor.Location = new System.Drawing.Point(157, 331);
            this.pAnnoBorderColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pAnnoBorderColor.Name = "pAnnoBorderColor";
            this.pAnnoBorderColor.Size = new System.Drawing.Size(93, 17);
            this.pAnnoBorderColor.TabIndex = 19;
            // 
            // btAnnoBoderColor
            // 
            this.btAnnoBoderColor.AutoSize = true;
            this.btAnnoBoderColor.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btAnnoBoderColor.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btAnnoBoderColor.Font = new System.Drawing.Font("MS UI Gothic", 3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btAnnoBoderColor.Image = ((System.Drawing.Image)(resources.GetObject("btAnnoBoderColor.Image")));
            this.btAnnoBoderColor.Location = new System.Drawing.Point(256, 330);
            this.btAnnoBoderColor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btAnnoBoderColor.Name = "btAnnoBoderColor";
            this.btAnnoBoderColor.Size = new System.Drawing.Size(22, 17);
            this.btAnnoBoderColor.TabIndex = 20;
            this.btAnnoBoderColor.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btAnnoBoderColor.UseVisualStyleBackColor = false;
            this.btAnnoBoderColor.Click += new System.EventHandler(this.btBorderColor_Click);
            // 
            // cbAnnoBorderLineWidth
            // 
            this.cbAnnoBorderLineWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAnnoBorderLineWidth.FormatString = "N0";
            this.cbAnnoBorderLineWidth.FormattingEnabled = true;
            this.cbAnnoBorderLineWidth.Location = new System.Drawing.Point(157, 305);
            this.cbAnnoBorderLineWidth.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbAnnoBorderLineWidth.Name = "cbAnnoBorderLineWidth";
            this.cbAnnoBorderLineWidth.Size = new System.Drawing.Size(47, 23);
            this.cbAnnoBorderLineWidth.TabIndex = 18;
            // 
            // ckShowTimeStamp
            // 
            this.ckShowTimeStamp.AutoSize = true;
            this.ckShowTimeStamp.Location = new System.Drawing.Point(403, 185);
            this.ckShowTimeStamp.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckShowTimeStamp.Name = "ckShowTimeStamp";
            this.ckShowTimeStamp.Size = new System.Drawing.Size(18, 17);
            this.ckShowTimeStamp.TabIndex = 13;
            this.ckShowTimeStamp.TabStop = false;
            this.ckShowTimeStamp.UseVisualStyleBackColor = true;
            this.ckShowTimeStamp.CheckedChanged += new System.EventHandler(this.ckShowTimeStamp_CheckedChanged);
            // 
            // ckShowUser
            // 
            this.ckShowUser.AutoSize = true;
            this.ckShowUser.Location = new System.Drawing.Point(403, 159);
            this.ckShowUser.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckShowUser.Name = "ckShowUser";
            this.ckShowUser.Size = new System.Drawing.Size(18, 17);
            this.ckShowUser.TabIndex = 11;
            this.ckShowUser.TabStop = false;
            this.ckShowUser.UseVisualStyleBackColor = true;
            this.ckShowUser.CheckedChanged += new System.EventHandler(this.ckShowUser_CheckedChanged);
            // 
            // ckShowDetect
            // 
            this.ckShowDetect.AutoSize = true;
            this.ckShowDetect.Location = new System.Drawing.Point(403, 132);
            this.ckShowDetect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckShowDetect.Name = "ckShowDetect";
            this.ckShowDetect.Size = new System.Drawing.Size(18, 17);
            this.ckShowDetect.TabIndex = 9;
            this.ckShowDetect.TabStop = false;
            this.ckShowDetect.UseVisualStyleBackColor = true;
            this.ckShowDetect.CheckedChanged += new System.EventHandler(this.ckShowDetect_CheckedChanged);
            // 
            // ckShowSolvent
            // 
            this.ckShowSolvent.AutoSize = true;
            this.ckShowSolvent.Location = new System.Drawing.Point(403, 40);
            this.ckShowSolvent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckShowSolvent.Name = "ckShowSolvent";
            this.ckShowSolvent.Size = new System.Drawing.Size(18, 17);
            this.ckShowSolvent.TabIndex = 7;
            this.ckShowSolvent.TabStop = false;
            this.ckShowSolvent.UseVisualStyleBackColor = true;
            this.ckShowSolvent.CheckedChanged += new System.EventHandler(this.ckShowSolvent_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 334);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 15);
            this.label7.TabIndex = 29;
            this.label7.Text = "Annotation Color:";
            // 
            // txComments
            // 
            this.txComments.Location = new System.Drawing.Point(157, 239);
            this.txComments.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txComments.Multiline = true;
            this.txComments.Name = "txComments";
            this.txComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txComments.Size = new System.Drawing.Size(240, 62);
            this.txComments.TabIndex = 16;
            // 
            // cbDTFMT
            // 
            this.cbDTFMT.FormattingEnabled = true;
            this.cbDTFMT.Location = new System.Drawing.Point(157, 181);
            this.cbDTFMT.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbDTFMT.Name = "cbDTFMT";
            this.cbDTFMT.Size = new System.Drawing.Size(240, 23);
            this.cbDTFMT.TabIndex = 12;
            this.cbDTFMT.SelectedIndexChanged += new System.EventHandler(this.cbDTFMT_SelectedIndexChanged);
            // 
            // txUser
            // 
            this.txUser.Location = new System.Drawing.Point(157, 155);
            this.txUser.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txUser.Name = "txUser";
            this.txUser.Size = new System.Drawing.Size(240, 22);
            this.txUser.TabIndex = 10;
            // 
            // cbDetect
            // 
            this.cbDetect.FormattingEnabled = true;
            this.cbDetect.Location = new System.Drawing.Point(157, 130);
            this.cbDetect.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbDetect.Name = "cbDetect";
            this.cbDetect.Size = new System.Drawing.Size(240, 23);
            this.cbDetect.TabIndex = 8;
            // 
            // cbSolvent3
            // 
            this.cbSolvent3.FormattingEnabled = true;
            this.cbSolvent3.Location = new System.Drawing.Point(157, 96);
            this.cbSolvent3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSolvent3.Name = "cbSolvent3";
            this.cbSolvent3.Size = new System.Drawing.Size(161, 23);
            this.cbSolvent3.TabIndex = 5;
            // 
            // cbSolvent2
            // 
            this.cbSolvent2.FormattingEnabled = true;
            this.cbSolvent2.Location = new System.Drawing.Point(157, 66);
            this.cbSolvent2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSolvent2.Name = "cbSolvent2";
            this.cbSolvent2.Size = new System.Drawing.Size(161, 23);
            this.cbSolvent2.TabIndex = 3;
            // 
            // cbSolvent
            // 
            this.cbSolvent.FormattingEnabled = true;
            this.cbSolvent.Location = new System.Drawing.Point(157, 36);
            this.cbSolvent.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbSolvent.Name = "cbSolvent";
            this.cbSolvent.Size = new System.Drawing.Size(161, 23);
            this.cbSolvent.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(392, 18);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 15);
            this.label6.TabIndex = 23;
            this.label6.Text = "Show";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 312);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "Border Width:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 242);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 15);
            this.label2.TabIndex = 21;
            this.label2.Text = "Comment:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(17, 190);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(134, 15);
            this.label9.TabIndex = 16;
            this.label9.Text = "Time Stamp Format:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Solvent/Ratio:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "User:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 138);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "Detect:";
            // 
            // dlgAnnoProp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(511, 481);
            this.Controls.Add(this.btDefault);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dlgAnnoProp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Annotation Property";
            this.Load += new System.EventHandler(this.dlgAnnoProp_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
