/*
 * Pairs a CSTA command with a numeric ID. The command is either given ready-built or deserialized
 * from a string through Serializer.GetCSTACommand, and the class can tell whether the command is
 * an event.
 */
using CSTALib;
using ConferenceEngine.Internals.CSTASerializer;

namespace ConferenceEngine.Internals.MECommon
{
    internal class CSTAAction
    {
        internal CSTAAction(CSTACommand command, int id)
        {
            ID = id;
            Command = command;
        }
        internal CSTAAction(string command, int id)
        {
            ID = id;
            Command = Serializer.GetCSTACommand(command);
        }
        internal int ID { get; private set; }
        internal CSTACommand Command { get; private set; }
        /// <summary>
        /// True when no command is held, for example if the string given to the constructor
        /// produced null.
        /// </summary>
        internal bool IsEmpty { get { return Command == null; } }
        internal bool IsEvent { get { return IsEventCommand(Command); } }
        /// <summary>
        /// Uses type tests, so subclasses of the 16 listed event types also count. Null and any
        /// command not of these types return false.
        /// </summary>
        internal static bool IsEventCommand(CSTACommand command)
        {
            if(command == null)
            {
                return false;
            }

            if(command is ConnectionClearedEvent
               || command is DeliveredEvent
               || command is EstablishedEvent
               || command is FailedEvent
               || command is HeldEvent
               || command is OfferedEvent
               || command is OriginatedEvent
               || command is RetrievedEvent
               || command is ServiceInitiatedEvent
               || command is PartiallyInServiceEvent
               || command is BackInServiceEvent
               || command is SpeakerMuteEvent
               || command is DoNotDisturbEvent
               || command is PrivateEvent
               || command is MediaAttachedEvent
               || command is MediaDetachedEvent)
            {
                return true;
            }
            
            return false;
        }
    }
}
