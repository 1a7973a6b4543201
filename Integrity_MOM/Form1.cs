/*
 * Window of the certificate tool: shows the certificate in the installation folder, makes a new
 * one for the given number of days, and copies its PEM text to the clipboard as /copy does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Integrity_MOM
{
    public partial class Form1 : Form
    {
        openSSL certificate = new openSSL();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            showCertificate(certificate.getCertificateData());
        }

        // Shows the certificate's fields, or the error text that Program prints for the code.
        private void showCertificate(int err)
        {
            switch (err)
            {
                case openSSL.ERR_OPENSSL_PUBLICKEYNOTFOUND:
                    showError("Unable to open public key process.\nError: " + certificate.exMessage + "\nPlease check if IXVEVO Server Management Pack for Integrity is correctly installed.");
                    break;
                case openSSL.ERR_OPENSSL_PUBLICKEYNOTVALID:
                    showError("The public key is not valid.\nError: " + certificate.exMessage + "\nPlease check if IXVEVO Server Management Pack for Integrity is correctly installed.");
                    break;
                case openSSL.ERR_OPENSSL_RUN:
                    showError("Unable to run key generation program.\nError: " + certificate.exMessage + "\nPlease chek if IXVEVO Server Management Pack for Integrity is correcty installed.");
                    break;
                case openSSL.NO_ERR:
                    versionValueLabel.Text = certificate.version;
                    serialNumberValueLabel.Text = certificate.serialNumber;
                    signatureValueLabel.Text = certificate.signature;
                    issuerValueLabel.Text = certificate.issuerName;
                    validityValueLabel.Text = certificate.validityText;
                    statusLabel.Text = certificate.certificateStatus;
                    statusLabel.ForeColor = certificate.validityStatus == openSSL.CERT_VALID ? Color.Green : Color.Red;
                    break;
            }
        }

        private void showError(string text)
        {
            MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            int err = certificate.generateCertificate((int)daysNumericUpDown.Value);
            if (err == openSSL.NO_ERR)
            {
                err = certificate.getCertificateData();
            }
            showCertificate(err);
        }

        private void copyButton_Click(object sender, EventArgs e)
        {
            // Keeps the data on the clipboard after the window closes, as /copy does.
            Clipboard.SetDataObject(certificate.publicKey, true);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
