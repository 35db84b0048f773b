/*
 * Keeps the list of conference center URIs and the last used center index in two endpoint settings
 * groups, and exposes them through IConferenceCenters. Centers are stored under consecutive
 * numeric keys. Add appends at key Count, and Delete shifts later entries down so the keys stay
 * dense. Both groups are held in static fields, so they are shared by every instance and by the
 * nested ConferenceCenter, and each new instance rebinds them.
 */
using System;
using MediaEngineLib;

namespace ConferenceEngine.Internals.MECommon
{
    internal class ConferenceSettings : IConferenceCenters
    {
        private static readonly Logger logger = new Logger(typeof(ConferenceSettings));
        private const string CCLAST_USED = "id";
        private const string CCLIST = "CCSettings\\CCList";
        private const string CCSETTINGS = "CCSettings";
        private static Settings list;
        private static Settings settings;

        public ConferenceSettings(IEndpoint endpoint)
        {
            list = endpoint.GetSettings(CCLIST);
            settings = endpoint.GetSettings(CCSETTINGS);
            Errors = new ErrorsContainer(list as IValidationErrors);
            int value;
            // A missing, non-numeric or negative last-used value is reset to 0, so GetLastUsedId
            // can parse it.
            if (! int.TryParse(settings.GetProperty(CCLAST_USED), out value) || value < 0)
                settings.SetProperty(CCLAST_USED, 0.ToString());
        }

        public uint Count
        {
            get { return (uint)list.Count;}
        }

        public IConferenceCenter Get(uint index)
        {
            if (Contains(index) == true)
                return new ConferenceCenter(index, list[index].Value);
            return null;
        }

        public uint GetLastUsedId()
        {
            // An index beyond the list is reset and saved as 0. For example, a stored 3 with two
            // centers returns 0, and with no centers a stored 0 is also rewritten to 0.
            uint res = uint.Parse(settings.GetProperty(CCLAST_USED));
            if (res >= Count)
            {
                UpdateLastUsedId(0);
                res = 0;
            }
            return res;
        }

        public ConferenceEngineError Add(string URI)
        {
            try
            {
                // Appends under the next free key: with entries 0 and 1 present, the new URI is
                // stored under "2".
                list.SetSipAddress(Count.ToString(), URI);
                return ConferenceEngineError.CEE_OK;
            }
            catch (Exception ex)
            {
                logger.error(ex);
                // A syntax validation error as the first error is reported as a bad URI; any other
                // failure is reported as unknown.
                if (!Errors.IsEmpty && Errors.Errors[0].ErrorCode == ValidationErrorCode.InvalidSyntax)
                    return ConferenceEngineError.CEE_BAD_URI;
                return ConferenceEngineError.CEE_UNKNOWN_ERROR;
            }
        }


        internal bool Contains(uint index)
        {
             return (index < Count) && (list.GetProperty(index.ToString()) != null);
        }

        internal ErrorsContainer Errors { get; private set; }


        internal void UpdateLastUsedId(uint _lastUsedID)
        {
            settings.SetProperty(CCLAST_USED, _lastUsedID.ToString());
        }

        internal class ConferenceCenter : IConferenceCenter
        {
            public ConferenceCenter(uint id, string uri)
            {
                URI = uri;
                ID = id;
            }
            internal uint ID { get; private set; }
            public string URI { get; set; }
            /// <summary>
            /// For entries 0, 1 and 2, deleting ID 1 copies entry 2 into key 1 and then removes the
            /// last key, leaving two entries. Each setting name must parse as an unsigned number.
            /// The returned value is the new count.
            /// </summary>
            public uint Delete()
            {
                uint index;
                foreach(Setting setting in list)
                {
                    index = uint.Parse(setting.Name);
                    if (index > ID)
                    {
                        list.SetProperty((index - 1).ToString(), setting.Value);
                    }
                }
                if (list.Count > 0)
                    list.RemoveProperty(list.Count - 1);
                return (uint)list.Count;
            }

        }

    }
}
