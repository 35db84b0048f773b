/**

  @file DefCallSettings.cs

  @brief Defines data strucrture of all Default Call settings.

*/

using System;

namespace Shared.Model {
	public class DefCallSettings {
		private const string PreferredReceiveBandwidthKey = "PreferredReceiveBandwidth";
		private const string PreferredTransmitBandwidthKey = "PreferredTransmitBandwidth";
		private const string MaximumReceiveBandwidthKey = "MaximumReceiveBandwidth";
		private const string MaximumTransmitBandwidthKey = "MaximumTransmitBandwidth";
		private const string AllowAudioKey = "AllowAudio";
		private const string AllowVideoKey = "AllowVideo";
		private const string AllowedMediaModeKey = "AllowedMediaMode";
		private const string UseRemoteOfferKey = "UseRemoteOffer";
		/// <summary>
		/// The built-in fallbacks below are used whenever a key is missing from Settings or its
		/// stored string does not parse as an integer.
		/// </summary>
		private const int DefMaximumReceiveBandwidth = 1152;
		private const int DefMaximumTransmitBandwidth = 1152;
		private const int DefAllowAudio = 1;
		private const int DefAllowVideo = 1;
		private const int DefUseRemoteOffer = 0;
		/// <summary>
		/// Evaluates to 1 | 2 | 4 = 7, so by default the three directional modes are allowed and
		/// LocalLoopback, RemoteLoopback and Inactive are not.
		/// </summary>
		private const int DefAllowedMediaMode = (int) (MediaMode.RecvOnly | MediaMode.SendOnly | MediaMode.SendRecv);
		
		/// <summary>
		/// Unlike the constants, these two fallbacks can change at run time through
		/// DefaultPreferredReceiveBandwidth and DefaultPreferredTransmitBandwidth, and each
		/// instance keeps its own copy.
		/// </summary>
		private int DefPreferredReceiveBandwidth = 512;
		private int DefPreferredTransmitBandwidth = 384;
		/// <summary>
		/// Every property reads and writes through Get and Set below, keyed by the constant key
		/// names, so values are persisted as strings.
		/// </summary>
		private readonly ISettings Settings;
		public string MetaData = "";
		
		internal DefCallSettings (ISettings settings) {
			Settings = settings;
		}

		public bool SynchronizationPending;

		public int PreferredReceiveBandwidth {
			get {
				// A read can also write: if the stored preferred value is above the maximum, the
				// maximum is saved as the new preferred value and returned, e.g. stored 2000 with
				// no stored maximum gives 1152 and writes "1152".
				int value = this.Get (PreferredReceiveBandwidthKey, DefPreferredReceiveBandwidth);
				if (value > this.Get (MaximumReceiveBandwidthKey, DefMaximumReceiveBandwidth)) {
					Set (PreferredReceiveBandwidthKey, value = this.Get (MaximumReceiveBandwidthKey, DefMaximumReceiveBandwidth));
				}
				return value;
			}
			set {
				Set (PreferredReceiveBandwidthKey, value);
			}
		}

		public int PreferredTransmitBandwidth {
			get {
				// Same clamp as the receive side: a preferred value above MaximumTransmitBandwidth
				// is overwritten with that maximum on read.
				int value = this.Get (PreferredTransmitBandwidthKey, DefPreferredTransmitBandwidth);
				if (value > this.Get (MaximumTransmitBandwidthKey, DefMaximumTransmitBandwidth)) {
					Set (PreferredTransmitBandwidthKey, value = this.Get (MaximumTransmitBandwidthKey, DefMaximumTransmitBandwidth));
				}
				return value;
			}
			set {
				Set (PreferredTransmitBandwidthKey, value);
			}
		}

		public int MaximumReceiveBandwidth {
			get {
				return this.Get (MaximumReceiveBandwidthKey, DefMaximumReceiveBandwidth);
			}
			set {
				// The maximum is stored first so that the preferred value is compared against it;
				// lowering the maximum to 256 while the preferred value is 512 leaves both at 256.
				Set (MaximumReceiveBandwidthKey, value);
				if (this.PreferredReceiveBandwidth > value)
					Set (PreferredReceiveBandwidthKey, value);
			}
		}

		public int MaximumTransmitBandwidth {
			get {
				return this.Get (MaximumTransmitBandwidthKey, DefMaximumTransmitBandwidth);
			}
			set {
				Set (MaximumTransmitBandwidthKey, value);
				if (this.PreferredTransmitBandwidth > value)
					Set (PreferredTransmitBandwidthKey, value);
			}
		}

		/// <summary>
		/// Constant 0, with no settings key behind it.
		/// </summary>
		public int MinimumTransmitBandwidth {
			get {
				return 0;
			}
		}

		public int AllowAudio {
			get {
				return this.Get (AllowAudioKey, DefAllowAudio);
			}
			set {
				Set (AllowAudioKey, value);
			}
		}

		public int AllowVideo {
			get {
				return this.Get (AllowVideoKey, DefAllowVideo);
			}
			set {
				Set (AllowVideoKey, value);
			}
		}

		public MediaMode AllowedMediaMode {
			get {
				// Any stored integer is cast straight to the flags enum without being checked
				// against the defined bits.
				return (MediaMode) this.Get (AllowedMediaModeKey, DefAllowedMediaMode);
			}
			set {
				Set (AllowedMediaModeKey, (int) value);
			}
		}

		public int UseRemoteOffer {
			get {
				return this.Get (UseRemoteOfferKey, DefUseRemoteOffer);
			}
			set {
				Set (UseRemoteOfferKey, value);
			}
		}

		public int DefaultPreferredReceiveBandwidth {
			get {
				return DefPreferredReceiveBandwidth;
			}
			set {
				// The fallback always changes, but it is written to Settings only when no integer
				// is stored yet, so a value already saved is kept.
				DefPreferredReceiveBandwidth = value;
				if (!this.Get (PreferredReceiveBandwidthKey).HasValue) {
					Set (PreferredReceiveBandwidthKey, value);
				}
			}
		}

		public int DefaultPreferredTransmitBandwidth {
			get {
				return DefPreferredTransmitBandwidth;
			}
			set {
				DefPreferredTransmitBandwidth = value;
				if (!this.Get (PreferredTransmitBandwidthKey).HasValue) {
					Set (PreferredTransmitBandwidthKey, value);
				}
			}
		}

		/// <summary>
		/// Maps each flag bit on its own, so combinations carry over bit by bit; e.g. the default 7
		/// gives RECVONLY | SENDONLY | SENDRECV, and Invalid (0) gives 0.
		/// </summary>
		public static MediaEngineLib.DVMediaMode toDVMediaMode (MediaMode value) {
			MediaEngineLib.DVMediaMode dvMediaMode = 0;
			if ((value & DefCallSettings.MediaMode.RecvOnly) != 0) {
				dvMediaMode |= MediaEngineLib.DVMediaMode.DVMM_RECVONLY;
			}
			if ((value & DefCallSettings.MediaMode.SendOnly) != 0) {
				dvMediaMode |= MediaEngineLib.DVMediaMode.DVMM_SENDONLY;
			}
			if ((value & DefCallSettings.MediaMode.SendRecv) != 0) {
				dvMediaMode |= MediaEngineLib.DVMediaMode.DVMM_SENDRECV;
			}
			if ((value & DefCallSettings.MediaMode.LocalLoopback) != 0) {
				dvMediaMode |= MediaEngineLib.DVMediaMode.DVMM_LOCALLOOPBACK;
			}
			if ((value & DefCallSettings.MediaMode.RemoteLoopback) != 0) {
				dvMediaMode |= MediaEngineLib.DVMediaMode.DVMM_REMOTELOOPBACK;
			}
			if ((value & DefCallSettings.MediaMode.Inactive) != 0) {
				dvMediaMode |= MediaEngineLib.DVMediaMode.DVMM_INACTIVE;
			}
			// DVMM_ANYMODE is added only when all six bits are set, i.e. value contains 63; a
			// partial mix never adds it.
			if ((value & DefCallSettings.MediaMode.AnyMode) == DefCallSettings.MediaMode.AnyMode) {
				dvMediaMode |= MediaEngineLib.DVMediaMode.DVMM_ANYMODE;
			}
			return dvMediaMode;
		}

		[Flags]
		public enum MediaMode {
			Invalid =		0,
			RecvOnly =		1,
			SendOnly =		2,
			SendRecv =		4,
			LocalLoopback =	8,
			RemoteLoopback= 16,
			Inactive=		32,
			/// <summary>
			/// 63 is the sum 1 + 2 + 4 + 8 + 16 + 32 of every other flag.
			/// </summary>
			AnyMode =		63
		}

		/// <summary>
		/// Returns null both for a missing key and for text that int.TryParse rejects, so callers
		/// cannot tell the two apart.
		/// </summary>
		private int? Get (string key) {
			string str = this.Settings [key];
			int i;
			if (int.TryParse (str, out i))
				return i;
			return null;
		}

		private int Get (string key, int defvalue) {
			string str = this.Settings [key];
			int i;
			if (int.TryParse (str, out i))
				return i;
			return defvalue;
		}

		/// <summary>
		/// The integer is saved as its ToString text, which is the form both Get overloads parse
		/// back.
		/// </summary>
		private void Set (string key, int value) {
			this.Settings.Add (key, value.ToString ());
		}

	}
}
