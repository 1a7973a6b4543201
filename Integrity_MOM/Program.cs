/*
 * Entry point that either opens the Form1 window or, when /display, /new or /copy is given, drives
 * openSSL from the command line. Arguments are parsed first. In parameter mode the folder and day
 * count are applied, a certificate is optionally generated and its PEM text optionally copied to
 * the clipboard. Its details are then read back and written to certdata.txt, or an error is
 * printed to the console.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Integrity_MOM
{
    static class Program
    {
        ///<summary>
        ///The main entry point for the application.
        ///</summary>
        [STAThread]
        static void Main()
        {
            // Default lifetime in days for /new, also used when the /days value is unparsable,
            // missing or not positive.
            int days = 730;
            bool display = false;//show the certificate in a windows
            bool newCert = false;//generate a new certificate
            bool cpToClip = false;//copy to system clipboard the certificate
            bool specifiedPath = false;//flag for path to openssl
            string openSSLpath = "";//path for openssl
            //get command line parameters
            string[] sParms = Environment.GetCommandLineArgs();//get command line args
            //parses command line args
            for (int x = 1; x < sParms.Length; x++)
            {
                switch (sParms[x])
                {
                    case "/display":
                        display = true;
                        continue;
                    case "/days":
                        try
                        {
                            // ++x consumes the following argument as the value; if there is none,
                            // the IndexOutOfRangeException is caught just like a parse failure.
                            days = int.Parse(sParms[++x]);
                        }
                        catch(Exception)
                        {
                            days = 730;
                        }
                        continue;

                    case "/new":
                        newCert = true;
                        continue;

                    case "/copy":
                        cpToClip=true;
                        continue;
                    case "/path":
                        // Consumes the next argument, if there is one, as the folder that holds
                        // openssl.exe and pubkey.pem.
                        if (x + 1 < sParms.Length)
                        {
                            specifiedPath = true;
                            openSSLpath = sParms[++x];
                        }
                        continue;
                }
            }
            //start windows interface if no parms are found
            if (!display && !newCert && !cpToClip)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            //parmater mode
            else
            {
                openSSL certificateAction = new openSSL();
                if (specifiedPath)
                {
                    // Set after the constructor, so the registry lookup still runs even when /path
                    // is given.
                    certificateAction.installationFolder = openSSLpath;
                }
                //fix bad number
                if (days <= 0)
                {
                    days = 730;
                }
                //create new cert
                if (newCert)
                {
                    certificateAction.generateCertificate(days);
                    // Generating always implies display, so the new certificate's details get
                    // written out; the return code of generateCertificate is not inspected, and
                    // getCertificateData reports any problem instead.
                    display = true;
                }
                if (cpToClip)
                {
                    certificateAction.getCertificateData();
                    // publicKey holds the PEM text loaded by getCertificateData; passing true
                    // keeps the data on the clipboard after the process exits, which relies on the
                    // STAThread attribute on Main.
                    Clipboard.SetDataObject(certificateAction.publicKey, true);
                }
                //dispay cert
                if (display)
                {
                    int err = certificateAction.getCertificateData();
                    switch(err)
                    {
                        case openSSL.ERR_OPENSSL_PUBLICKEYNOTFOUND:
                            Console.Write("Unable to open public key process.\nError: " + certificateAction.exMessage + "\nPlease check if IXVEVO Server Management Pack for Integrity is correctly installed.");
                            break;
                        case openSSL.ERR_OPENSSL_PUBLICKEYNOTVALID:
                            Console.Write("The public key is not valid.\nError: " + certificateAction.exMessage + "\nPlease check if IXVEVO Server Management Pack for Integrity is correctly installed.");
                            break;
                        case openSSL.ERR_OPENSSL_RUN:
                            Console.Write("Unable to run key generation program.\nError: " + certificateAction.exMessage + "\nPlease chek if IXVEVO Server Management Pack for Integrity is correcty installed.");
                            break;
                        case openSSL.NO_ERR:
                            // Success overwrites certdata.txt in the installation folder because
                            // append is false; nothing is printed to the console in this case.
                            StreamWriter dump = new StreamWriter(certificateAction.installationFolder + "\\certdata.txt", false);
                            dump.Write(certificateAction.certificateData + "\n");
                            dump.Close();
                            break;

                    }    
                }
            }

        }
    }
}
