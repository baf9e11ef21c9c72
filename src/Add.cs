/*
 * Collects a new user's id, name, password, type, enabled state and flag, plus up to ten
 * fingerprint scans, and saves one record per captured finger. Clicking a picture box opens a
 * modal Sensor dialog for a zero-based finger index. The click handler and btnAdd_Click then read
 * that dialog's image and template from static Sensor fields. On submit, the static DeviceNo
 * chooses which family of UserInfoClass existence-check and insert methods handles each slot, so
 * it has to be set through the int constructor before submitting. The three link labels hide this
 * form and open a different main form instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace UserInfo
{
    /// <summary>
    /// Summary description for Add.
    /// </summary>
    public class Add : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelAdd;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Holds the items "0" and "1", with "1" shown at start; btnAdd_Click converts the selected
        /// item into the stored flag.
        /// </summary>
        private System.Windows.Forms.ComboBox ddlFlag;
        /// <summary>
        /// Starts checked, so a new user is saved as enabled unless the operator clears it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEnable;

        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtUserId;
        private System.Windows.Forms.Label lblFlag;
        private System.Windows.Forms.Label lblEnabled;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblPrivilege;
        private System.Windows.Forms.Label lblUserId;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Right-hand panel with ten 200 by 200 picture boxes in two rows of five, each with a
        /// caption label placed just under it.
        /// </summary>
        private System.Windows.Forms.Panel panelFinger;
        /// <summary>
        /// Captions count from zero, so lblfinN reads "Finger N-1"; lblfin10, for example, reads
        /// "Finger 9", which matches the index its picture box passes to Sensor.
        /// </summary>
        private System.Windows.Forms.Label lblfin10;
        private System.Windows.Forms.Label lblfin9;
        private System.Windows.Forms.Label lblfin8;
        private System.Windows.Forms.Label lblfin7;
        private System.Windows.Forms.Label lblfin6;
        private System.Windows.Forms.Label lblfin5;
        private System.Windows.Forms.Label lblfin4;
        private System.Windows.Forms.Label lblfin3;
        private System.Windows.Forms.Label lblfin2;
        private System.Windows.Forms.Label lblfin1;
        private System.Windows.Forms.PictureBox picFin10;
        private System.Windows.Forms.PictureBox picFin9;
        private System.Windows.Forms.PictureBox picFin8;
        private System.Windows.Forms.PictureBox picFin7;
        private System.Windows.Forms.PictureBox picFin6;
        private System.Windows.Forms.PictureBox picFin5;
        private System.Windows.Forms.PictureBox picFin4;
        private System.Windows.Forms.PictureBox picFin3;
        private System.Windows.Forms.PictureBox picFin2;
        private System.Windows.Forms.PictureBox picFin1;
        /// <summary>
        /// Status line at the top of the form. It starts red with the prompt text, and btnAdd_Click
        /// turns it green with a success text after any insert; nothing in this class sets it back
        /// to red.
        /// </summary>
        private System.Windows.Forms.Label lblMess;
        private System.Windows.Forms.GroupBox gbUserAdmin;
        /// <summary>
        /// Both type buttons sit in gbUserAdmin and share rboUser_CheckedChanged; rboUser starts
        /// checked.
        /// </summary>
        private System.Windows.Forms.RadioButton rboAdmin;
        private System.Windows.Forms.RadioButton rboUser;
        /// <summary>
        /// Static, so the value is shared by every Add form and outlives any one of them. The int
        /// constructor overwrites it, and the parameterless constructor leaves whatever was stored
        /// last, which is 0 until something assigns it. Only 1, 2 and 3 lead to inserts in
        /// btnAdd_Click.
        /// </summary>
        public static int DeviceNo;
        /// <summary>
        /// Each of these three links opens a different main form modally and then closes this form;
        /// see the LinkClicked handlers at the end.
        /// </summary>
        private System.Windows.Forms.LinkLabel lblBW;
        private System.Windows.Forms.LinkLabel lblTFT;
        private System.Windows.Forms.LinkLabel lblIFACE;
        /// <summary>
        /// This is the backing store for UserType.
        /// </summary>
        private string userType;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, when disposing is true; the
        /// base Form call runs in both cases.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Add));
            this.panelAdd = new System.Windows.Forms.Panel();
            this.gbUserAdmin = new System.Windows.Forms.GroupBox();
            this.rboAdmin = new System.Windows.Forms.RadioButton();
            this.rboUser = new System.Windows.Forms.RadioButton();
            this.lblMess = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.ddlFlag = new System.Windows.Forms.ComboBox();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtUserId = new System.Windows.Forms.TextBox();
            this.lblFlag = new System.Windows.Forms.Label();
            this.lblEnabled = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblPrivilege = new System.Windows.Forms.Label();
            this.lblUserId = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.panelFinger = new System.Windows.Forms.Panel();
            this.lblfin10 = new System.Windows.Forms.Label();
            this.lblfin9 = new System.Windows.Forms.Label();
            this.lblfin8 = new System.Windows.Forms.Label();
            this.lblfin7 = new System.Windows.Forms.Label();
            this.lblfin6 = new System.Windows.Forms.Label();
            this.lblfin5 = new System.Windows.Forms.Label();
            this.lblfin4 = new System.Windows.Forms.Label();
            this.lblfin3 = new System.Windows.Forms.Label();
            this.lblfin2 = new System.Windows.Forms.Label();
            this.lblfin1 = new System.Windows.Forms.Label();
            this.picFin10 = new System.Windows.Forms.PictureBox();
            this.picFin9 = new System.Windows.Forms.PictureBox();
            this.picFin8 = new System.Windows.Forms.PictureBox();
            this.picFin7 = new System.Windows.Forms.PictureBox();
            this.picFin6 = new System.Windows.Forms.PictureBox();
            this.picFin5 = new System.Windows.Forms.PictureBox();
            this.picFin4 = new System.Windows.Forms.PictureBox();
            this.picFin3 = new System.Windows.Forms.PictureBox();
            this.picFin2 = new System.Windows.Forms.PictureBox();
            this.picFin1 = new System.Windows.Forms.PictureBox();
            this.lblBW = new System.Windows.Forms.LinkLabel();
            this.lblTFT = new System.Windows.Forms.LinkLabel();
            this.lblIFACE = new System.Windows.Forms.LinkLabel();
            this.panelAdd.SuspendLayout();
            this.gbUserAdmin.SuspendLayout();
            this.panelFinger.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFin10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAdd
            // 
            this.panelAdd.BackColor = System.Drawing.Color.White;
            this.panelAdd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAdd.Controls.Add(this.gbUserAdmin);
            this.panelAdd.Controls.Add(this.lblMess);
            this.panelAdd.Controls.Add(this.btnAdd);
            this.panelAdd.Controls.Add(this.ddlFlag);
            this.panelAdd.Controls.Add(this.chkEnable);
            this.panelAdd.Controls.Add(this.txtPass);
            this.panelAdd.Controls.Add(this.txtName);
            this.panelAdd.Controls.Add(this.txtUserId);
            this.panelAdd.Controls.Add(this.lblFlag);
            this.panelAdd.Controls.Add(this.lblEnabled);
            this.panelAdd.Controls.Add(this.lblPassword);
            this.panelAdd.Controls.Add(this.lblPrivilege);
            this.panelAdd.Controls.Add(this.lblUserId);
            this.panelAdd.Controls.Add(this.lblName);
            this.panelAdd.Location = new System.Drawing.Point(4, 6);
            this.panelAdd.Name = "panelAdd";
            this.panelAdd.Size = new System.Drawing.Size(245, 443);
            this.panelAdd.TabIndex = 44;
            // 
            // gbUserAdmin
            // 
            this.gbUserAdmin.Controls.Add(this.rboAdmin);
            this.gbUserAdmin.Controls.Add(this.rboUser);
            this.gbUserAdmin.Location = new System.Drawing.Point(84, 172);
            this.gbUserAdmin.Name = "gbUserAdmin";
            this.gbUserAdmin.Size = new System.Drawing.Size(146, 34);
            this.gbUserAdmin.TabIndex = 81;
            this.gbUserAdmin.TabStop = false;
            // 
            // rboAdmin
            // 
            this.rboAdmin.AutoSize = true;
            this.rboAdmin.Location = new System.Drawing.Point(70, 11);
            this.rboAdmin.Name = "rboAdmin";
            this.rboAdmin.Size = new System.Drawing.Size(54, 17);
            this.rboAdmin.TabIndex = 74;
            this.rboAdmin.Text = "Admin";
            this.rboAdmin.UseVisualStyleBackColor = true;
            this.rboAdmin.CheckedChanged += new System.EventHandler(this.rboUser_CheckedChanged);
            // 
            // rboUser
            // 
            this.rboUser.AutoSize = true;
            this.rboUser.Checked = true;
            this.rboUser.Location = new System.Drawing.Point(9, 10);
            this.rboUser.Name = "rboUser";
            this.rboUser.Size = new System.Drawing.Size(47, 17);
            this.rboUser.TabIndex = 73;
            this.rboUser.TabStop = true;
            this.rboUser.Text = "User";
            this.rboUser.UseVisualStyleBackColor = true;
            this.rboUser.CheckedChanged += new System.EventHandler(this.rboUser_CheckedChanged);
            // 
            // lblMess
            // 
            this.lblMess.AutoSize = true;
            this.lblMess.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMess.ForeColor = System.Drawing.Color.Red;
            this.lblMess.Location = new System.Drawing.Point(6, 21);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new System.Drawing.Size(228, 15);
            this.lblMess.TabIndex = 80;
            this.lblMess.Text = "Please Insert the following details.";
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(49, 399);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(121, 25);
            this.btnAdd.TabIndex = 79;
            this.btnAdd.Text = "Submmit";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // ddlFlag
            // 
            this.ddlFlag.FormattingEnabled = true;
            this.ddlFlag.Items.AddRange(new object[] {
            "0",
            "1"});
            this.ddlFlag.Location = new System.Drawing.Point(84, 344);
            this.ddlFlag.Name = "ddlFlag";
            this.ddlFlag.Size = new System.Drawing.Size(38, 21);
            this.ddlFlag.TabIndex = 78;
            this.ddlFlag.Text = "1";
            // 
            // chkEnable
            // 
            this.chkEnable.AutoSize = true;
            this.chkEnable.Checked = true;
            this.chkEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnable.Location = new System.Drawing.Point(84, 296);
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.Size = new System.Drawing.Size(15, 14);
            this.chkEnable.TabIndex = 73;
            this.chkEnable.UseVisualStyleBackColor = true;
            // 
            // txtPass
            // 
            this.txtPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPass.Location = new System.Drawing.Point(84, 244);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(146, 20);
            this.txtPass.TabIndex = 70;
            // 
            // txtName
            // 
            this.txtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtName.Location = new System.Drawing.Point(84, 122);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(146, 20);
            this.txtName.TabIndex = 69;
            // 
            // txtUserId
            // 
            this.txtUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserId.Location = new System.Drawing.Point(84, 68);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(146, 20);
            this.txtUserId.TabIndex = 68;
            this.txtUserId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserId_KeyDown);
            // 
            // lblFlag
            // 
            this.lblFlag.AutoSize = true;
            this.lblFlag.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlag.Location = new System.Drawing.Point(7, 342);
            this.lblFlag.Name = "lblFlag";
            this.lblFlag.Size = new System.Drawing.Size(35, 15);
            this.lblFlag.TabIndex = 67;
            this.lblFlag.Text = "Flag";
            // 
            // lblEnabled
            // 
            this.lblEnabled.AutoSize = true;
            this.lblEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEnabled.Location = new System.Drawing.Point(7, 292);
            this.lblEnabled.Name = "lblEnabled";
            this.lblEnabled.Size = new System.Drawing.Size(60, 15);
            this.lblEnabled.TabIndex = 66;
            this.lblEnabled.Text = "Enabled";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(7, 244);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(69, 15);
            this.lblPassword.TabIndex = 64;
            this.lblPassword.Text = "Password";
            // 
            // lblPrivilege
            // 
            this.lblPrivilege.AutoSize = true;
            this.lblPrivilege.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrivilege.Location = new System.Drawing.Point(7, 182);
            this.lblPrivilege.Name = "lblPrivilege";
            this.lblPrivilege.Size = new System.Drawing.Size(71, 15);
            this.lblPrivilege.TabIndex = 63;
            this.lblPrivilege.Text = "User Type";
            // 
            // lblUserId
            // 
            this.lblUserId.AutoSize = true;
            this.lblUserId.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserId.Location = new System.Drawing.Point(7, 70);
            this.lblUserId.Name = "lblUserId";
            this.lblUserId.Size = new System.Drawing.Size(53, 15);
            this.lblUserId.TabIndex = 62;
            this.lblUserId.Text = "User Id";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(7, 124);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 15);
            this.lblName.TabIndex = 60;
            this.lblName.Text = "Name";
            // 
            // panelFinger
            // 
            this.panelFinger.BackColor = System.Drawing.Color.White;
            this.panelFinger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFinger.Controls.Add(this.lblfin10);
            this.panelFinger.Controls.Add(this.lblfin9);
            this.panelFinger.Controls.Add(this.lblfin8);
            this.panelFinger.Controls.Add(this.lblfin7);
            this.panelFinger.Controls.Add(this.lblfin6);
            this.panelFinger.Controls.Add(this.lblfin5);
            this.panelFinger.Controls.Add(this.lblfin4);
            this.panelFinger.Controls.Add(this.lblfin3);
            this.panelFinger.Controls.Add(this.lblfin2);
            this.panelFinger.Controls.Add(this.lblfin1);
            this.panelFinger.Controls.Add(this.picFin10);
            this.panelFinger.Controls.Add(this.picFin9);
            this.panelFinger.Controls.Add(this.picFin8);
            this.panelFinger.Controls.Add(this.picFin7);
            this.panelFinger.Controls.Add(this.picFin6);
            this.panelFinger.Controls.Add(this.picFin5);
            this.panelFinger.Controls.Add(this.picFin4);
            this.panelFinger.Controls.Add(this.picFin3);
            this.panelFinger.Controls.Add(this.picFin2);
            this.panelFinger.Controls.Add(this.picFin1);
            this.panelFinger.Location = new System.Drawing.Point(253, 5);
            this.panelFinger.Name = "panelFinger";
            this.panelFinger.Size = new System.Drawing.Size(1012, 445);
            this.panelFinger.TabIndex = 45;
            // 
            // lblfin10
            // 
            this.lblfin10.AutoSize = true;
            this.lblfin10.Location = new System.Drawing.Point(874, 426);
            this.lblfin10.Name = "lblfin10";
            this.lblfin10.Size = new System.Drawing.Size(45, 13);
            this.lblfin10.TabIndex = 19;
            this.lblfin10.Text = "Finger 9";
            // 
            // lblfin9
            // 
            this.lblfin9.AutoSize = true;
            this.lblfin9.Location = new System.Drawing.Point(667, 426);
            this.lblfin9.Name = "lblfin9";
            this.lblfin9.Size = new System.Drawing.Size(45, 13);
            this.lblfin9.TabIndex = 18;
            this.lblfin9.Text = "Finger 8";
            // 
            // lblfin8
            // 
            this.lblfin8.AutoSize = true;
            this.lblfin8.Location = new System.Drawing.Point(474, 426);
            this.lblfin8.Name = "lblfin8";
            this.lblfin8.Size = new System.Drawing.Size(45, 13);
            this.lblfin8.TabIndex = 17;
            this.lblfin8.Text = "Finger 7";
            // 
            // lblfin7
            // 
            this.lblfin7.AutoSize = true;
            this.lblfin7.Location = new System.Drawing.Point(261, 426);
            this.lblfin7.Name = "lblfin7";
            this.lblfin7.Size = new System.Drawing.Size(45, 13);
            this.lblfin7.TabIndex = 16;
            this.lblfin7.Text = "Finger 6";
            // 
            // lblfin6
            // 
            this.lblfin6.AutoSize = true;
            this.lblfin6.Location = new System.Drawing.Point(63, 426);
            this.lblfin6.Name = "lblfin6";
            this.lblfin6.Size = new System.Drawing.Size(45, 13);
            this.lblfin6.TabIndex = 15;
            this.lblfin6.Text = "Finger 5";
            // 
            // lblfin5
            // 
            this.lblfin5.AutoSize = true;
            this.lblfin5.Location = new System.Drawing.Point(874, 206);
            this.lblfin5.Name = "lblfin5";
            this.lblfin5.Size = new System.Drawing.Size(45, 13);
            this.lblfin5.TabIndex = 14;
            this.lblfin5.Text = "Finger 4";
            // 
            // lblfin4
            // 
            this.lblfin4.AutoSize = true;
            this.lblfin4.Location = new System.Drawing.Point(667, 206);
            this.lblfin4.Name = "lblfin4";
            this.lblfin4.Size = new System.Drawing.Size(45, 13);
            this.lblfin4.TabIndex = 13;
            this.lblfin4.Text = "Finger 3";
            // 
            // lblfin3
            // 
            this.lblfin3.AutoSize = true;
            this.lblfin3.Location = new System.Drawing.Point(474, 206);
            this.lblfin3.Name = "lblfin3";
            this.lblfin3.Size = new System.Drawing.Size(45, 13);
            this.lblfin3.TabIndex = 12;
            this.lblfin3.Text = "Finger 2";
            // 
            // lblfin2
            // 
            this.lblfin2.AutoSize = true;
            this.lblfin2.Location = new System.Drawing.Point(261, 206);
            this.lblfin2.Name = "lblfin2";
            this.lblfin2.Size = new System.Drawing.Size(45, 13);
            this.lblfin2.TabIndex = 11;
            this.lblfin2.Text = "Finger 1";
            // 
            // lblfin1
            // 
            this.lblfin1.AutoSize = true;
            this.lblfin1.Location = new System.Drawing.Point(63, 206);
            this.lblfin1.Name = "lblfin1";
            this.lblfin1.Size = new System.Drawing.Size(45, 13);
            this.lblfin1.TabIndex = 10;
            this.lblfin1.Text = "Finger 0";
            // 
            // picFin10
            // 
            this.picFin10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin10.Location = new System.Drawing.Point(807, 224);
            this.picFin10.Name = "picFin10";
            this.picFin10.Size = new System.Drawing.Size(200, 200);
            this.picFin10.TabIndex = 9;
            this.picFin10.TabStop = false;
            this.picFin10.Click += new System.EventHandler(this.picFin10_Click);
            // 
            // picFin9
            // 
            this.picFin9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin9.Location = new System.Drawing.Point(605, 224);
            this.picFin9.Name = "picFin9";
            this.picFin9.Size = new System.Drawing.Size(200, 200);
            this.picFin9.TabIndex = 8;
            this.picFin9.TabStop = false;
            this.picFin9.Click += new System.EventHandler(this.picFin9_Click);
            // 
            // picFin8
            // 
            this.picFin8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin8.Location = new System.Drawing.Point(403, 226);
            this.picFin8.Name = "picFin8";
            this.picFin8.Size = new System.Drawing.Size(200, 200);
            this.picFin8.TabIndex = 7;
            this.picFin8.TabStop = false;
            this.picFin8.Click += new System.EventHandler(this.picFin8_Click);
            // 
            // picFin7
            // 
            this.picFin7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin7.Location = new System.Drawing.Point(202, 225);
            this.picFin7.Name = "picFin7";
            this.picFin7.Size = new System.Drawing.Size(200, 200);
            this.picFin7.TabIndex = 6;
            this.picFin7.TabStop = false;
            this.picFin7.Click += new System.EventHandler(this.picFin7_Click);
            // 
            // picFin6
            // 
            this.picFin6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin6.Location = new System.Drawing.Point(1, 225);
            this.picFin6.Name = "picFin6";
            this.picFin6.Size = new System.Drawing.Size(200, 200);
            this.picFin6.TabIndex = 5;
            this.picFin6.TabStop = false;
            this.picFin6.Click += new System.EventHandler(this.picFin6_Click);
            // 
            // picFin5
            // 
            this.picFin5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin5.Location = new System.Drawing.Point(808, 5);
            this.picFin5.Name = "picFin5";
            this.picFin5.Size = new System.Drawing.Size(200, 200);
            this.picFin5.TabIndex = 4;
            this.picFin5.TabStop = false;
            this.picFin5.Click += new System.EventHandler(this.picFin5_Click);
            // 
            // picFin4
            // 
            this.picFin4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin4.Location = new System.Drawing.Point(605, 5);
            this.picFin4.Name = "picFin4";
            this.picFin4.Size = new System.Drawing.Size(200, 200);
            this.picFin4.TabIndex = 3;
            this.picFin4.TabStop = false;
            this.picFin4.Click += new System.EventHandler(this.picFin4_Click);
            // 
            // picFin3
            // 
            this.picFin3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin3.Location = new System.Drawing.Point(403, 5);
            this.picFin3.Name = "picFin3";
            this.picFin3.Size = new System.Drawing.Size(200, 200);
            this.picFin3.TabIndex = 2;
            this.picFin3.TabStop = false;
            this.picFin3.Click += new System.EventHandler(this.picFin3_Click);
            // 
            // picFin2
            // 
            this.picFin2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin2.Location = new System.Drawing.Point(202, 5);
            this.picFin2.Name = "picFin2";
            this.picFin2.Size = new System.Drawing.Size(200, 200);
            this.picFin2.TabIndex = 1;
            this.picFin2.TabStop = false;
            this.picFin2.Click += new System.EventHandler(this.picFin2_Click);
            // 
            // picFin1
            // 
            this.picFin1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFin1.Location = new System.Drawing.Point(1, 5);
            this.picFin1.Name = "picFin1";
            this.picFin1.Size = new System.Drawing.Size(200, 200);
            this.picFin1.TabIndex = 0;
            this.picFin1.TabStop = false;
            this.picFin1.Click += new System.EventHandler(this.picFin1_Click);
            // 
            // lblBW
            // 
            this.lblBW.AutoSize = true;
            this.lblBW.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBW.Location = new System.Drawing.Point(891, 453);
            this.lblBW.Name = "lblBW";
            this.lblBW.Size = new System.Drawing.Size(157, 17);
            this.lblBW.TabIndex = 46;
            this.lblBW.TabStop = true;
            this.lblBW.Text = "Black and White Device";
            this.lblBW.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblBW_LinkClicked);
            // 
            // lblTFT
            // 
            this.lblTFT.AutoSize = true;
            this.lblTFT.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTFT.Location = new System.Drawing.Point(1064, 453);
            this.lblTFT.Name = "lblTFT";
            this.lblTFT.Size = new System.Drawing.Size(81, 17);
            this.lblTFT.TabIndex = 47;
            this.lblTFT.TabStop = true;
            this.lblTFT.Text = "TFT Device";
            this.lblTFT.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblTFT_LinkClicked);
            // 
            // lblIFACE
            // 
            this.lblIFACE.AutoSize = true;
            this.lblIFACE.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIFACE.Location = new System.Drawing.Point(1153, 453);
            this.lblIFACE.Name = "lblIFACE";
            this.lblIFACE.Size = new System.Drawing.Size(93, 17);
            this.lblIFACE.TabIndex = 48;
            this.lblIFACE.TabStop = true;
            this.lblIFACE.Text = "IFACE Device";
            this.lblIFACE.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblIFACE_LinkClicked);
            // 
            // Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(1274, 474);
            this.Controls.Add(this.lblIFACE);
            this.Controls.Add(this.lblTFT);
            this.Controls.Add(this.lblBW);
            this.Controls.Add(this.panelFinger);
            this.Controls.Add(this.panelAdd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Add";
            this.Text = "Sensor ";
            this.panelAdd.ResumeLayout(false);
            this.panelAdd.PerformLayout();
            this.gbUserAdmin.ResumeLayout(false);
            this.gbUserAdmin.PerformLayout();
            this.panelFinger.ResumeLayout(false);
            this.panelFinger.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picFin10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFin1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// Each Add form keeps its own choice, so a new form starts at null ("User"). It is written
        /// by rboUser_CheckedChanged and read by btnAdd_Click.
        /// </summary>
        public string UserType
        {
            get
            {
                return userType;
            }
            set
            {
                // Any string is stored as given; btnAdd_Click turns only "Admin" into a non-zero
                // privilege.
                userType = value;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// deviceNo 1, 2 or 3 selects which UserInfoClass methods btnAdd_Click calls.
        /// InitializeComponent runs first, so every control exists before the device number is
        /// stored.
        /// </summary>
        public Add(int deviceNo)
        {
            InitializeComponent();
            // Writes the static field, so any other open Add form also uses this device number
            // from now on.
            DeviceNo = deviceNo;
        }
        /// <summary>
        /// Leaves DeviceNo untouched. A form built this way submits with whatever device number was
        /// stored last, and with 0 any captured finger ends submission in that slot's final else
        /// branch.
        /// </summary>
        public Add()
        {
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
        }

        /// <summary>
        /// Validates the id and derives the privilege, enabled state and flag from the controls. It
        /// then checks the ten template slots in order, 0 to 9. Each non-empty slot is tested for
        /// an existing copy and, if none is found, inserted as its own record with the shared user
        /// fields plus its finger index. A duplicate in one slot only shows a message, so a single
        /// submit can insert some fingers and skip others. Clear runs at the end unless an early
        /// return fired.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // One UserInfoClass instance serves all ten existence checks and inserts in this
            // click.
            UserInfoClass NewUser = new UserInfoClass();
            // Trims the id and replaces an empty result with a single space, so "   " and "" both
            // become " " and the next check rejects them. A non-blank id such as " 42 " is stored
            // as "42".
            string dwEnrollNumber1 = string.IsNullOrEmpty(txtUserId.Text.Trim()) ? " " : txtUserId.Text.Trim();
            // Both operands of | are plain string comparisons, so the result matches ||. Returning
            // here leaves every field and picture as entered, so the operator can correct the id
            // and submit again.
            if (dwEnrollNumber1 == "" | dwEnrollNumber1 == " ")
            {
                MessageBox.Show("User Id can not be empty");
                return;
            }
            // A blank name is stored as a single space, unlike the password below, which stays an
            // empty string when blank.
            string Name = string.IsNullOrEmpty(txtName.Text.Trim()) ? " " : txtName.Text.Trim();
            string Pass = string.IsNullOrEmpty(txtPass.Text.Trim()) ? "" : txtPass.Text.Trim();
            int iPrivilege1 = 0;
            // Before the operator first changes the radio buttons, UserType is still null.
            // That is because rboUser.Checked is set in InitializeComponent before the
            // CheckedChanged handler is attached, so null has to mean "User" here. Resulting
            // values: "User" or null gives privilege 0, "Admin" gives 3, and any other text leaves
            // the 0 set above.
            if (UserType == "User" || UserType == null )
            {
                iPrivilege1 = 0;
            }
            else if (UserType == "Admin")
            {
                // 3 is the only non-zero privilege this form can produce.
                iPrivilege1 = 3;
            }
            bool bEnabled1;
            // Only the Checked state gives true. The checkbox is not set to three states, so
            // Unchecked is the only other value it can report here.
            if (chkEnable.CheckState == CheckState.Checked)
            {
                bEnabled1 = true;
            }
            else
            {
                bEnabled1 = false;
            }
            // Reads the selected list item rather than the typed text: "0" gives 0 and "1" gives
            // 1, and a null item converts to 0 through Convert.ToInt32.
            int iFlag1 = Convert.ToInt32(ddlFlag.SelectedItem);
            // Slot N is the template for the box that passes index N, so picFin1 feeds
            // FingerTemplate0. Nothing in this class resets these fields.
            string fingerTemplate0 = Sensor.FingerTemplate0;
            string fingerTemplate1 = Sensor.FingerTemplate1;
            string fingerTemplate2 = Sensor.FingerTemplate2;
            string fingerTemplate3 = Sensor.FingerTemplate3;
            string fingerTemplate4 = Sensor.FingerTemplate4;
            string fingerTemplate5 = Sensor.FingerTemplate5;
            string fingerTemplate6 = Sensor.FingerTemplate6;
            string fingerTemplate7 = Sensor.FingerTemplate7;
            string fingerTemplate8 = Sensor.FingerTemplate8;
            string fingerTemplate9 = Sensor.FingerTemplate9;
            // The same version value is stored with every finger inserted in this click.
            int Finger_Version = Sensor.Finger_Version;
            // Null and empty both mean the slot was never captured, so no existence check or
            // insert runs for it.
            if (fingerTemplate0 != null && fingerTemplate0 != "")
            {
                // DeviceNo picks the method family. 1 uses IsFingerImageExistsBW with
                // Insert_User_DetailsBK, 2 uses the TFT pair, and 3 uses IsFingerImageExistsIFACE
                // with Insert_User_DetailsIFACE_FingerTm. Every slot block below repeats this
                // three-way choice.
                if (DeviceNo == 1)
                {
                    // A finger is inserted only when this existence check returns 0. When it
                    // returns anything else, the slot is passed over with a message that names its
                    // finger index, and the loop moves on to the next slot.
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate0) == 0)
                    {
                        // The third argument is the finger index, equal to the slot number (0
                        // here). Every call repeats the same user fields, so a user with three
                        // captured fingers produces three insert calls with the same id, name and
                        // privilege.
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 0, fingerTemplate0, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        // Green text replaces the red prompt and stays for the rest of the click,
                        // even if a later slot is a duplicate.
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 0");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate0) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 0, fingerTemplate0, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 0");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate0) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 0, fingerTemplate0, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 0");
                    }
                }
                else
                {
                    // Reached only when a template exists and DeviceNo is not 1, 2 or 3. A message
                    // box appears and the method returns at once, so later slots and Clear do not
                    // run.
                    MessageBox.Show(" Duplicate Finger  at Finger Index 1");
                    return;
                }
            }
            // Slot 1 repeats the slot 0 block with index 1; slots 2 to 9 below follow the same
            // pattern and differ only in template and index.
            if (fingerTemplate1 != null && fingerTemplate1 != "")
            {
                if (DeviceNo == 1)
                {
                    // A non-zero result from the check skips only this slot; fingers already
                    // inserted earlier in this click stay inserted.
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate1) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 1, fingerTemplate1, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 1");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate1) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 1, fingerTemplate1, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 1");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate1) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 1, fingerTemplate1, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 1");
                    }
                }
                else
                {
                    // With an unrecognized device number this branch is reached only when slot 0
                    // was empty, because slot 0 would have returned first. In general, the first
                    // non-empty slot is the one that hits the early return.
                    MessageBox.Show(" Duplicate Finger at Finger Index 2");
                    return;
                }
            }
            if (fingerTemplate2 != null && fingerTemplate2 != "")
            {
                if (DeviceNo == 1)
                {
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate2) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 2, fingerTemplate2, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 2");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate2) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 2, fingerTemplate2, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 2");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate2) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 2, fingerTemplate2, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 2");
                    }
                }
                else
                {
                    MessageBox.Show(" Duplicate Finger at Finger Index 3");
                    return;
                }
            }
            if (fingerTemplate3 != null && fingerTemplate3 != "")
            {
                if (DeviceNo == 1)
                {
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate3) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 3, fingerTemplate3, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 3");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate3) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 3, fingerTemplate3, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 3");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate3) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 3, fingerTemplate3, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 3");
                    }
                }
                else
                {
                    MessageBox.Show(" Duplicate Finger at Finger Index 4");
                    return;
                }
            }
            if (fingerTemplate4 != null && fingerTemplate4 != "")
            {
                if (DeviceNo == 1)
                {
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate4) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 4, fingerTemplate4, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 4");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate4) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 4, fingerTemplate4, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 4");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate4) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 4, fingerTemplate4, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";

                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 4");
                    }
                }
                else
                {
                    MessageBox.Show(" Duplicate Finger at Finger Index 5 ");
                    return;
                }
            }
            if (fingerTemplate5 != null && fingerTemplate5 != "")
            {
                if (DeviceNo == 1)
                {
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate5) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 5, fingerTemplate5, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 5");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate5) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 5, fingerTemplate5, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 5");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate5) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 5, fingerTemplate5, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";

                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 5");
                    }
                }
                else
                {
                    MessageBox.Show(" Duplicate Finger at Finger Index 6");
                    return;
                }
            }
            if (fingerTemplate6 != null && fingerTemplate6 != "")
            {
                if (DeviceNo == 1)
                {
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate6) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 6, fingerTemplate6, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 6");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate6) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 6, fingerTemplate6, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 6");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate6) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 6, fingerTemplate6, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";

                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 6");
                    }
                }
                else
                {
                    MessageBox.Show(" Duplicate Finger at Finger Index 7");
                    return;
                }
            }
            if (fingerTemplate7 != null && fingerTemplate7 != "")
            {
                if (DeviceNo == 1)
                {
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate7) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 7, fingerTemplate7, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 7");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate7) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 7, fingerTemplate7, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 7");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate7) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 7, fingerTemplate7, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";

                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 7");
                    }
                }
                else
                {
                    MessageBox.Show(" Duplicate Finger at Finger Index 8");
                    return;
                }
            }
            if (fingerTemplate8 != null && fingerTemplate8 != "")
            {
                if (DeviceNo == 1)
                {
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate8) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 8, fingerTemplate8, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 8");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate8) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 8, fingerTemplate8, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 8");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate8) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 8, fingerTemplate8, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";

                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 8");
                    }
                }
                else
                {
                    MessageBox.Show(" Duplicate Finger at Finger Index 9");
                    return;
                }
            }
            // Last slot, index 9, fed by picFin10.
            if (fingerTemplate9 != null && fingerTemplate9 != "")
            {
                if (DeviceNo == 1)
                {
                    if (NewUser.IsFingerImageExistsBW(fingerTemplate9) == 0)
                    {
                        NewUser.Insert_User_DetailsBK(dwEnrollNumber1, Name, 9, fingerTemplate9, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 9");
                    }
                }
                else if (DeviceNo == 2)
                {
                    if (NewUser.IsFingerImageExistsTFT(fingerTemplate9) == 0)
                    {
                        NewUser.Insert_User_DetailsTFT(dwEnrollNumber1, Name, 9, fingerTemplate9, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";
                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 9");
                    }
                }
                else if (DeviceNo == 3)
                {
                    if (NewUser.IsFingerImageExistsIFACE(fingerTemplate9) == 0)
                    {
                        NewUser.Insert_User_DetailsIFACE_FingerTm(dwEnrollNumber1, Name, 9, fingerTemplate9, iPrivilege1, Pass, bEnabled1, iFlag1, Finger_Version);
                        this.lblMess.ForeColor = System.Drawing.Color.Green;
                        this.lblMess.Text = " Inserted Successfully";

                    }
                    else
                    {
                        MessageBox.Show(" Duplicate Finger at Finger Index 9");
                    }
                }
                else
                {
                    MessageBox.Show(" Duplicate Finger at Finger Index 10");
                    return;
                }
            }
            // Also reached when every slot was empty and nothing was inserted. It wipes the text
            // fields and pictures but leaves the user type, enabled state and flag as chosen.
            Clear();
        }
        /// <summary>
        /// Resets only the three text boxes and the ten displayed images. It does not touch the
        /// radio buttons, checkbox, flag box, status text or any Sensor field.
        /// </summary>
        private void Clear()
        {
            this.txtUserId.Text = "";
            this.txtName.Text = "";
            this.txtPass.Text = "";

            // Setting Image to null empties the box but does not dispose the image object it
            // showed.
            this.picFin1.Refresh();
            this.picFin1.Image = null;

            this.picFin2.Refresh();
            this.picFin2.Image = null;

            this.picFin3.Refresh();
            this.picFin3.Image = null;

            this.picFin4.Refresh();
            this.picFin4.Image = null;

            this.picFin5.Refresh();
            this.picFin5.Image = null;

            this.picFin6.Refresh();
            this.picFin6.Image = null;

            this.picFin7.Refresh();
            this.picFin7.Image = null;

            this.picFin8.Refresh();
            this.picFin8.Image = null;

            this.picFin9.Refresh();
            this.picFin9.Image = null;

            this.picFin10.Refresh();
            this.picFin10.Image = null;
        }
        /// <summary>
        /// Each picture box maps to a zero-based finger index: picFin1 is index 0 ("Finger 0"), and
        /// so on up to picFin10, which is index 9. The same index picks which Sensor.FingerTemplateN
        /// slot btnAdd_Click later reads.
        /// </summary>
        private void picFin1_Click(object sender, EventArgs e)
        {
            int Index = 0;
            // The dialog is modal, so the lines after ShowDialog run only once it has closed.
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            // The instance is disposed right after the dialog returns. Its results stay readable
            // below because they are read through static members of the Sensor type, not through
            // this instance.
            Scan.Dispose();

            this.picFin1.Refresh();
            // Image names are one-based while the index is zero-based: box 1 passes index 0 and
            // reads FingerImage1. This line runs however the dialog was closed, so the box shows
            // whatever that field holds at that moment.
            this.picFin1.Image = Sensor.FingerImage1;
        }

        private void picFin2_Click(object sender, EventArgs e)
        {
            int Index = 1;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin2.Refresh();
            // Box 2 passes index 1 and reads FingerImage2; the remaining handlers keep the same
            // offset.
            this.picFin2.Image = Sensor.FingerImage2;
        }

        private void picFin3_Click(object sender, EventArgs e)
        {
            int Index = 2;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin3.Refresh();
            this.picFin3.Image = Sensor.FingerImage3;
        }

        private void picFin4_Click(object sender, EventArgs e)
        {
            int Index = 3;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin4.Refresh();
            this.picFin4.Image = Sensor.FingerImage4;
        }

        private void picFin5_Click(object sender, EventArgs e)
        {
            int Index = 4;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin5.Refresh();
            this.picFin5.Image = Sensor.FingerImage5;
        }

        private void picFin6_Click(object sender, EventArgs e)
        {
            int Index = 5;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin6.Refresh();
            this.picFin6.Image = Sensor.FingerImage6;
        }

        private void picFin7_Click(object sender, EventArgs e)
        {
            int Index = 6;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin7.Refresh();
            this.picFin7.Image = Sensor.FingerImage7;
        }

        private void picFin8_Click(object sender, EventArgs e)
        {
            int Index = 7;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin8.Refresh();
            this.picFin8.Image = Sensor.FingerImage8;
        }

        private void picFin9_Click(object sender, EventArgs e)
        {
            int Index = 8;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin9.Refresh();
            this.picFin9.Image = Sensor.FingerImage9;
        }

        private void picFin10_Click(object sender, EventArgs e)
        {
            int Index = 9;
            Sensor Scan = new Sensor(Index);
            Scan.ShowDialog();
            Scan.Dispose();

            this.picFin10.Refresh();
            // Box 10 passes index 9 and reads FingerImage10, the last slot, whose template
            // btnAdd_Click reads as FingerTemplate9.
            this.picFin10.Image = Sensor.FingerImage10;
        }

        /// <summary>
        /// Both radio buttons share this handler, and it runs once for the button being cleared and
        /// once for the button being set. Each run scans the whole group and copies the Text of
        /// whichever button is checked, so after both runs UserType holds the new choice. The
        /// Text values "User" and "Admin" are what btnAdd_Click compares against, so changing a
        /// button's Text changes the privilege that gets saved.
        /// </summary>
        private void rboUser_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control control in gbUserAdmin.Controls)
            {
                // The type test skips any control in the group that is not a radio button before
                // the cast.
                if (control is RadioButton)
                {
                    RadioButton rb = control as RadioButton;
                    if (rb.Checked)
                    {
                        // If neither button were checked, the loop would leave UserType as it was.
                        this.UserType = rb.Text;
                    }
                }
            }
        }
        /// <summary>
        /// Hides this form while the chosen main form runs modally, then closes this form once that
        /// one is dismissed, so this Add form does not reappear.
        /// </summary>
        private void lblBW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Hide();
            UserInfoMainBW Scan = new UserInfoMainBW();
            Scan.ShowDialog();
            Scan.Dispose();
            this.Close();
        }

        /// <summary>
        /// Same swap as the link above, opening UserInfoMainTFT instead.
        /// </summary>
        private void lblTFT_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Hide();
            UserInfoMainTFT Scan = new UserInfoMainTFT();
            Scan.ShowDialog();
            Scan.Dispose();
            this.Close();
        }

        /// <summary>
        /// Same swap, opening UserInfoMainIFACE.
        /// </summary>
        private void lblIFACE_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Hide();
            UserInfoMainIFACE Scan = new UserInfoMainIFACE();
            Scan.ShowDialog();
            Scan.Dispose();
            this.Close();
        }

        /// <summary>
        /// Wired to the id box's KeyDown, so the test works on key codes rather than typed
        /// characters.
        /// </summary>
        private void txtUserId_KeyDown(object sender, KeyEventArgs e)
        {
            // The top-row and keypad digits, Backspace, Delete and the End, Home and arrow keys
            // pass. Any other key clears the entire id field, rather than just the last character,
            // and shows a message.
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)
                && e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete && (e.KeyCode < Keys.End || e.KeyCode > Keys.Down))
            {
                MessageBox.Show("Please Enter Numbers Only", "Invalid Number");
                txtUserId.Text = "";
                // Focus returns the caret to the emptied id box so the operator can type the id
                // again.
                txtUserId.Focus();
            }
        }

        
    }
}
