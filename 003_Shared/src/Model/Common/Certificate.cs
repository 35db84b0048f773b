/*
 * Wraps an ICertificate from the media engine and exposes its fields as strings, plus a parsed
 * X509Certificate2 that is built on first demand. The plain string getters log any failure and
 * return an empty string instead of throwing, while SimpleName turns a failure into a
 * ControllerException. X509 is cached once conversion succeeds, and SimpleName reads through it,
 * so the string-to-certificate conversion runs once per instance unless an earlier attempt failed.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using MediaEngineLib;
using Shared.Extension;

namespace Shared.Model.Common
{
    public class Certificate
    {
        private ICertificate certificate;
        private X509Certificate2 x509Certificate;
        private Logger.Logger logger = new Logger.Logger(typeof(Certificate));

        public Certificate(ICertificate cert)
        {
            // The wrapped object is stored as given; a null one makes each string getter below
            // fall into its catch, log, and return an empty string.
            certificate = cert;
        }

        public string SimpleName
        {
            get
            {
                string simpleName = string.Empty;
                try
                {
                    // The true argument asks GetNameInfo for the issuer's simple name rather than
                    // the subject's; with no parsed certificate the result stays empty.
                    if (X509 != null) simpleName = X509.GetNameInfo(X509NameType.SimpleName, true);
                    return simpleName;
                }
                catch
                {
                    // X509 catches its own failures, so this catch only sees exceptions raised by
                    // GetNameInfo.
                    throw new ControllerException(ControllerErrorCode.InvalidCertificate);
                }
            }
        }

        public string Issuer
        {
            get
            {
                try
                {
                    return certificate.Issuer;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return string.Empty;
            }
        }

        public string Serial
        {
            get
            {
                try
                {
                    return certificate.Serial;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return string.Empty;
            }
        }

        public string Subject
        {
            get
            {
                try
                {
                    return certificate.Subject;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return string.Empty;
            }
        }

        public string ValidTo
        {
            get
            {
                try
                {
                    return certificate.ValidUntil;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return string.Empty;
            }
        }

        public string ValidFrom
        {
            get
            {
                try
                {
                    return certificate.ValidFrom;
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                return string.Empty;
            }
        }

        public X509Certificate2 X509
        {
            get
            {
                // A cached certificate is returned without touching the wrapped object again.
                if (x509Certificate != null) return x509Certificate;
                try
                {
                    // Only a successful conversion is cached; a null string or an exception leaves
                    // the field null, so the next read tries again.
                    string certInfo = certificate.X509;
                    if (certInfo == null) logger.info("Empty X509 certificate");
                    else x509Certificate = certInfo.toCertificate();
                }
                catch (Exception e)
                {
                    logger.error(e);
                }
                
                
                return x509Certificate;
            }
        }
    }
}
