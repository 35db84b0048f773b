namespace MediaEngineLib {
    using System.Runtime.InteropServices;

    // Coclass interfaces (tlbimp: [Guid] of the default interface, [CoClass] of the class that implements it).

    [ComImport(), Guid("8310421E-9CAB-4AB5-9723-F918FCA29F9D"), CoClass(typeof(CallClass))]
    public interface Call : ICall, _ICallEvents_Event { }

    [ComImport(), Guid("F7903073-F75A-4076-A6DB-7D37C41E31EC"), CoClass(typeof(CallInfoClass))]
    public interface CallInfo : ICallInfo { }

    [ComImport(), Guid("12F87B88-19CD-491F-82E7-0628E68C2443"), CoClass(typeof(CallInfosClass))]
    public interface CallInfos : ICallInfos { }

    [ComImport(), Guid("621F63EA-3CC7-4229-9E71-B5E4015587BA"), CoClass(typeof(CallLogClass))]
    public interface CallLog : ICallLog { }

    [ComImport(), Guid("2AC14009-823B-4D40-9359-5C99DED4001F"), CoClass(typeof(CallRTPInfoClass))]
    public interface CallRTPInfo : ICallRTPInfo { }

    [ComImport(), Guid("C1E68B21-0F1C-4781-A32C-800DCB4D23E6"), CoClass(typeof(CallsClass))]
    public interface Calls : ICalls, _ICallsEvents_Event { }

    [ComImport(), Guid("A2C2F636-5216-4992-A9AB-DA5E67550589"), CoClass(typeof(CertificateProviderClass))]
    public interface CertificateProvider : ICertificateProvider { }

    [ComImport(), Guid("FAE6E2F0-C164-4DB7-9E86-CF2098F4F957"), CoClass(typeof(CodecSettingsClass))]
    public interface CodecSettings : ICodecSettings { }

    [ComImport(), Guid("6A5EA39E-991A-43C0-9549-4D775B4AD81E"), CoClass(typeof(ConferenceClass))]
    public interface Conference : IConference, _IConferenceEvents_Event { }

    [ComImport(), Guid("A3440EDA-B098-4166-BF36-516035D2E78D"), CoClass(typeof(ConferenceServicesClass))]
    public interface ConferenceServices : IConferenceServices, _IConferenceServicesEvents_Event { }

    [ComImport(), Guid("B73C945E-FDA0-4803-867C-A376DC13680E"), CoClass(typeof(ConferencesClass))]
    public interface Conferences : IConferences, _IConferencesEvents_Event { }

    [ComImport(), Guid("78458168-3219-493E-81C2-B64EF0B31B7F"), CoClass(typeof(ContactsClass))]
    public interface Contacts : IContacts { }

    [ComImport(), Guid("6CB227ED-685F-4A08-83C6-B79CE9F576A8"), CoClass(typeof(DSoundDeviceUtilsClass))]
    public interface DSoundDeviceUtils : IDSoundDeviceUtils { }

    [ComImport(), Guid("13DE6FF5-0005-46C0-8E28-C88C8B12C10C"), CoClass(typeof(DebugLoggingClass))]
    public interface DebugLogging : IDebugLogging { }

    [ComImport(), Guid("8A47E5DC-B155-48F1-AE34-048FD4E6A669"), CoClass(typeof(DevicesClass))]
    public interface Devices : IDevices { }

    [ComImport(), Guid("E6E1F193-1844-4BE2-983C-9E45C95FC611"), CoClass(typeof(DirectoriesClass))]
    public interface Directories : IDirectories { }

    [ComImport(), Guid("5AD47133-4ABF-47D3-8E38-D741DB2844D1"), CoClass(typeof(DirectoryClass))]
    public interface Directory : IDirectory { }

    [ComImport(), Guid("07A6F7E9-3463-4BBC-95D6-15FC09ED45CA"), CoClass(typeof(EndpointClass))]
    public interface Endpoint : IEndpoint, _IEndpointEvents_Event { }

    [ComImport(), Guid("E4A01B9A-100C-4F92-923F-020B08023825"), CoClass(typeof(FECCManagerClass))]
    public interface FECCManager : IFECCManager { }

    [ComImport(), Guid("2E2647A2-F509-4A20-9FAC-367B55426354"), CoClass(typeof(FirewallTraversalClass))]
    public interface FirewallTraversal : IFirewallTraversal { }

    [ComImport(), Guid("017DD0F8-76BC-462F-9871-620A527ADADD"), CoClass(typeof(HTTPProxySettingsClass))]
    public interface HTTPProxySettings : IHTTPProxySettings { }

    [ComImport(), Guid("F9C10CB8-03AC-4A4D-8446-60FE3949A7CC"), CoClass(typeof(HardwareCapsClass))]
    public interface HardwareCaps : IHardwareCaps { }

    [ComImport(), Guid("DE00D4AD-FCDF-4CA2-964C-EA102312239B"), CoClass(typeof(IncomingPresentationClass))]
    public interface IncomingPresentation : IIncomingPresentation { }

    [ComImport(), Guid("10A95485-E345-4F0F-9C0D-74185C9A2F4C"), CoClass(typeof(LDAPSettingsClass))]
    public interface LDAPSettings : ILDAPSettings, _ILDAPSettingsEvents_Event { }

    [ComImport(), Guid("08733BC9-2E6E-4B8B-BD47-678A07675B9A"), CoClass(typeof(LicensingClass))]
    public interface Licensing : ILicensing { }

    [ComImport(), Guid("9387A44C-8E9C-4803-AF90-778C04FC3E5E"), CoClass(typeof(MediaControlsClass))]
    public interface MediaControls : IMediaControls { }

    [ComImport(), Guid("8DCCE080-E942-4B82-8FF0-6C7DAE8E7EC4"), CoClass(typeof(MediaEngineClass))]
    public interface MediaEngine : IMediaEngine { }

    [ComImport(), Guid("8DCCE080-E942-4B82-8FF0-6C7DAE8E7EC4"), CoClass(typeof(RestrictedMediaEngineClass))]
    public interface RestrictedMediaEngine : IMediaEngine { }

    [ComImport(), Guid("BD7A6751-CF6B-4A31-A4FC-38644BB7DA92"), CoClass(typeof(MicrosoftUCExtensionsClass))]
    public interface MicrosoftUCExtensions : IMicrosoftUCExtensions { }

    [ComImport(), Guid("4B70D791-D9E0-43BC-9873-988261FC0C1A"), CoClass(typeof(NetworkInterfacesClass))]
    public interface NetworkInterfaces : INetworkInterfaces { }

    [ComImport(), Guid("2FD69D94-CA3C-4181-9B1F-4AE48B0EB191"), CoClass(typeof(NetworkingClass))]
    public interface Networking : INetworking { }

    [ComImport(), Guid("BD95921B-6A1C-4CDC-9550-3CE6617B6886"), CoClass(typeof(OutgoingPresentationClass))]
    public interface OutgoingPresentation : IOutgoingPresentation { }

    [ComImport(), Guid("80F0A90B-4A57-4CA1-9F5F-3688FF8CBFCF"), CoClass(typeof(ParticipantClass))]
    public interface Participant : IParticipant { }

    [ComImport(), Guid("AD0FE6FF-5629-4751-82EE-6C48D125CF74"), CoClass(typeof(ParticipantsClass))]
    public interface Participants : IParticipants, _IParticipantsEvents_Event { }

    [ComImport(), Guid("007EF2F7-0D1C-4AB6-BBC9-D436A09D7F2F"), CoClass(typeof(SIPRegistrationClass))]
    public interface SIPRegistration : ISIPRegistration { }

    [ComImport(), Guid("B75FB6B4-ACA2-4944-81C6-AE8F54CA822C"), CoClass(typeof(SOCKSProxyClass))]
    public interface SOCKSProxy : ISOCKSProxy { }

    [ComImport(), Guid("1A52C5DA-DE86-4BEE-B513-A5315CAEFB8C"), CoClass(typeof(ValidationErrorsClass))]
    public interface ValidationErrors : IValidationErrors { }

    [ComImport(), Guid("693AAFD1-B4CC-41F2-9E13-3EC3633F9FE7"), CoClass(typeof(WindowHandlesClass))]
    public interface WindowHandles : IWindowHandles, _IWindowHandlesEvents_Event { }

    [ComImport(), Guid("0EA7287C-C117-40DC-9C10-7AD2CE80EC12"), CoClass(typeof(contactClass))]
    public interface contact : IContact { }

    [ComImport(), Guid("5B3BD4E8-9DAE-455F-89C9-51CD88833C61"), CoClass(typeof(deviceClass))]
    public interface device : IDevice { }

    // Coclass interfaces whose class (CLSID) is unknown: no [CoClass].

    [ComImport(), Guid("8E7DDB90-F97C-4FD4-87F3-32640F731383")]
    public interface AddressBook : IAddressBook, _IAddressBookEvents_Event { }

    [ComImport(), Guid("9EBA8884-56C7-4C03-A812-3228F72523F8")]
    public interface Attribute : IAttribute { }

    [ComImport(), Guid("58D82E18-0C4B-49C5-AB65-EC408415FEBC")]
    public interface Attributes : IAttributes { }

    [ComImport(), Guid("14AA6F38-4806-4B63-83C0-6F6DF70FF864")]
    public interface CSTASession : ICSTASession, _ICSTASessionEvents_Event { }

    [ComImport(), Guid("A294FDB2-7F86-4A6D-B203-0689D81A0235")]
    public interface CSTASessions : ICSTASessions, _ICSTASessionsEvents_Event { }

    [ComImport(), Guid("21A9E109-1894-455D-ABB8-164B87C96E03")]
    public interface CallMediaInfo : ICallMediaInfo { }

    [ComImport(), Guid("3524E6BB-1966-4C77-BE60-7A53012BF36B")]
    public interface CallRTPCurrentInfo : ICallRTPCurrentInfo { }

    [ComImport(), Guid("ADA3323B-7D7B-4A3A-9E7A-62472C372311")]
    public interface CallRTPStreamInfo : ICallRTPStreamInfo { }

    [ComImport(), Guid("D5502EAE-FF48-478D-95C8-CC8F05A0FBC3")]
    public interface CallSignalingInfo : ICallSignalingInfo { }

    [ComImport(), Guid("64652955-0A9D-4CA5-AD07-396F7295C6FD")]
    public interface CallRTPTotalInfo : ICallRTPTotalInfo { }

    [ComImport(), Guid("87C23F51-B78A-48A2-8996-37A9475339FF")]
    public interface ConferenceService : IConferenceService { }

    [ComImport(), Guid("F778BBCD-5239-43C5-B7D9-3395D55A3E01")]
    public interface Setting : ISetting { }

    [ComImport(), Guid("9E37FF16-C4CD-4869-BFA3-2D883633899A")]
    public interface Settings : ISettings, _ISettingsEvents_Event { }

    [ComImport(), Guid("E489EFD7-02FF-4A03-8D41-0FA20CA9AAB5")]
    public interface certificate : ICertificate { }
}
