/*
 * Reads a license file line by line. Each trimmed, non-blank line is an activation code if it
 * holds only digits, hyphens and whitespace; otherwise it is taken as a proxy host:port entry.
 * Parse must run before the accessors report anything, and it returns false when the file cannot
 * be read. ProxyHost and ProxyPort split the stored proxy line on ':'.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using Shared.Extension;
using Shared.Logger;

namespace Shared.Utils
{
    public class LicenseParser
    {
        private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger( typeof( LicenseParser ) );

        public LicenseParser( string filename )
        {
            licenseFilename = filename;
        }

        public bool Parse()
        {
            try
            {
                string[] lines = File.ReadAllLines( licenseFilename );
                foreach (string line in lines)
                {
                    string trimedLine = line.Trim();

                    if (!trimedLine.IsNullOrEmpty())
                    {
                        if (isProxy( trimedLine ))
                        {
                            // A later proxy line overwrites an earlier one, so only the last one
                            // counts.
                            proxy = trimedLine;
                        }
                        else
                        {
                            // Codes are kept in file order, duplicates included. A second Parse
                            // call appends to the same list.
                            licenseCodes.Add( trimedLine );
                        }
                    }
                }

                return true;
            }
            catch (FileNotFoundException)
            {
                logger.debug( "License activation file {0} not found, skipping automatic activation.", licenseFilename );
            }
            catch (Exception e)
            {
                // Other read errors are logged only at debug level, and the caller learns of them
                // only through the false result.
                logger.debug( "{1} not found or empty, {0}", e, licenseFilename );
            }

            return false;
        }

        private bool isProxy( string line )
        {
            foreach (char c in line)
            {
                if (!char.IsDigit( c ) && c != '-' && !char.IsWhiteSpace( c ))
                {
                    return true;
                }
            }
            return false;
        }

        public string[] ActivationCodes
        {
            get { return licenseCodes.ToArray(); }
        }

        public string ProxyHost
        {
            // The host is the text before the first colon, so "host:8080" gives "host", and a line
            // without a colon is returned whole.
            get { return (proxy == null) ? null : proxy.Split( new [] { ':' } ).ElementAtOrDefault( 0 ); }
        }

        public int ProxyPort
        {
            get
            {
                int result = 0;
                if (proxy != null)
                {
                    // The second colon-separated part is parsed as the port. A missing or
                    // non-numeric part leaves result at 0, because TryParse sets its output to 0
                    // on failure.
                    int.TryParse( proxy.Split( new [] { ':' } ).ElementAtOrDefault( 1 ), out result );
                }
                return result;
            }
        }

        private string licenseFilename;
        private string proxy;
        private List<string> licenseCodes = new List<string>();
    }
}
