/*
 * Certificate states from NoCertificate through Obtaining and Obtained to Applyed.
 */
namespace GARTAREL.Controller.Manager
{
    public enum CertificateState
    {
        NoCertificate,
        Obtaining,
        Obtained,
        Applyed
    }
}
