/*
 * Drives one fingerprint capture through the AxZKFPEngX1 engine control and publishes the results
 * through static properties, so every Sensor dialog shares the same ten template slots, ten image
 * slots and connection state. Connect (btnInit_Click) checks the version chosen in FingerVersion,
 * starts the engine and creates a cache handle. The control then raises OnImageReceived and
 * OnCapture, which store the bitmap and template in the slot given by FingerNo. Save checks that
 * slot and ends the engine. MyConnection and the sensor fields outlive the dialog, so Sensor_Load
 * can restore a connection later.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace UserInfo
{
	public class Sensor : Form
	{
		/// <summary>
		/// Handle returned by CreateFPCacheDB in btnInit_Click; OnEnroll adds templates under it,
		/// so it only has meaning after a successful connect.
		/// </summary>
		private int fpcHandle;

		/// <summary>
		/// Identifier for cache entries; OnEnroll increments it before use, so the first enrolled
		/// template gets 1.
		/// </summary>
		private int FID;

		private object RegTemplate;

		/// <summary>
		/// Index of the finger being captured, 0 to 9. It is static, so a Sensor built with the
		/// parameterless constructor reuses the last index set.
		/// </summary>
		private static int FingerNo;

		/// <summary>
		/// Sensor count, index and serial text saved on connect, so Sensor_Load can refill the
		/// boxes in a later dialog.
		/// </summary>
		private static string SensorNum;

		private static string SensorIndex;

		private static string SensorSn;

		/// <summary>
		/// 1 after a successful connect, -1 after a disconnect or failed connect, 0 before either;
		/// Sensor_Load branches on it.
		/// </summary>
		private static int MyConnection;

		private PictureBox picFinger1;

		private Panel panelHeader;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.Button btnInit;
				
		private StatusBar statusBar2;
		private Panel panelbody;
		private Panel panel1;
		private TextBox EDSensorSN;
		private Label lblSensorSN;
		private TextBox EDSensorIndex;
		private AxZKFPEngXControl.AxZKFPEngX AxZKFPEngX1;
		private TextBox EDSensorNum;
		private Button btnSave;
		private static int fingerVersionValue;
		/// <summary>
		/// Backing stores for FingerTemplate0-9: slot n holds the template string of finger n and
		/// stays null until that finger is captured.
		/// </summary>
		private static string fingerTemplate0;
		private static string fingerTemplate1;
		private static string fingerTemplate2;
		private static string fingerTemplate3;
		private static string fingerTemplate4;
        private static string fingerTemplate5;
        private static string fingerTemplate6;
        private static string fingerTemplate7;
        private static string fingerTemplate8;
        private static string fingerTemplate9;
		/// <summary>
		/// Backing stores for FingerImage1-10, numbered one higher than the templates: finger n
		/// lands in image n+1.
		/// </summary>
		private static Image fingerImage1;
		private static Image fingerImage2;
		private static Image fingerImage3;
		private static Image fingerImage4;
		private static Image fingerImage5;
		private static Image fingerImage6;
		private static Image fingerImage7;
		private static Image fingerImage8;
		private static Image fingerImage9;
		private static Image fingerImage10;
		private Label lbldbLK;
        private GroupBox groupBox1;
        private RadioButton Radio10;
        private RadioButton Radio9;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Sets the shared finger index before anything else runs. Only the header with Connect and
		/// Disconnect shows until a connection succeeds.
		/// </summary>
		public Sensor(int fingerIndex)
		{
			this.InitializeComponent();
			Sensor.FingerNo = fingerIndex;
			this.panelHeader.Visible = true;
			this.panelbody.Visible = false;
		}

		/// <summary>
		/// Leaves FingerNo at whatever an earlier Sensor set.
		/// </summary>
		public Sensor()
		{
			this.InitializeComponent();
			this.panelHeader.Visible = true;
			this.panelbody.Visible = false;
		}

		/// <summary>
		/// Raised by the control after a capture. It reads the version from FingerVersion910, shows
		/// only the matching radio button, sets the engine version and Finger_Version, and copies
		/// the template as a string of that version into the slot for FingerNo. For example,
		/// version 10 with FingerNo 3 fills FingerTemplate3 with GetTemplateAsStringEx("10"). A
		/// FingerNo outside 0-9 stores nothing, and a version other than 9 or 10 returns with no
		/// change at all.
		/// </summary>
		private void AxZKFPEngX1_OnCapture(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnCaptureEvent e)
		{
			int fingerVersion = FingerVersion.FingerVersion910;
			if (fingerVersion == 9)
			{
				this.Radio10.Visible = false;
				this.Radio10.Checked = false;
				this.Radio9.Visible = true;
				this.Radio9.Checked = true;
				this.AxZKFPEngX1.FPEngineVersion = "9";
				Sensor.Finger_Version = 9;
				switch (Sensor.FingerNo)
				{
					case 0:
					{
						Sensor.FingerTemplate0 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 1:
					{
						Sensor.FingerTemplate1 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 2:
					{
						Sensor.FingerTemplate2 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 3:
					{
						Sensor.FingerTemplate3 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 4:
					{
						Sensor.FingerTemplate4 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 5:
					{
						Sensor.FingerTemplate5 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 6:
					{
						Sensor.FingerTemplate6 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 7:
					{
						Sensor.FingerTemplate7 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 8:
					{
						Sensor.FingerTemplate8 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
					case 9:
					{
						Sensor.FingerTemplate9 = this.AxZKFPEngX1.GetTemplateAsStringEx("9");
						break;
					}
				}
			}
			else if (fingerVersion == 10)
			{
				this.Radio9.Visible = false;
				this.Radio9.Checked = false;
				this.Radio10.Visible = true;
				this.Radio10.Checked = true;
				this.AxZKFPEngX1.FPEngineVersion = "10";
				Sensor.Finger_Version = 10;
				switch (Sensor.FingerNo)
				{
					case 0:
					{
						Sensor.FingerTemplate0 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 1:
					{
						Sensor.FingerTemplate1 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 2:
					{
						Sensor.FingerTemplate2 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 3:
					{
						Sensor.FingerTemplate3 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 4:
					{
						Sensor.FingerTemplate4 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 5:
					{
						Sensor.FingerTemplate5 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 6:
					{
						Sensor.FingerTemplate6 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 7:
					{
						Sensor.FingerTemplate7 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 8:
					{
						Sensor.FingerTemplate8 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
					case 9:
					{
						Sensor.FingerTemplate9 = this.AxZKFPEngX1.GetTemplateAsStringEx("10");
						break;
					}
				}
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// On a successful enrollment, the template goes into RegTemplate and into the cache opened
		/// in btnInit_Click under the next FID. A failed result is ignored without a message.
		/// </summary>
		private void AxZKFPEngX1_OnEnroll(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEvent e)
		{
			if (e.actionResult)
			{
				this.FID++;
				this.RegTemplate = e.aTemplate;
				this.AxZKFPEngX1.AddRegTemplateToFPCacheDB(this.fpcHandle, this.FID, e.aTemplate);
				MessageBox.Show("Register Success", "Warn", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Renders the received image into a new bitmap the size of picFinger1 by having the
		/// control draw on the bitmap's device context. The same bitmap is then shown and kept in
		/// the image slot for FingerNo.
		/// </summary>
		private void AxZKFPEngX1_OnImageReceived(object sender, AxZKFPEngXControl.IZKFPEngXEvents_OnImageReceivedEvent e)
		{
			Graphics graphic = this.picFinger1.CreateGraphics();
			graphic.Dispose();
			Bitmap bitmap = new Bitmap(this.picFinger1.Width, this.picFinger1.Height);
			graphic = Graphics.FromImage(bitmap);
			// The Graphics cannot be used between GetHdc and ReleaseHdc, so the drawing call sits
			// exactly between them.
			IntPtr hdc = graphic.GetHdc();
			this.AxZKFPEngX1.PrintImageAt(hdc, 0, 0, bitmap.Width, bitmap.Height);
			graphic.ReleaseHdc(hdc);
			this.picFinger1.Refresh();
			this.picFinger1.Image = bitmap;
			// The index shifts by one here: FingerNo 0 goes to FingerImage1 and FingerNo 9 to
			// FingerImage10, while other values store nothing. The bitmap object is shared with
			// picFinger1.
			switch (Sensor.FingerNo)
			{
				case 0:
				{
					Sensor.FingerImage1 = bitmap;
					break;
				}
				case 1:
				{
					Sensor.FingerImage2 = bitmap;
					break;
				}
				case 2:
				{
					Sensor.FingerImage3 = bitmap;
					break;
				}
				case 3:
				{
					Sensor.FingerImage4 = bitmap;
					break;
				}
				case 4:
				{
					Sensor.FingerImage5 = bitmap;
					break;
				}
				case 5:
				{
					Sensor.FingerImage6 = bitmap;
					break;
				}
				case 6:
				{
					Sensor.FingerImage7 = bitmap;
					break;
				}
				case 7:
				{
					Sensor.FingerImage8 = bitmap;
					break;
				}
				case 8:
				{
					Sensor.FingerImage9 = bitmap;
					break;
				}
				case 9:
				{
					Sensor.FingerImage10 = bitmap;
					break;
				}
			}
			// Disposing the Graphics leaves the bitmap alive for the picture box and the static
			// slot.
			graphic.Dispose();
		}

		/// <summary>
		/// A state other than 1 resets the form to disconnected, turns 0 into -1 and ends the
		/// engine. State 1 re-initialises the engine and, if it reports a serial number, refills
		/// the boxes from the saved statics and shows the body panel. If re-initialisation fails
		/// while the state is 1, nothing changes and the body stays hidden.
		/// </summary>
		private void Sensor_Load(object sender, EventArgs e)
		{
			if (Sensor.MyConnection != 1)
			{
				this.statusBar2.Text = "Sensor DisConnected";
				this.EDSensorIndex.Text = "";
				this.EDSensorNum.Text = "";
				this.EDSensorSN.Text = "";
				Sensor.MyConnection = -1;
				this.AxZKFPEngX1.EndEngine();
				this.btnDisconnect.Enabled = false;
				this.btnInit.Enabled = true;
			}
			else if (this.AxZKFPEngX1.InitEngine() == 0 && this.AxZKFPEngX1.SensorSN != null && this.AxZKFPEngX1.SensorSN != "")
			{
				this.EDSensorNum.Text = Sensor.SensorNum;
				this.EDSensorIndex.Text = Sensor.SensorIndex;
				this.EDSensorSN.Text = Sensor.SensorSn;
				Sensor.MyConnection = 1;
				this.statusBar2.Text = "Sensor Connected";
				this.btnInit.Enabled = false;
				this.btnDisconnect.Enabled = true;
				this.panelbody.Visible = true;
				this.panelHeader.Visible = true;
			}
		}

		/// <summary>
		/// Ends the engine and records -1, so the next Sensor_Load also opens disconnected; Connect
		/// is re-enabled for another attempt.
		/// </summary>
		private void btnDisconnect_Click(object sender, EventArgs e)
		{
			this.statusBar2.Text = "Sensor DisConnected";
			this.EDSensorIndex.Text = "";
			this.EDSensorNum.Text = "";
			this.EDSensorSN.Text = "";
			Sensor.MyConnection = -1;
			this.AxZKFPEngX1.EndEngine();
            this.btnDisconnect.Enabled = false;
            this.btnInit.Enabled = true;
		}

		/// <summary>
		/// Needs a version first. While FingerVersion910 is not 9 or 10 (it starts at 0), it offers
		/// the version dialog and returns, so the user must press Connect again after choosing.
		/// </summary>
		private void btnInit_Click(object sender, EventArgs e)
		{
			int fingerVersion = FingerVersion.FingerVersion910;
			if (fingerVersion != 9 && fingerVersion != 10)
			{
				DialogResult dialogResult = MessageBox.Show("Please Select Finger Version to Connection with sensor", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.None);
				if (dialogResult != DialogResult.Yes)
				{
					return;
				}
				else
				{
                    // Open FingerVersionSelection Form :
                    FingerVersion fingerVersionForm = new FingerVersion();
					// Show is modeless, so this method does not wait for the choice, and the
					// return leaves the sensor disconnected.
					fingerVersionForm.Show();
					return;
				}
			}
			else if (fingerVersion == 9 || fingerVersion == 10)
			{
				// A non-zero InitEngine result or an empty serial number counts as no sensor. The
				// state becomes -1, but the engine is not ended and the buttons keep their current
				// state.
				if (this.AxZKFPEngX1.InitEngine() != 0 || this.AxZKFPEngX1.SensorSN == null || this.AxZKFPEngX1.SensorSN == "")
				{
					this.statusBar2.Text = "Sensor DisConnected";
					this.EDSensorIndex.Text = "";
					this.EDSensorNum.Text = "";
					this.EDSensorSN.Text = "";
					Sensor.MyConnection = -1;
                    return;
				}
				else {
                    if (fingerVersion == 9)
                    {
                        // The version is set before the cache is created; OnCapture sets it again
                        // on every capture from the same static value.
                        this.AxZKFPEngX1.FPEngineVersion = "9";
                    }
                    else
                    {
                        this.AxZKFPEngX1.FPEngineVersion = "10";
                    }
                    this.fpcHandle = this.AxZKFPEngX1.CreateFPCacheDB();
                    this.EDSensorNum.Text = Convert.ToString(this.AxZKFPEngX1.SensorCount);
                    this.EDSensorIndex.Text = Convert.ToString(this.AxZKFPEngX1.SensorIndex);
                    this.EDSensorSN.Text = this.AxZKFPEngX1.SensorSN;
                    this.statusBar2.Text = "Sensor Connected";
                    this.panelbody.Visible = true;
                    this.panelHeader.Visible = true;
                    // These static copies let a later Sensor_Load restore the boxes without
                    // querying the control.
                    Sensor.SensorNum = Convert.ToString(this.AxZKFPEngX1.SensorCount);
                    Sensor.SensorIndex = Convert.ToString(this.AxZKFPEngX1.SensorIndex);
                    Sensor.SensorSn = this.AxZKFPEngX1.SensorSN;
                    Sensor.MyConnection = 1;
                    btnInit.Enabled = false;
                    btnDisconnect.Enabled = true;
                    return;
                }
			}
		}

		/// <summary>
		/// The template check runs only when the last capture has non-zero quality. In that case, a
		/// null template in the FingerNo slot shows an error and keeps the dialog open. For
		/// example, FingerNo 4 with FingerTemplate4 null shows "Image for Finger4  is not good".
		/// With quality 0, or an index outside 0-9, it goes straight to closing.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (this.AxZKFPEngX1.LastQuality != 0)
			{
				if (Sensor.FingerNo == 0)
				{
					if (Sensor.FingerTemplate0 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 1)
				{
					if (Sensor.FingerTemplate1 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 2)
				{
					if (Sensor.FingerTemplate2 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 3)
				{
					if (Sensor.FingerTemplate3 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 4)
				{
					if (Sensor.FingerTemplate4 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 5)
				{
					if (Sensor.FingerTemplate5 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 6)
				{
					if (Sensor.FingerTemplate6 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 7)
				{
					if (Sensor.FingerTemplate7 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 8)
				{
					if (Sensor.FingerTemplate8 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
				else if (Sensor.FingerNo == 9)
				{
					if (Sensor.FingerTemplate9 == null)
					{
						MessageBox.Show(string.Concat("Image for Finger", Sensor.FingerNo, "  is not good"), "ERROR");
						return;
					}
				}
			}
			// Ends the engine but leaves MyConnection at 1, so the next Sensor_Load calls
			// InitEngine again and shows the body.
			this.AxZKFPEngX1.EndEngine();
			this.picFinger1.Refresh();
			this.picFinger1.Image = null;
            this.btnDisconnect.Enabled = false;
            this.btnInit.Enabled = true;
            this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Radio10 starts checked and both radio buttons start hidden; OnCapture reveals the one
		/// for the active version. The control's image, enroll and capture events and the form's
		/// Load event are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sensor));
			this.picFinger1 = new PictureBox();
			this.panelHeader = new Panel();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.btnInit = new System.Windows.Forms.Button();
			this.statusBar2 = new StatusBar();
			this.panelbody = new Panel();
			this.groupBox1 = new GroupBox();
			this.Radio10 = new RadioButton();
            this.Radio9 = new RadioButton();
			this.lbldbLK = new Label();
			this.btnSave = new Button();
			this.panel1 = new Panel();
			this.EDSensorSN = new TextBox();
			this.lblSensorSN = new Label();
			this.EDSensorIndex = new TextBox();
			this.AxZKFPEngX1 = new AxZKFPEngXControl.AxZKFPEngX();
			this.EDSensorNum = new TextBox();
			this.panelHeader.SuspendLayout();
			this.panelbody.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.AxZKFPEngX1).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.picFinger1).BeginInit();
			base.SuspendLayout();
			this.panelHeader.BackColor = System.Drawing.Color.Transparent;
			this.panelHeader.BorderStyle = BorderStyle.FixedSingle;

            this.panelHeader.Controls.Add(this.btnDisconnect);
            this.panelHeader.Controls.Add(this.btnInit);
			this.panelHeader.Location = new System.Drawing.Point(16, 7);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(252, 90);
			this.panelHeader.TabIndex = 38;
			this.btnDisconnect.BackColor = System.Drawing.SystemColors.Control;
            this.btnDisconnect.FlatStyle = FlatStyle.Flat;
            this.btnDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnDisconnect.Location = new System.Drawing.Point(59, 49);
			this.btnDisconnect.Name = "btnDisconnect";
			this.btnDisconnect.Size = new System.Drawing.Size(130, 25);
			this.btnDisconnect.TabIndex = 27;
			this.btnDisconnect.Text = "DisConnect  ";
			this.btnDisconnect.UseVisualStyleBackColor = false;
            this.btnDisconnect.Click += new EventHandler(this.btnDisconnect_Click);
			this.btnInit.BackColor = System.Drawing.SystemColors.Control;
            this.btnInit.FlatStyle = FlatStyle.Flat;
			this.btnInit.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnInit.Location = new System.Drawing.Point(59, 17);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(130, 26);
            this.btnInit.TabIndex = 12;
            this.btnInit.Text = "Connect  ";
            this.btnInit.UseVisualStyleBackColor = false;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
			this.statusBar2.Cursor = System.Windows.Forms.Cursors.HSplit;
			this.statusBar2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.statusBar2.Location = new System.Drawing.Point(0, 505);
			this.statusBar2.Name = "statusBar2";
			this.statusBar2.Size = new System.Drawing.Size(285, 20);
			this.statusBar2.TabIndex = 41;
			this.statusBar2.Text = "Status Bar";
			this.panelbody.BackColor = System.Drawing.Color.Transparent;
			this.panelbody.BorderStyle = BorderStyle.FixedSingle;
			this.panelbody.Controls.Add(this.groupBox1);
			this.panelbody.Controls.Add(this.lbldbLK);
			this.panelbody.Controls.Add(this.btnSave);
			this.panelbody.Controls.Add(this.panel1);
			this.panelbody.Controls.Add(this.picFinger1);
			this.panelbody.Location = new System.Drawing.Point(16, 103);
			this.panelbody.Name = "panelbody";
			this.panelbody.Size = new System.Drawing.Size(252, 393);
			this.panelbody.TabIndex = 42;
			this.groupBox1.Controls.Add(this.Radio10);
            this.groupBox1.Controls.Add(this.Radio9);
			this.groupBox1.Location = new System.Drawing.Point(9, 46);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(232, 46);
			this.groupBox1.TabIndex = 44;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Finger Templates";
			this.Radio10.AutoSize = true;
			this.Radio10.Checked = true;
			this.Radio10.Location = new System.Drawing.Point(124, 23);
			this.Radio10.Name = "Radio10";
			this.Radio10.Size = new System.Drawing.Size(92, 17);
			this.Radio10.TabIndex = 21;
			this.Radio10.TabStop = true;
			this.Radio10.Text = "ZKFinger 10.0";
			this.Radio10.UseVisualStyleBackColor = true;
			this.Radio10.Visible = false;
			this.Radio9.AutoSize = true;
			this.Radio9.Location = new System.Drawing.Point(13, 23);
			this.Radio9.Name = "Radio9";
			this.Radio9.Size = new System.Drawing.Size(86, 17);
			this.Radio9.TabIndex = 20;
			this.Radio9.Text = "ZKFinger 9.0";
			this.Radio9.UseVisualStyleBackColor = true;
			this.Radio9.Visible = false;
			this.lbldbLK.AutoSize = true;
			this.lbldbLK.Location = new System.Drawing.Point(15, 367);
			this.lbldbLK.Name = "lbldbLK";
			this.lbldbLK.Size = new System.Drawing.Size(45, 13);
			this.lbldbLK.TabIndex = 41;
			this.lbldbLK.Text = "DBA LK";
			this.lbldbLK.Visible = false;
			this.btnSave.Location = new System.Drawing.Point(82, 361);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(84, 25);
			this.btnSave.TabIndex = 40;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.panel1.Controls.Add(this.EDSensorSN);
			this.panel1.Controls.Add(this.lblSensorSN);
			this.panel1.Controls.Add(this.EDSensorIndex);
			this.panel1.Controls.Add(this.AxZKFPEngX1);
			this.panel1.Controls.Add(this.EDSensorNum);
			this.panel1.Location = new System.Drawing.Point(9, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 36);
			this.panel1.TabIndex = 38;
			this.EDSensorSN.Enabled = false;
			this.EDSensorSN.Location = new System.Drawing.Point(73, 10);
			this.EDSensorSN.Name = "EDSensorSN";
			this.EDSensorSN.Size = new System.Drawing.Size(76, 20);
			this.EDSensorSN.TabIndex = 15;
			this.lblSensorSN.AutoSize = true;
			this.lblSensorSN.Location = new System.Drawing.Point(6, 13);
			this.lblSensorSN.Name = "lblSensorSN";
			this.lblSensorSN.Size = new System.Drawing.Size(58, 13);
			this.lblSensorSN.TabIndex = 17;
			this.lblSensorSN.Text = "Sensor SN";
			this.lblSensorSN.Visible = false;
			this.EDSensorIndex.Enabled = false;
			this.EDSensorIndex.Location = new System.Drawing.Point(155, 10);
			this.EDSensorIndex.Name = "EDSensorIndex";
			this.EDSensorIndex.Size = new System.Drawing.Size(19, 20);
			this.EDSensorIndex.TabIndex = 26;
			this.AxZKFPEngX1.Enabled = true;
			this.AxZKFPEngX1.Location = new System.Drawing.Point(12, 27);
			this.AxZKFPEngX1.Name = "AxZKFPEngX1";
			this.AxZKFPEngX1.OcxState = (System.Windows.Forms.AxHost.State)resources.GetObject("AxZKFPEngX1.OcxState");
			this.AxZKFPEngX1.Size = new System.Drawing.Size(24, 24);
			this.AxZKFPEngX1.TabIndex = 23;
			this.AxZKFPEngX1.OnImageReceived += new AxZKFPEngXControl.IZKFPEngXEvents_OnImageReceivedEventHandler(this.AxZKFPEngX1_OnImageReceived);
			this.AxZKFPEngX1.OnEnroll += new AxZKFPEngXControl.IZKFPEngXEvents_OnEnrollEventHandler(this.AxZKFPEngX1_OnEnroll);
			this.AxZKFPEngX1.OnCapture += new AxZKFPEngXControl.IZKFPEngXEvents_OnCaptureEventHandler(this.AxZKFPEngX1_OnCapture);
			this.EDSensorNum.Enabled = false;
			this.EDSensorNum.Location = new System.Drawing.Point(176, 10);
			this.EDSensorNum.Name = "EDSensorNum";
			this.EDSensorNum.Size = new System.Drawing.Size(12, 20);
			this.EDSensorNum.TabIndex = 24;
			this.picFinger1.BackColor = System.Drawing.Color.White;
			this.picFinger1.BorderStyle = BorderStyle.FixedSingle;
			this.picFinger1.Location = new System.Drawing.Point(9, 98);
			this.picFinger1.Name = "picFinger1";
			this.picFinger1.Size = new System.Drawing.Size(230, 257);
			this.picFinger1.SizeMode = PictureBoxSizeMode.StretchImage;
			this.picFinger1.TabIndex = 20;
			this.picFinger1.TabStop = false;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(285, 525);
			base.Controls.Add(this.panelbody);
			base.Controls.Add(this.statusBar2);
			base.Controls.Add(this.panelHeader);
			base.Name = "Sensor";
			this.Text = "Sensor";
			base.Load += new System.EventHandler(this.Sensor_Load);
			this.panelHeader.ResumeLayout(false);
			this.panelbody.ResumeLayout(false);
			this.panelbody.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.AxZKFPEngX1).EndInit();
			((System.ComponentModel.ISupportInitialize)this.picFinger1).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Version of the last captured template: 9 or 10, or 0 before any capture.
		/// </summary>
		public static int Finger_Version
		{
			get
			{
				return Sensor.fingerVersionValue;
			}
			set
			{
				Sensor.fingerVersionValue = value;
			}
		}

		/// <summary>
		/// Static slots that stay readable after the dialog closes; each is overwritten on every
		/// capture for its finger.
		/// </summary>
		public static string FingerTemplate0
		{
			get
			{
				return Sensor.fingerTemplate0;
			}
			set
			{
				Sensor.fingerTemplate0 = value;
			}
		}

		public static string FingerTemplate1
		{
			get
			{
				return Sensor.fingerTemplate1;
			}
			set
			{
				Sensor.fingerTemplate1 = value;
			}
		}

		public static string FingerTemplate2
		{
			get
			{
				return Sensor.fingerTemplate2;
			}
			set
			{
				Sensor.fingerTemplate2 = value;
			}
		}

		public static string FingerTemplate3
		{
			get
			{
				return Sensor.fingerTemplate3;
			}
			set
			{
				Sensor.fingerTemplate3 = value;
			}
		}

		public static string FingerTemplate4
		{
			get
			{
				return Sensor.fingerTemplate4;
			}
			set
			{
				Sensor.fingerTemplate4 = value;
			}
		}

		public static string FingerTemplate5
		{
			get
			{
				return Sensor.fingerTemplate5;
			}
			set
			{
				Sensor.fingerTemplate5 = value;
			}
		}

		public static string FingerTemplate6
		{
			get
			{
				return Sensor.fingerTemplate6;
			}
			set
			{
				Sensor.fingerTemplate6 = value;
			}
		}

		public static string FingerTemplate7
		{
			get
			{
				return Sensor.fingerTemplate7;
			}
			set
			{
				Sensor.fingerTemplate7 = value;
			}
		}

		public static string FingerTemplate8
		{
			get
			{
				return Sensor.fingerTemplate8;
			}
			set
			{
				Sensor.fingerTemplate8 = value;
			}
		}

		public static string FingerTemplate9
		{
			get
			{
				return Sensor.fingerTemplate9;
			}
			set
			{
				Sensor.fingerTemplate9 = value;
			}
		}

		/// <summary>
		/// Image slots count from 1, so FingerImage1 holds finger 0; FingerImage10 is declared
		/// right after it.
		/// </summary>
		public static Image FingerImage1
		{
			get
			{
				return Sensor.fingerImage1;
			}
			set
			{
				Sensor.fingerImage1 = value;
			}
		}

		public static Image FingerImage10
		{
			get
			{
				return Sensor.fingerImage10;
			}
			set
			{
				Sensor.fingerImage10 = value;
			}
		}

		public static Image FingerImage2
		{
			get
			{
				return Sensor.fingerImage2;
			}
			set
			{
				Sensor.fingerImage2 = value;
			}
		}

		public static Image FingerImage3
		{
			get
			{
				return Sensor.fingerImage3;
			}
			set
			{
				Sensor.fingerImage3 = value;
			}
		}

		public static Image FingerImage4
		{
			get
			{
				return Sensor.fingerImage4;
			}
			set
			{
				Sensor.fingerImage4 = value;
			}
		}

		public static Image FingerImage5
		{
			get
			{
				return Sensor.fingerImage5;
			}
			set
			{
				Sensor.fingerImage5 = value;
			}
		}

		public static Image FingerImage6
		{
			get
			{
				return Sensor.fingerImage6;
			}
			set
			{
				Sensor.fingerImage6 = value;
			}
		}

		public static Image FingerImage7
		{
			get
			{
				return Sensor.fingerImage7;
			}
			set
			{
				Sensor.fingerImage7 = value;
			}
		}

		public static Image FingerImage8
		{
			get
			{
				return Sensor.fingerImage8;
			}
			set
			{
				Sensor.fingerImage8 = value;
			}
		}

		public static Image FingerImage9
		{
			get
			{
				return Sensor.fingerImage9;
			}
			set
			{
				Sensor.fingerImage9 = value;
			}
		}
	}
}
