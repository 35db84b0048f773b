/*
 * Keeps certificates in an ISettings key/value store under the server name, storing each as a
 * string made by toString and rebuilding it with toCertificate. FindCertificate and
 * SaveCertificate both go through the private Get and Set helpers, which return null or do nothing
 * when no store was supplied. Both public methods log and swallow any exception instead of
 * throwing.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Shared.Extension;
using Shared.Logger;
using Shared;

namespace Shared.Model
{
  /// <summary>
  /// Certificate storage class.
  /// </summary>
  public class CertStore
  {
    private Shared.Logger.Logger logger;
    private readonly ISettings Storage;

    /// <summary>
    /// Constructor.
    /// </summary>
    internal CertStore(ISettings settings)
    {
      Storage = settings;
      logger = new Shared.Logger.Logger(typeof(CertStore));
    }

    /// <summary>
    /// Find certificate in store.
    /// </summary>
    /// <param name="server">Server name.</param>
    /// <returns>Found certificate.</returns>
    public X509Certificate2 FindCertificate(string server)
    {
      try
      {
        string certStr = Get(server);
        // A missing or empty entry returns null without trying to parse it, so null means either
        // "not stored" or "failed to read".
        return certStr.IsNullOrEmpty() ? null : certStr.toCertificate();
      }
      catch(Exception exception)
      {
        logger.error(exception);
        return null;
      }
    }

    /// <summary>
    /// Save certificate.
    /// </summary>
    /// <param name="server">Server name.</param>
    /// <param name="cert">Certificate to save.</param>
    /// <returns>true - succeeded.</returns>
    public bool SaveCertificate(string server, X509Certificate2 cert)
    {
      try
      {
        string certStr = cert.toString();
        if (!certStr.IsNullOrEmpty())
        {
          Set(server, certStr);
        }
        // Returns true even when the certificate string came back empty and nothing was written;
        // false only comes from a caught exception.
        return true;
      }
      catch (Exception exception)
      {
        logger.error(exception);
      }

      return false;
    }

    #region getters and setters
    private string Get(string key)
    {
      if (Storage == null)
        return null;

      return Storage[key];
    }

    private void Set(string key, string value)
    {
      if (Storage != null)
        Storage.Add(key, value);
    }
    #endregion
  }
}
