using System;
using System.Xml.Serialization;
namespace CSTALib
{
	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class RecordMsgCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  samplingRate;

		[XmlIgnore()]
		public bool  samplingRateSpecified;

		public bool  encodingAlgorithmADPCM6K;

		[XmlIgnore()]
		public bool  encodingAlgorithmADPCM6KSpecified;

		public bool  encodingAlgorithmADPCM8K;

		[XmlIgnore()]
		public bool  encodingAlgorithmADPCM8KSpecified;

		public bool  encodingAlgorithmMuLawPCM6K;

		[XmlIgnore()]
		public bool  encodingAlgorithmMuLawPCM6KSpecified;

		public bool  encodingAlgorithmALawPCM6K;

		[XmlIgnore()]
		public bool  encodingAlgorithmALawPCM6KSpecified;

		public bool  maxDuration;

		[XmlIgnore()]
		public bool  maxDurationSpecified;

		public bool  terminationParameter;

		[XmlIgnore()]
		public bool  terminationParameterSpecified;

		public bool  terminationDurationExceeded;

		[XmlIgnore()]
		public bool  terminationDurationExceededSpecified;

		public bool  terminationDTMFDigitDetected;

		[XmlIgnore()]
		public bool  terminationDTMFDigitDetectedSpecified;

		public bool  terminationEndOfDataDetected;

		[XmlIgnore()]
		public bool  terminationEndOfDataDetectedSpecified;

		public bool  terminationSpeechDetected;

		[XmlIgnore()]
		public bool  terminationSpeechDetectedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public RecordMsgCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class RepositionCaps{
		public bool  msgToReposition;

		[XmlIgnore()]
		public bool  msgToRepositionSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  periodOfRepositionStartOfMsg;

		[XmlIgnore()]
		public bool  periodOfRepositionStartOfMsgSpecified;

		public bool  periodOfRepositionEndOfMsg;

		[XmlIgnore()]
		public bool  periodOfRepositionEndOfMsgSpecified;

		public bool  periodOfRepositionRelativePointer;

		[XmlIgnore()]
		public bool  periodOfRepositionRelativePointerSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public RepositionCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class ResumeCaps{
		public bool  msgToResume;

		[XmlIgnore()]
		public bool  msgToResumeSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  duration;

		[XmlIgnore()]
		public bool  durationSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public ResumeCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class ReviewCaps{
		public bool  msgToReview;

		[XmlIgnore()]
		public bool  msgToReviewSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  periodToResumeStartOfMsg;

		[XmlIgnore()]
		public bool  periodToResumeStartOfMsgSpecified;

		public bool  periodToResumeLengthOfReview;

		[XmlIgnore()]
		public bool  periodToResumeLengthOfReviewSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public ReviewCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class SetVoiceAttribCaps{
		public bool  message;

		[XmlIgnore()]
		public bool  messageSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  currentSpeed;

		[XmlIgnore()]
		public bool  currentSpeedSpecified;

		public bool  currentVolumeAbs;

		[XmlIgnore()]
		public bool  currentVolumeAbsSpecified;

		public bool  currentVolumeInc;

		[XmlIgnore()]
		public bool  currentVolumeIncSpecified;

		public bool  currentGain;

		[XmlIgnore()]
		public bool  currentGainSpecified;

		public bool  grammars;

		[XmlIgnore()]
		public bool  grammarsSpecified;

		public bool  language;

		[XmlIgnore()]
		public bool  languageSpecified;

		public bool  mode;

		[XmlIgnore()]
		public bool  modeSpecified;

		public bool  retainAudio;

		[XmlIgnore()]
		public bool  retainAudioSpecified;

		public bool  silenceTimeout;

		[XmlIgnore()]
		public bool  silenceTimeoutSpecified;

		public bool  maxTimeout;

		[XmlIgnore()]
		public bool  maxTimeoutSpecified;

		public bool  babbleTimeout;

		[XmlIgnore()]
		public bool  babbleTimeoutSpecified;

		public bool  endSilence;

		[XmlIgnore()]
		public bool  endSilenceSpecified;

		public bool  rejectionThreshold;

		[XmlIgnore()]
		public bool  rejectionThresholdSpecified;

		public bool  autoInterruptable;

		[XmlIgnore()]
		public bool  autoInterruptableSpecified;

		public bool  innerXML;

		[XmlIgnore()]
		public bool  innerXMLSpecified;

		public bool  interdigitTimeout;

		[XmlIgnore()]
		public bool  interdigitTimeoutSpecified;

		public bool  preflush;

		[XmlIgnore()]
		public bool  preflushSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public SetVoiceAttribCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class StartCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  text;

		[XmlIgnore()]
		public bool  textSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public StartCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class StopCaps{
		public bool  msgToBeStopped;

		[XmlIgnore()]
		public bool  msgToBeStoppedSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public StopCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class SuspendCaps{
		public bool  message;

		[XmlIgnore()]
		public bool  messageSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public SuspendCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class SynthesizeMsgCaps{
		public bool  genderMale;

		[XmlIgnore()]
		public bool  genderMaleSpecified;

		public bool  genderFemale;

		[XmlIgnore()]
		public bool  genderFemaleSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public bool  privateDataInAck;

		[XmlIgnore()]
		public bool  privateDataInAckSpecified;

		public SynthesizeMsgCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class VoiceEvtsList{
		public BookmarkReachedCaps  bookmarkReached;

		public CompletedCaps  completed;

		public DtmfDetectedCaps  dtmfDetected;

		public EmptiedCaps  emptied;

		public InterruptionDetectedCaps  interruptionDetected;

		public NotRecognizedCaps  notRecognized;

		public PlayCaps  play;

		public RecognizedCaps  recognized;

		public RecordCaps  record;

		public ReviewEventCaps  reviewEvent;

		public StartedCaps  started;

		public SilenceTimeoutExpiredCaps  silenceTimeoutExpired;

		public SpeechDetectedCaps  speechDetected;

		public StopEventCaps  stopEvent;

		public SuspendPlayCaps  suspendPlay;

		public SuspendRecordCaps  suspendRecord;

		public VoiceAttribChangedCaps  voiceAttribChanged;

		public VoiceErrorOccurredCaps  voiceErrorOccurred;

		public VoiceEvtsList() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class BookmarkReachedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public BookmarkReachedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class CompletedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public CompletedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class DtmfDetectedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public DtmfDetectedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class EmptiedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public EmptiedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class InterruptionDetectedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public InterruptionDetectedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class NotRecognizedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  result;

		[XmlIgnore()]
		public bool  resultSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public NotRecognizedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class PlayCaps{
		public bool  message;

		[XmlIgnore()]
		public bool  messageSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  length;

		[XmlIgnore()]
		public bool  lengthSpecified;

		public bool  currentPosition;

		[XmlIgnore()]
		public bool  currentPositionSpecified;

		public bool  speed;

		[XmlIgnore()]
		public bool  speedSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public PlayCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class RecognizedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public RecognizedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class RecordCaps{
		public bool  message;

		[XmlIgnore()]
		public bool  messageSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  length;

		[XmlIgnore()]
		public bool  lengthSpecified;

		public bool  currentPosition;

		[XmlIgnore()]
		public bool  currentPositionSpecified;

		public bool  speed;

		[XmlIgnore()]
		public bool  speedSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public RecordCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class ReviewEventCaps{
		public bool  message;

		[XmlIgnore()]
		public bool  messageSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  length;

		[XmlIgnore()]
		public bool  lengthSpecified;

		public bool  currentPosition;

		[XmlIgnore()]
		public bool  currentPositionSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public ReviewEventCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class SilenceTimeoutExpiredCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public SilenceTimeoutExpiredCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class SpeechDetectedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public SpeechDetectedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class StartedCaps{
		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public StartedCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class StopEventCaps{
		public bool  message;

		[XmlIgnore()]
		public bool  messageSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  length;

		[XmlIgnore()]
		public bool  lengthSpecified;

		public bool  currentPosition;

		[XmlIgnore()]
		public bool  currentPositionSpecified;

		public bool  speed;

		[XmlIgnore()]
		public bool  speedSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public StopEventCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class SuspendPlayCaps{
		public bool  message;

		[XmlIgnore()]
		public bool  messageSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  length;

		[XmlIgnore()]
		public bool  lengthSpecified;

		public bool  currentPosition;

		[XmlIgnore()]
		public bool  currentPositionSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public SuspendPlayCaps() {
		}

	}

	[Serializable]
	[XmlType(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed5")]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Director", "0.0.57.0")]
	public class SuspendRecordCaps{
		public bool  message;

		[XmlIgnore()]
		public bool  messageSpecified;

		public bool  resource;

		[XmlIgnore()]
		public bool  resourceSpecified;

		public bool  length;

		[XmlIgnore()]
		public bool  lengthSpecified;

		public bool  currentPosition;

		[XmlIgnore()]
		public bool  currentPositionSpecified;

		public bool  cause;

		[XmlIgnore()]
		public bool  causeSpecified;

		public bool  servicesPermitted;

		[XmlIgnore()]
		public bool  servicesPermittedSpecified;

		public bool  privateData;

		[XmlIgnore()]
		public bool  privateDataSpecified;

		public SuspendRecordCaps() {
		}

	}

}
