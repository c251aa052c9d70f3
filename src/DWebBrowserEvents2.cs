using System;
using System.Runtime.InteropServices;

namespace FragmentationAnalyzer
{
    #region interface DWebBrowserEvents2
    /// <summary>
    /// These are events triggered by certain types of activities in the MSHTML control. Only 
    /// NavigateError is declared here
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden), Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
    public interface DWebBrowserEvents2
    {
        /// <summary>
        /// DispId 271 is the browser's NavigateError event. Setting cancel to true stops the
        /// built-in error page, so the local fallback can be shown instead.
        /// </summary>
        [DispId(271)]
        void NavigateError([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object URL, [In] ref object frame, [In] ref object statusCode, [In, Out] ref bool cancel);
    }

    #endregion interface DWebBrowserEvents2
    #region delegate WebBrowserNavigateErrorEventHandler

    /// <summary>
    /// The delegate for the NavigateError event emitted by the WebBrowser control
    /// </summary>
    public delegate void WebBrowserNavigateErrorEventHandler(object sender, WebBrowserNavigateErrorEventArgs e);
    #endregion delegate
}
