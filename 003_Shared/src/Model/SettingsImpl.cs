/*
 * ISettings adapter over a media engine settings store, fetched from an endpoint under one of two
 * keys chosen by StorageType. Reads and writes pass straight to the store. The same store, cast to
 * IValidationErrors, backs Error, which SetSipAddress consults to turn a failure into either a
 * ControllerException or a ValidationException.
 */
using System;
using Shared.Events;
using Shared.Logger;
using MediaEngineLib;

namespace Shared.Model
{
    internal class SettingsImpl : ISettings
    {
        #region Fields
        private readonly static Shared.Logger.Logger logger = new Shared.Logger.Logger( typeof( SettingsImpl ) );
        private const string _SETTINGS_KEY = "SharedSettings";
        private const string _CERTSTORE_KEY_ = "CertStorage";
        private readonly MediaEngineLib.ISettings meSettings;
        #endregion

        #region Properties
        internal Common.ErrorsContainer Error { get; private set; }

        #endregion Properties

        #region Constructors

        internal SettingsImpl( IEndpoint endpoint, StorageType type )
        {
            // Certificates selects the certificate store; Common and any other value fall to the
            // shared settings key.
            switch (type)
            {
                case StorageType.Certificates:
                    meSettings = endpoint.GetSettings( _CERTSTORE_KEY_ );
                    break;
                default:
                    meSettings = endpoint.GetSettings( _SETTINGS_KEY );
                    break;
            }

            // The as cast gives null when the store does not implement IValidationErrors, and that
            // null is what ErrorsContainer receives.
            Error = new Common.ErrorsContainer( meSettings as MediaEngineLib.IValidationErrors );
        }
        #endregion Constructors

        #region ISettings

        /// <summary>
        /// The name indexer is an explicit interface implementation, so it is reachable only
        /// through an ISettings reference, while the position indexer below is public.
        /// </summary>
        string ISettings.this[ string name ]
        {
            get
            {
                return meSettings.GetProperty( name );
            }
            set
            {
                meSettings.SetProperty( name, value );
            }
        }

        public int Count
        {
            get
            {
                return meSettings.Count;
            }
        }

        /// <summary>
        /// The position is handed to the store's own indexer unchanged, so the valid range is
        /// whatever the store accepts.
        /// </summary>
        public string this[ int index ]
        {
            get
            {
                return meSettings[index].Value;
            }
            set
            {
                meSettings[index].Value = value;
            }
        }

        public void Add( string name, string value )
        {
            meSettings.SetProperty( name, value );
        }

        public void SetSipAddress( String name, String sipAddress )
        {
            try
            {
                meSettings.SetSipAddress( name, sipAddress );
            }
            catch (Exception e)
            {
                // The original exception is logged but not chained. If the store recorded no
                // validation errors, a ControllerException with code Unknown is thrown; otherwise
                // a ValidationException carrying those errors is thrown.
                logger.error( e );

                if (Error.IsEmpty)
                    throw new Common.ControllerException( Common.ControllerErrorCode.Unknown );
                else
                    throw new Common.ValidationException( Error );
            }
        }

        /// <summary>
        /// The integer is stored as its decimal text, for example 5060 becomes "5060".
        /// </summary>
        public void Add( string name, int value )
        {
            meSettings.SetProperty( name, value.ToString() );
        }

        public void Remove( string name )
        {
            meSettings.RemoveProperty( name );
        }


        public void Remove( int index )
        {
            meSettings.RemoveProperty( index );
        }

        #endregion ISettings
        internal enum StorageType
        {
            Common,
            Certificates
        }
    }
}
