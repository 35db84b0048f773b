namespace ConferenceEngine
{
    /// <summary>
    /// This interface is not part of the public contructors 
    /// however it exposes internal information. It should be noted
    /// that if any of the functions of this interface are called when
    /// the correlatorData is created inside of the factory class the
    /// ConferenceEngineInternalError will be thrown
    /// </summary>
    public interface ICorrelatorData
    {
        /// <summary>
        /// This getter may throw instead of returning a value when the data was built inside the
        /// factory.
        /// </summary>
        bool isRequestInitiator { get; }
    }
}
