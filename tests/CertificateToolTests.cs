/*
 * Runs the certificate tool as a separate process under mono and checks what it writes into the
 * tool folder against what the openssl command reports for the same pubkey.pem. Run starts any
 * program and returns its trimmed standard output; RunTool and Openssl build on it, and the date
 * and serial helpers bring both sides to one form before they are compared. The tests create,
 * delete and overwrite files in the shared tool folder, so they depend on that folder's state as
 * each one leaves it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Integrity_MOM;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The certificate tool's jobs, run as a user runs them: the built program on the command line,
    /// and its window, over the tool folder that the registry names.
    /// </summary>
    public class CertificateToolTests
    {
        /// <summary>
        /// Paths are built by appending file names straight onto this string, so it has to end in a
        /// separator; backslashes become slashes so the paths also work when the tests run under
        /// mono.
        /// </summary>
        static readonly string toolFolder = new openSSL().installationFolder.Replace('\\', '/');

        static string Run(string fileName, string arguments, string registry = null)
        {
            ProcessStartInfo info = new ProcessStartInfo(fileName, arguments);
            // Shell execution must be off for .NET to redirect output or set environment variables
            // on the child process.
            info.UseShellExecute = false;
            if (registry != null)
            {
                // Pointing Mono at another registry folder lets a test run the tool as though its
                // registry keys were missing.
                info.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            }
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                // Output is read to the end before waiting, because a child that fills the pipe
                // would otherwise block while the test waits on it.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Trim();
            }
        }

        static string RunTool(string arguments, string registry = null)
        {
            return Run("mono", "\"" + typeof(openSSL).Assembly.Location + "\" " + arguments, registry);
        }

        // What openssl itself says of the certificate in the tool folder, e.g. "serial=8412...".
        static string Openssl(string option)
        {
            string output = Run("openssl", "x509 -noout " + option + " -in \"" + toolFolder + "pubkey.pem\"");
            // Only the text after the first '=' is kept; when there is no '=', IndexOf gives -1
            // and the whole output is returned.
            return output.Substring(output.IndexOf('=') + 1);
        }

        static DateTime OpensslDate(string option)
        {
            // openssl pads a one-digit day with a space ("Jan  5") and prints two-digit days
            // without one, so both patterns are needed; en-US makes the month abbreviations parse
            // on any machine culture.
            return DateTime.ParseExact(Openssl(option), new[] { "MMM  d HH:mm:ss yyyy GMT", "MMM dd HH:mm:ss yyyy GMT" },
                new CultureInfo("en-US"), DateTimeStyles.None);
        }

        static string CertificateData()
        {
            return File.ReadAllText(toolFolder + "certdata.txt");
        }

        static string SerialNumber(string certificateData)
        {
            // The second line of the data holds the serial. Removing the colons and upper-casing
            // turns "84:12:ab" into "8412AB", the hex form that openssl -serial prints.
            string line = certificateData.Split('\n')[1];
            return line.Substring("Serial Number: ".Length).Replace(":", "").ToUpperInvariant();
        }

        [Fact]
        public void NewMakesACertificateWhoseDataOpensslConfirms()
        {
            // Deleting first means the check cannot pass on a data file left by an earlier run.
            File.Delete(toolFolder + "certdata.txt");

            Assert.Equal("", RunTool("/new /days 30"));

            string data = CertificateData();
            Assert.Equal(Openssl("-serial"), SerialNumber(data));
            Assert.Contains("Issuer: \n       " + Openssl("-issuer") + "\n", data);
            Assert.EndsWith(", CN = " + Environment.MachineName, Openssl("-issuer"));
            DateTime notBefore = OpensslDate("-startdate");
            DateTime notAfter = OpensslDate("-enddate");
            Assert.Equal(30, (notAfter - notBefore).TotalDays);
            // The tool has to format these dates the same way DateTime.ToString does under the
            // current culture, or this check fails.
            Assert.Contains("Certificate valid from " + notBefore + " to " + notAfter, data);
        }

        [Fact]
        public void DisplayRewritesTheDataOfTheCertificateThere()
        {
            new openSSL().generateCertificate(10);
            // The stale text proves that /display writes the file again instead of leaving the old
            // one.
            File.WriteAllText(toolFolder + "certdata.txt", "stale");

            Assert.Equal("", RunTool("/display"));

            Assert.StartsWith("Version: ", CertificateData());
            Assert.Equal(Openssl("-serial"), SerialNumber(CertificateData()));
        }

        [Fact]
        public void DisplayWithoutACertificateInThePathSaysSo()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);

            string output = RunTool("/display /path \"" + folder + "\"");

            Assert.StartsWith("Unable to open public key process.", output);
            // A failed display must not leave a data file behind in the folder it was given.
            Assert.False(File.Exists(Path.Combine(folder, "certdata.txt")));
            // Where the tool isn't installed, its registry keys are missing and /path alone names
            // the folder.
            output = RunTool("/display /path \"" + folder + "\"", Path.Combine(folder, "registry"));
            Assert.StartsWith("Unable to open public key process.", output);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void WindowShowsTheCertificateAndReplacesItWithANewOne()
        {
            new openSSL().generateCertificate(30);
            using (Form1 form = new Form1())
            {
                form.Show();
                // Controls.Find searches the nested children too; indexing [0] throws if the form
                // has no control with that name.
                Label serialNumber = (Label)form.Controls.Find("serialNumberValueLabel", true)[0];
                Label status = (Label)form.Controls.Find("statusLabel", true)[0];
                Assert.Equal(Openssl("-serial"), serialNumber.Text.Replace(":", "").ToUpperInvariant());
                Assert.Equal("This certificate is valid.", status.Text);
                Assert.Equal(Openssl("-issuer"), form.Controls.Find("issuerValueLabel", true)[0].Text.Trim());

                string oldSerialNumber = serialNumber.Text;
                ((NumericUpDown)form.Controls.Find("daysNumericUpDown", true)[0]).Value = 5;
                ((Button)form.Controls.Find("newButton", true)[0]).PerformClick();

                // The same label objects must show the new certificate after the click, without
                // the window being reopened.
                Assert.NotEqual(oldSerialNumber, serialNumber.Text);
                Assert.Equal(Openssl("-serial"), serialNumber.Text.Replace(":", "").ToUpperInvariant());
                Assert.Equal(5, (OpensslDate("-enddate") - OpensslDate("-startdate")).TotalDays);
            }
        }

        /// <summary>
        /// The certificate's dates as openssl prints them, fed through an openssl.exe that prints
        /// them from a file.
        /// </summary>
        [Theory]
        [InlineData("Jan  5 12:00:00 2001 GMT", "Jan  5 12:00:00 2002 GMT", openSSL.NO_ERR, openSSL.CERT_EXPIRED, "This certificate expired.")]
        [InlineData("Jan 15 12:00:00 2090 GMT", "Jan 15 12:00:00 2091 GMT", openSSL.NO_ERR, openSSL.CERT_INVALID, "This certificate is not valid.")]
        [InlineData("2001-01-05 12:00:00Z", "Jan 15 12:00:00 2091 GMT", openSSL.ERR_OPENSSL_PUBLICKEYNOTVALID, openSSL.CERT_INVALID, "")]
        public void ValidityFollowsTheDates(string notBefore, string notAfter, int error, int validityStatus, string certificateStatus)
        {
            // A fresh folder per case keeps the fake certificate and openssl out of the shared
            // tool folder.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "pubkey.pem"), "certificate");
            File.WriteAllText(Path.Combine(folder, "x509.txt"), "Certificate:\n    Data:\n        Version: 1 (0x0)\n        Serial Number:\n            01:02\n" +
                "        Signature Algorithm: sha256WithRSAEncryption\n        Issuer: CN = test\n        Validity\n" +
                "            Not Before: " + notBefore + "\n            Not After : " + notAfter + "\n");
            // The fake openssl prints the prepared x509 text whatever it is asked, so the case's
            // dates alone decide the result; chmod makes the script executable.
            File.WriteAllText(Path.Combine(folder, "openssl.exe"), "#!/bin/sh\ncat x509.txt\n");
            Run("chmod", "+x \"" + Path.Combine(folder, "openssl.exe") + "\"");
            openSSL certificate = new openSSL();
            certificate.installationFolder = folder;

            // A span entirely in the past gives the expired status, a start in the future gives
            // the not-valid one, and a date that is not in openssl's form gives the error with an
            // empty status text.
            Assert.Equal(error, certificate.getCertificateData());
            Assert.Equal(validityStatus, certificate.validityStatus);
            Assert.Equal(certificateStatus, certificate.certificateStatus);
            Directory.Delete(folder, true);
        }
    }
}
