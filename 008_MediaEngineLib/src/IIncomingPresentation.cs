/*
 * Exposes the state of an incoming presentation and its reason code over COM. It also lets the
 * caller set the rendering window and stop the presentation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace MediaEngineLib
{
    [ComImport, Guid("DE00D4AD-FCDF-4CA2-964C-EA102312239B"), TypeLibType((short) 0x10c0)]
    public interface IIncomingPresentation
    {
        [DispId(1)] DVPresentationState PresentationState { [DispId(1)] get; }
        [DispId(2)] DVPresentationReasonCode reasonCode { [DispId(2)] get; }
        /// <summary>
        /// The window handle is carried as a 32-bit int, so an IntPtr handle must be narrowed
        /// before it is assigned.
        /// </summary>
        [DispId(3)] int VideoWindowHandle { [DispId(3)] get; [DispId(3)] set; }
        [DispId(5)]
        void StopPresentation();
    }
}
