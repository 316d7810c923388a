using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;

namespace TLCEditor
{
    public partial class frmStartup : Form
    {
        public frmStartup()
        {
            InitializeComponent();
        }

        private void Startup_Load(object sender, EventArgs e)
        {
            // make border
            GraphicsPath gp = new GraphicsPath();
            int iW = this.Width;
            int iH = this.Height;
            int iLROffset = 10;
            Rectangle r;
            int iC = 15;
            int i2C = iC * 2;
            float iDegree = 0.0f;
            float fSpan = 90.0f;
            // The rounded outline is the union of a full-height middle band, two side strips
            // shortened by iC at top and bottom, and four quarter pies of radius iC. GDI+ angles
            // run clockwise from the right, so a start of 180 fills the top-left corner, 90 the
            // bottom-left, 0 the bottom-right and 270 the top-right. For a 420x184 form, the band
            // spans x 15 to 405 and the strips span y 15 to 169.
            r = new Rectangle(iC, 0, iW - 2 * iC, iH);
            gp.AddRectangle(r);
            r = new Rectangle(0, iC, iC, iH - 2 * iC);
            gp.AddRectangle(r);
            r = new Rectangle(iW - iC, iC, iC, iH - 2 * iC);
            gp.AddRectangle(r);
            iDegree = 180.0f;
            r = new Rectangle(0, 0, i2C, i2C);
            gp.AddPie(r, iDegree, fSpan);
            iDegree = 90.0f;
            r = new Rectangle(0, iH - i2C, i2C, i2C);
            gp.AddPie(r, iDegree, fSpan);
            iDegree = 0.0f;
            r = new Rectangle(iW - i2C, iH - i2C, i2C, i2C);
            gp.AddPie(r, iDegree, fSpan);
            iDegree = 270.0f;
            r = new Rectangle(iW - i2C, 0, i2C, i2C);
            gp.AddPie(r, iDegree, fSpan);
            this.Region = new Region(gp);
            gp.Dispose();

            // Set copyRight position
            lbCopyRight1.Left = iLROffset;
            lbCopyRight1.Top = this.Height - lbCopyRight1.Height - iLROffset;
            btClose.Top = lbCopyRight1.Top + lbCopyRight1.Height - btClose.Height;
            btClose.Left = iW - btClose.Width - iLROffset;

            // get Version info
            this.Text = TLCUtility.getAppName() + " Version";
            lbAppInfo.Text = TLCUtility.getAppName();
            lbAppInfo.Text += " " + TLCUtility.getAppVersion();
            string sStart = TLCUtility.getCopyRightStartYear();
            DateTime dt = DateTime.Now;
            string sEnd = dt.ToString("yyyy");
            lbCopyRight1.Text = TLCUtility.getCopyRight1();
            lbCopyRight1.Text += " " + sStart;
            // The range suffix is added only when the current year differs from the start year, so
            // the line shows either a single year or a start-end range.
            if (sStart != sEnd)
                lbCopyRight1.Text += "-" + sEnd;

            // linkLabel1, then lbCopyRight2, are each placed right after the previous label's
            // width, which is read only after that label's text is set. Keep these steps in this
            // order so the AutoSize widths are current.
            linkLabel1.Left = lbCopyRight1.Left + lbCopyRight1.Width;
            linkLabel1.Top = lbCopyRight1.Top + lbCopyRight1.Height - linkLabel1.Height;
            linkLabel1.Text = TLCUtility.getCompanyName();
            linkLabel1.LinkVisited = false;

            lbCopyRight2.Top = lbCopyRight1.Top;
            lbCopyRight2.Left = linkLabel1.Left + linkLabel1.Width;
            lbCopyRight2.Text = TLCUtility.getCopyRight2();

            lbExpire.Top = lbLicense.Bottom;
            lbExpire.Left = lbLicense.Left;
            lbExpire.ForeColor = Color.Red;
            lbExpireDate.Top = lbExpire.Top;
            lbExpireDate.Left = lbExpire.Right;
            btLicense.Left = btClose.Right - btLicense.Width;
            btLicense.Top = btClose.Top - btLicense.Height - 5;
            dispLicenseInfo();
        }

        public void dispLicenseInfo()
        {
            // The expiry labels are hidden both for unlimited licenses and when no licenser is
            // set; the null check below then shows the trial state.
            if (TLCUtility.IsUnlimitedLicense() || TLCUtility.STR_LICENSER == null)
            {
                lbExpire.Visible = false;
                lbExpireDate.Visible = false;
            }
            else
            {
                lbExpire.Visible = true;
                lbExpireDate.Visible = true;
                lbExpireDate.Text = TLCUtility.License_ExpireDate.ToString("yyyy/MM/dd");
            }

            if (TLCUtility.STR_LICENSER == null)
            {
                lbLicense.ForeColor = Color.Red;
                lbLicense.Text = "Trial version";
                return;
            }
            lbLicense.ForeColor = Color.Blue;
            lbLicense.Text = "Licenser : " + TLCUtility.STR_LICENSER;
        }
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void picCompany_Click(object sender, EventArgs e)
        {
            // The logo picture and the link label open the same web address through Process.Start.
            Process.Start("http://www.garrovel.com");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://www.garrovel.com");
        }

        private void btLicense_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "License Files(*.dat)|*.dat|All Files(*.*)|*.*";
            ofd.Title = "Config TLC Editor License";
            ofd.CheckFileExists = true;
            ofd.CheckPathExists = true;
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                string sPath = System.Windows.Forms.Application.StartupPath;
                string sFullPath = sPath + "\\TLCLicense.dat";
                // If the chosen file already is the target TLCLicense.dat, nothing is copied or
                // reloaded; otherwise it overwrites the copy in the startup folder. An exception
                // from the copy or the reload goes to the error box and skips dispLicenseInfo, so
                // the labels stay as they were.
                if (sFullPath.CompareTo(ofd.FileName) != 0)
                {
                    try
                    {
                        System.IO.File.Copy(ofd.FileName, sFullPath, true);
                        // reload license
                        TLCUtility.getLicenser();
                        dispLicenseInfo();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message.ToString().Trim(), TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

    }
}
