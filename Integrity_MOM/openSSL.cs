/*
 * Wraps an external openssl.exe located in an installation folder read from the registry.
 * generateCertificate runs openssl req to create a self-signed certificate, streams it into
 * pubkey.pem and keeps its text. getCertificateData reloads that file through loadPublicKey, runs
 * openssl x509 -text on it and scans the printed lines for fixed-indent tokens to fill the date,
 * issuer, version, signature and serial fields, then classifies validity against the current time.
 * Results live in private fields exposed by getter properties, so callers must run one of these
 * methods before reading them; each method returns one of the NO_ERR/ERR_ codes and keeps
 * exception text in exMessage.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Globalization;

namespace Integrity_MOM
{
    class openSSL
    {
        //code error
        public const int NO_ERR = 0; //code ok
        /// <summary>
        /// Returned when openssl.exe cannot be started, for example when the installation folder
        /// holds no such file; exMessage then carries the exception text.
        /// </summary>
        public const int ERR_OPENSSL_RUN = 1;
        /// <summary>
        /// Returned when pubkey.pem is missing or empty; exMessage is left as it was on this path.
        /// </summary>
        public const int ERR_OPENSSL_PUBLICKEYNOTFOUND = 2;
        /// <summary>
        /// Returned when reading or parsing the x509 output throws, typically a date that fits
        /// neither format in getDate.
        /// </summary>
        public const int ERR_OPENSSL_PUBLICKEYNOTVALID = 3;
        //certificate status
        public const int CERT_VALID = 0;
        public const int CERT_EXPIRED = 1;
        /// <summary>
        /// CERT_INVALID is also the starting value, and it stays until getCertificateData runs and
        /// one of its three date checks matches.
        /// </summary>
        public const int CERT_INVALID = 2;
        /// <summary>
        /// Tokens are matched with StartsWith against openssl x509 -text output, so the leading
        /// spaces must equal that output's indentation exactly; the token is then stripped to leave
        /// only the value.
        /// </summary>
        const string startDateToken = "            Not Before:";
        const string endDateToken = "            Not After :";
        const string issuerNameToken = "        Issuer:";
        const string versionToken = "        Version:";
        const string signatureToken = "        Signature Algorithm:";
        const string serialNumberToken = "        Serial Number:";
        //prop variables
        private string propInstallationFolder;
        private string propExMessage;
        /// <summary>
        /// Holds the full PEM text read from pubkey.pem; this is what the publicKey property
        /// returns.
        /// </summary>
        private string propPublicKey;
        private string propCertificateStatus;
        private DateTime propStartDate;
        private DateTime propEndDate;
        private string propIssuerName;
        private string propVersion;
        private string propSignature;
        private string propSerialNumber;
        /// <summary>
        /// Human-readable date range built from the two dates using the current culture's default
        /// DateTime format.
        /// </summary>
        private string propValidityText;
        /// <summary>
        /// Multi-line summary assembled only at the end of a successful getCertificateData; Program
        /// writes it to certdata.txt.
        /// </summary>
        private string propCertificateData;

        private int propValidityStatus;

        /// <summary>
        /// Reads InstallDirectory from the native key or, if that key is absent, the Wow6432Node
        /// key, then appends the tool's subfolder with a trailing backslash; the other fields start
        /// empty, the dates start at today and the status starts at CERT_INVALID.
        /// </summary>
        public openSSL()
        {
            //find installation folder
            RegistryKey regKey  = Registry.LocalMachine.OpenSubKey("SOFTWARE\\MellaDor\\IXVEVO Server Management Packs for Operations Manager 2007");
            if (regKey == null)
                //try 64bit registry
                regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\MellaDor\\IXVEVO Server Management Packs for Operations Manager 2007");
            // No separator is inserted, so the stored InstallDirectory must end with a backslash
            // for the subfolder to join correctly. Without either key the folder stays unset until
            // Program applies /path.
            if (regKey != null)
                propInstallationFolder =   (string)regKey.GetValue("InstallDirectory")+"Tools\\Integrity\\IXVEVO SMH Certificate Tool\\";
            propPublicKey = "";
            propCertificateStatus = "";
            propEndDate = DateTime.Today;
            propStartDate = DateTime.Today;
            propIssuerName = "";
            propVersion = "";
            propSignature = "";
            propSerialNumber = "";
            propValidityText = "";
            propExMessage = "";
            propCertificateData = "";
            propValidityStatus = openSSL.CERT_INVALID;
        }

        //read date string and convert it in a datetime
        private DateTime getDate(string response, string token)
        {
            // Strips the token, then parses with en-US month names; the two formats cover
            // openssl's space-padded single-digit day and a two-digit day. Example: '
            // Not After : Jan  5 12:00:00 2030 GMT' becomes 'Jan  5 12:00:00 2030 GMT' and matches
            // the first format. A string fitting neither format throws FormatException, which
            // getCertificateData turns into ERR_OPENSSL_PUBLICKEYNOTVALID.
            DateTime testDate;
            string[] dateFmtArray = {"MMM  d HH:mm:ss yyyy GMT", "MMM dd HH:mm:ss yyyy GMT"};
            IFormatProvider dateFmt = new CultureInfo("en-US", true);
            response = response.Replace(token, string.Empty);
            testDate = DateTime.ParseExact(response, dateFmtArray, dateFmt, DateTimeStyles.AllowWhiteSpaces);

            return testDate;
        }

        /// <summary>
        /// Every property except installationFolder has an empty setter, so assignments are
        /// silently ignored; values change only through the methods of this class.
        /// </summary>
        public string publicKey
        {
            get { return propPublicKey; }
            set { }
        }

        public string certificateStatus
        {
            get { return propCertificateStatus; }
            set { }
        }

        public DateTime startDate
        {
            get { return propStartDate; }
            set { }
        }
        public DateTime endDate
        {
            get { return propEndDate; }
            set { }
        }

        public string issuerName
        {
                        get { return propIssuerName; }
            set { }
        }

        public string version
        {
            get { return propVersion;  }
            set { }
        }

        public string signature
        {
            get { return propSignature; }
            set { }
        }

        public string serialNumber
        {
            get { return propSerialNumber; }
            set { }
        }

        public string validityText
        {
            get { return propValidityText; }
            set { }
        }

        public string exMessage
        {
            get { return propExMessage; }
            set { }
        }

        public string certificateData
        {
            get { return propCertificateData; }
            set { }
        }

        public string installationFolder
        {
            get {    return propInstallationFolder; }
            // The only writable property; Program uses it to point at a /path folder after the
            // constructor has already read the registry.
            set{propInstallationFolder = value;}
        }

        public int validityStatus
        {
            get
            {
                return propValidityStatus;
            }
            set { }
        }
        
        //generate a public key from IXVEVO Systems Insight Key
        public int generateCertificate(int days)
        {
            //get hostname
            RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Control\\ComputerName\\ComputerName");
            // The host name read here becomes the CN of the certificate subject.
            string hostName = (string)regKey.GetValue("ComputerName");
            //start and run openssl process
            Process openSSLprocess = null;
            try
            {
                openSSLprocess = new Process();
        // openssl.exe is looked up in the installation folder; a missing file makes Start throw,
        // which is caught below as ERR_OPENSSL_RUN.
        openSSLprocess.StartInfo.FileName = propInstallationFolder + "\\openssl.exe";
        // -x509 makes req emit a self-signed certificate instead of a request, -nodes leaves the
        // key unencrypted, and with no -out the certificate goes to standard output; openssl.cnf
        // is resolved against the working directory set next. days is embedded as given, so
        // Program's correction of values at or below zero is the only range check.
        openSSLprocess.StartInfo.Arguments = string.Format("req -new -x509 -days "+days+" -nodes -subj \"/C=US/ST=California/L=Palo Alto/O=MellaDor Company/OU=MellaDor Network Management Software/CN="+hostName+"\" -config openssl.cnf");
                openSSLprocess.StartInfo.WorkingDirectory = propInstallationFolder;
                openSSLprocess.StartInfo.CreateNoWindow = true;
                openSSLprocess.StartInfo.UseShellExecute = false;
                openSSLprocess.StartInfo.RedirectStandardOutput = true;
                openSSLprocess.StartInfo.RedirectStandardError = true;
                openSSLprocess.Start();
            }
            catch (Exception ex)
            {
                propExMessage = ex.Message+"(Installation folder: "+propInstallationFolder+")";
                return openSSL.ERR_OPENSSL_RUN;
            }
            
            string getLine = "";
            string publicKeyText = "";
            //save public key to file
            using (StreamWriter pubKey = File.CreateText(propInstallationFolder + "\\pubkey.pem"))
            {
                // Standard output is drained line by line into pubkey.pem before WaitForExit, so
                // the child never blocks on a full output pipe; the file is overwritten on every
                // run.
                while ((getLine = openSSLprocess.StandardOutput.ReadLine()) != null)
                {
                    pubKey.WriteLine(getLine);
                }
                pubKey.Close();
            }

            //wait for save
            openSSLprocess.WaitForExit();
            openSSLprocess.Close();
            //read key
            using (StreamReader readKey = File.OpenText(propInstallationFolder + "\\pubkey.pem"))
            {
                // Reading the file back after exit makes propPublicKey match exactly what was
                // written. NO_ERR is returned whatever openssl's exit code, and empty output only
                // shows up later, when loadPublicKey finds a zero-length file.
                publicKeyText = readKey.ReadToEnd();
            }
            //save public key to memory
            propPublicKey = publicKeyText;
            //return ok
            return openSSL.NO_ERR;

        }

        // load public key data from IXVEVO Systems Insight Key
        public int loadPublicKey()
        {
            // Refreshes propPublicKey from disk, so a certificate left by an earlier run is
            // picked up. A missing file and a zero-length file both give
            // ERR_OPENSSL_PUBLICKEYNOTFOUND; in the empty case propPublicKey has already been
            // cleared.
            string stringFileName = propInstallationFolder + "\\pubkey.pem";
            string publicKeyText = "";
            //check if file is in folder
            if (!(File.Exists(stringFileName)))
            {
                return openSSL.ERR_OPENSSL_PUBLICKEYNOTFOUND;
            }
            //read key
            using (StreamReader readKey = File.OpenText(propInstallationFolder + "\\pubkey.pem"))
            {
                publicKeyText = readKey.ReadToEnd();
            }
            //save public key to memory
            propPublicKey = publicKeyText;

            //check if key is valid
            if (publicKeyText.Length == 0)
            {
                return openSSL.ERR_OPENSSL_PUBLICKEYNOTFOUND;
            }

            //return ok
            return openSSL.NO_ERR;
        }

        //get certificate data from IXVEVO Systems Insight Key
        public int getCertificateData()
        {
            string getLine = "";
            Process openSSLprocess = null;
            //if memory data is not valid load public key 
            int loadKey =loadPublicKey();
            if (loadKey != openSSL.NO_ERR)
            {
                return loadKey;
            }
            //run openssl process and get certificate data
            try
            {
              openSSLprocess = new Process();
                openSSLprocess.StartInfo.FileName = propInstallationFolder + "\\openssl.exe";
              // x509 -text -noout prints the decoded fields without the PEM block; the path is
              // quoted because the installation folder may contain spaces.
              openSSLprocess.StartInfo.Arguments = string.Format("x509 -text -noout -in \"" + propInstallationFolder + "\\pubkey.pem\"");
              openSSLprocess.StartInfo.WorkingDirectory = propInstallationFolder;
              openSSLprocess.StartInfo.CreateNoWindow = true;
              openSSLprocess.StartInfo.UseShellExecute = false;
              openSSLprocess.StartInfo.RedirectStandardOutput = true;
              openSSLprocess.Start();
            }
            catch (Exception ex)
            {
                propExMessage = ex.Message;
                return openSSL.ERR_OPENSSL_RUN;
            }
            //read certificate data
            try
            {
                // getNextLine carries state between iterations, because openssl prints the serial
                // number on the line after its token.
                bool getNextLine = false;
                while ((getLine = openSSLprocess.StandardOutput.ReadLine()) != null)
                {
                    if (getLine.StartsWith(startDateToken))
                    {
                        propStartDate = getDate(getLine, startDateToken);
                    }
                    if (getLine.StartsWith(endDateToken))
                    {
                        propEndDate = getDate(getLine, endDateToken);
                    }
                    if (getLine.StartsWith(issuerNameToken))
                    {
                        propIssuerName = getLine.Replace(issuerNameToken, string.Empty);
                        // Each '/' in the issuer becomes ', ', so 'a/b' reads 'a, b'.
                        propIssuerName = propIssuerName.Replace("/", ", ");
                    }
                    if (getLine.StartsWith(versionToken))
                    {
                        propVersion = getLine.Replace(versionToken, string.Empty);
                    }
                    if (getLine.StartsWith(signatureToken))
                    {
                        propSignature = getLine.Replace(signatureToken, string.Empty);
                    }
                    // This check runs before the token check below, so the token line itself is
                    // not taken as the serial; the following line, for example '
                    // 01:a2:ff', becomes '01:a2:ff' once all spaces are removed.
                    if (getNextLine)
                    {
                        getNextLine = false;
                        propSerialNumber = getLine.Replace(" ", string.Empty);
                    }
                    if (getLine.StartsWith(serialNumberToken))
                    {
                        getNextLine = true;
                    }

                }
                propValidityText = "Certificate valid from "+propStartDate+" to "+propEndDate;
                //check if validity is ok
                if (propEndDate >= DateTime.Now && propStartDate <= DateTime.Now)
                {
                    propCertificateStatus = "This certificate is valid.";
                    propValidityStatus = openSSL.CERT_VALID;
                }
                //check if expired
                if (propEndDate < DateTime.Now && propStartDate < DateTime.Now)
                {
                    propCertificateStatus = "This certificate expired.";
                    propValidityStatus = openSSL.CERT_EXPIRED;
                }
                //not valid certificate
                if (propEndDate > DateTime.Now && propStartDate > DateTime.Now)
                {
                    propCertificateStatus = "This certificate is not valid.";
                    propValidityStatus = openSSL.CERT_INVALID;
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading or parsing leaves the fields filled so far in place
                // and skips building certificateData.
                propExMessage = ex.Message;
                return openSSL.ERR_OPENSSL_PUBLICKEYNOTVALID;
            }
            finally
            {
                openSSLprocess.Close();
            }

            // Issuer and validity are indented on their own lines; fields not found in the output
            // stay empty strings.
            propCertificateData = "Version: " + propVersion + "\nSerial Number: " + propSerialNumber + "\nSignature Algorithm: " + propSignature + "\nIssuer: \n      " + propIssuerName + "\nValidity: \n      " + propValidityText;
            //return ok
            return openSSL.NO_ERR;
        }
    }
}
