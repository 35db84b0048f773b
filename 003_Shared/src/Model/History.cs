/**

	@file History.cs

	@brief Defines data structure of history.

*/
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

using Shared.Model.Common;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;

namespace Shared.Model {
	/**
	 * \brief Represents a call history
	 */
	public class History {
		private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(History));

		/// <summary>
		/// These are the keys of the grouped dictionary that Select returns.
		/// </summary>
		public enum TimePoints {
			Sunday,
			Monday,
			Tuesday,
			Wednesday,
			Thursday,
			Friday,
			Saturday,
			Today,
			Yesterday,
			LastWeek,
			TwoWeeksAgo,
			ThreeWeeksAgo,
			LastMonth,
			Older
		}

		public enum ViewMode {
			ViewAll,
			MissedCalls,
			OutgoingCalls,
			IncomingCalls,
			UnsynchronizedCalls,
		}

		public enum SortMode {
			SortByNameAsc,
			SortByNameDesc,
			SortByDateAsc,
			SortByDateDesc,
		}
		
		/// <summary>
		/// Fired after RecordsCount is lowered, after Remove and after ClearAll, with this History
		/// as the payload.
		/// </summary>
		public CustomEvent<History> HistoryChanged = new CustomEvent<History>();

		internal MediaEngineLib.CallLog callLog;

		public History(MediaEngineLib.CallLog callLog) {
			this.callLog = callLog;
		}

		/// <summary>
		/// Reads the log's MaxEntries capacity, not the number of stored calls; returns 0 if the
		/// engine call throws.
		/// </summary>
		public int RecordsCount {
			get {
				try {
					return callLog.MaxEntries;
				} catch (Exception ex) {
					logger.error(ex);
				}
				return 0;
			}
			set {
				// The old capacity is captured before the change so the event fires only when the
				// limit shrinks, e.g. 100 to 50 fires and 50 to 100 does not; it fires even if Set
				// threw.
				int oldCount = this.RecordsCount;
				try {
					callLog.Set(value, null);
				} catch (Exception ex) {
					logger.error(ex);
				}
				if (oldCount > value) {
					this.HistoryChanged.fire(this);
				}
			}
		}

		/// <summary>
		/// Returns unsynchronized calls newest first. An entry whose wrapper throws is logged and
		/// skipped, and a failed query yields an empty list.
		/// </summary>
		public List <ICallInfo> SelectUnsynchronized () {
			List<ICallInfo> ret = new List<ICallInfo>();
			try {
				MediaEngineLib.CallInfos callLogInfos = callLog.Query(MediaEngineLib.DVCallLogFilter.DVCLF_Unsynchronized, MediaEngineLib.DVCallLogSortOrder.DVCLSO_StartDateDescending);
				foreach (MediaEngineLib.CallInfo item in callLogInfos) {
					try {
						ret.Add(new CallInfoImpl(item));
					} catch (Exception ex) {
						logger.error(ex);
					}
				}
			} catch (Exception ex) {
				logger.error(ex);
			}
			return ret;
		}

		public Dictionary<TimePoints, List<HistoryItem>> Select(ViewMode viewMode, SortMode sortMode) {
			MediaEngineLib.DVCallLogFilter filter = getCallLogFilter(viewMode);
			MediaEngineLib.DVCallLogSortOrder sortOrder = getCallLogSortOrder(sortMode);
			try {
				MediaEngineLib.CallInfos callLogInfos = callLog.Query(filter, sortOrder);
				// Among inbound calls, only those with IsSuccess set are kept, so missed calls
				// appear only under the MissedCalls view.
				if (filter == MediaEngineLib.DVCallLogFilter.DVCLF_Inbound)
					//Exclude all missed Calls
					return callLogInfos.toList().FindAll(item => item.IsSuccess).toGroups();
				return callLogInfos.toGroups();
			} catch (Exception ex) { logger.error(ex); }
			// An empty dictionary is returned whenever the query or the grouping throws.
			return new Dictionary<TimePoints, List<HistoryItem>>();
		}

		/// <summary>
		/// The event is fired even when no call matches the ID or the deletion throws.
		/// </summary>
		public void Remove(HistoryItem item) {
			try {
				MediaEngineLib.CallInfo callInfo = getCallInfoByCallID(item.CallID);
				if (callInfo != null) {
					callInfo.DeleteFromCallLog();
				}
			} catch (Exception ex) {
				logger.error(ex);
			}
			this.HistoryChanged.fire(this);
		}

		/// <summary>
		/// Purges the whole log and fires HistoryChanged whether or not the purge succeeded.
		/// </summary>
		public void ClearAll() {
			try {
				callLog.Purge();
			} catch (Exception ex) {
				logger.error(ex);
			}
			this.HistoryChanged.fire(this);
		}

		/// <summary>
		/// Builds network statistics for the matching call from the given template; returns null
		/// when anything throws.
		/// </summary>
		public string GetItemDetails(HistoryItem historyItem, string template) {
			try {
				MediaEngineLib.CallInfo callInfo = getCallInfoByCallID(historyItem.CallID);
				Common.NetworkInfo networkInfo = new Common.NetworkInfo(null, callInfo);
				return networkInfo.GetStatistics(template);

			} catch (Exception ex) { logger.error(ex); }
			return null;
		}

		public string GetItemLog (HistoryItem historyItem) {
			try {
				// The whole in-memory log is decompressed, and the full text is returned if the
				// CallID appears anywhere in it, not just the lines for that call; otherwise the
				// result is null.
				byte[] logGZ = Shared.Logger.Logger.InMemoryLogCompressed;
				MemoryStream memoryStream = new MemoryStream(logGZ);
				GZipStream decompressionStream = new GZipStream(memoryStream, CompressionMode.Decompress);

				StreamReader reader = new StreamReader(decompressionStream);
				string log = reader.ReadToEnd();
				return log.IndexOf(historyItem.CallID) >= 0 ? log : null;

			} catch (Exception ex) {
				logger.error(ex);
				// Unlike the other methods in this class, a failure here is rethrown as a
				// ControllerException instead of being swallowed.
				throw new ControllerException(ControllerErrorCode.Unknown);
			}
		}

		/// <summary>
		/// Scans every call in the log, newest first, and returns the first one whose CallID
		/// matches exactly, or null if none matches.
		/// </summary>
		private MediaEngineLib.CallInfo getCallInfoByCallID(string CallID) {
			MediaEngineLib.CallInfos callLogInfos = this.callLog.Query(MediaEngineLib.DVCallLogFilter.DVCLF_Any, MediaEngineLib.DVCallLogSortOrder.DVCLSO_StartDateDescending);
			foreach (MediaEngineLib.CallInfo item in callLogInfos) {
				if (item.CallID == CallID) {
					return item;
				}
			}
			return null;
		}

		/// <summary>
		/// Any ViewMode without a case maps to DVCLF_Any.
		/// </summary>
		private static MediaEngineLib.DVCallLogFilter getCallLogFilter(ViewMode mode) {
			switch (mode) {
				case ViewMode.ViewAll:
					return MediaEngineLib.DVCallLogFilter.DVCLF_Any;
				case ViewMode.IncomingCalls:
					return MediaEngineLib.DVCallLogFilter.DVCLF_Inbound;
				case ViewMode.OutgoingCalls:
					return MediaEngineLib.DVCallLogFilter.DVCLF_Outbound;
				case ViewMode.MissedCalls:
					return MediaEngineLib.DVCallLogFilter.DVCLF_Missed;
				case ViewMode.UnsynchronizedCalls:
					return MediaEngineLib.DVCallLogFilter.DVCLF_Unsynchronized;
				default:
					return MediaEngineLib.DVCallLogFilter.DVCLF_Any;
			}
		}

		/// <summary>
		/// Any SortMode without a case falls back to newest-first ordering.
		/// </summary>
		private static MediaEngineLib.DVCallLogSortOrder getCallLogSortOrder(SortMode mode) {
			switch (mode) {
				case SortMode.SortByDateAsc:
					return MediaEngineLib.DVCallLogSortOrder.DVCLSO_StartDateAscending;
				case SortMode.SortByDateDesc:
					return MediaEngineLib.DVCallLogSortOrder.DVCLSO_StartDateDescending;
				case SortMode.SortByNameAsc:
					return MediaEngineLib.DVCallLogSortOrder.DVCLSO_DisplayNameAscending;
				case SortMode.SortByNameDesc:
					return MediaEngineLib.DVCallLogSortOrder.DVCLSO_DisplayNameDescending;
				default:
					return MediaEngineLib.DVCallLogSortOrder.DVCLSO_StartDateDescending;
			}
		}
	}
}
