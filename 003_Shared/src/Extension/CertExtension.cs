/*
 * Extension methods that turn a certificate string into an X509Certificate2 and turn a certificate
 * back into Base64 text of its raw bytes. On any exception they log it and return null instead of
 * throwing.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Shared.Extension
{
    static class CertExtension
    {
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof (CertExtension));

        public static X509Certificate2 toCertificate(this string certData)
        {
            // Null or empty input returns null at once, without logging and without trying to
            // parse.
            if (certData.IsNullOrEmpty()) return null;

            try
            {
                var certBytes = certData.toByteArray();
                var cert2 = new X509Certificate2(certBytes);
                return cert2;
            }
            catch (Exception e)
            {
                logger.error(e);
                return null;
            }
        }

        public static string toString(this X509Certificate2 cert)
        {
            try
            {
                return Convert.ToBase64String(cert.RawData);
            }
            catch (Exception e)
            {
                logger.error(e);
                return null;
            }
        }
    }
}
