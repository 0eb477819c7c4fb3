/*
 * Lets managed code subscribe to native warning and error reports. Each of the four static events
 * keeps its delegate list in a shared HandlerDispatcher field; adding a handler also asks
 * MessageChannel to send reports of that type to Dispatch, which picks the list by message type
 * and calls it with the code and the text. A nested Debug class offers two calls that do nothing
 * beyond returning -1.
 */
namespace renviTra.nsPdfEditor.Interop
{
    using global::std;
    using renviTra;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public static class Utility
    {
        public static event ErrorHandler Warning
        {
            // Synchronized on a static accessor locks on the Utility type, so adds and removes on
            // all four events run one at a time.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine appends, so adding the same handler twice makes it run twice
                // for each report.
                HandlerDispatcher.mWarning = (ErrorHandler)
                    System.Delegate.Combine(
                    HandlerDispatcher.mWarning, value);
                // Runs after the list is updated, so a report that arrives right away already
                // finds the new handler.
                HandlerDispatcher.EnableMessageHandler(ErrorMessageType.Warning);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removal does not unregister the type with MessageChannel; once the list is
                // empty, Dispatch finds null and calls nothing.
                HandlerDispatcher.mWarning = (ErrorHandler)
                    System.Delegate.Remove(
                    HandlerDispatcher.mWarning, value);
            }
        }

        public static event ErrorHandler Error
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                HandlerDispatcher.mError = (ErrorHandler)
                    System.Delegate.Combine(
                    HandlerDispatcher.mError, value);
                HandlerDispatcher.EnableMessageHandler(ErrorMessageType.Error);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                HandlerDispatcher.mError = (ErrorHandler)
                    System.Delegate.Remove(
                    HandlerDispatcher.mError, value);
            }
        }

        public static event ErrorHandler CriticalError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                HandlerDispatcher.mCriticalError = (ErrorHandler)
                    System.Delegate.Combine(
                    HandlerDispatcher.mCriticalError, value);
                HandlerDispatcher.EnableMessageHandler(ErrorMessageType.CriticalError);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                HandlerDispatcher.mCriticalError = (ErrorHandler)
                    System.Delegate.Remove(
                    HandlerDispatcher.mCriticalError, value);
            }
        }

        public static event ErrorHandler FatalError
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                HandlerDispatcher.mFatalError = (ErrorHandler)
                    System.Delegate.Combine(
                    HandlerDispatcher.mFatalError, value);
                HandlerDispatcher.EnableMessageHandler(ErrorMessageType.FatalError);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                HandlerDispatcher.mFatalError = (ErrorHandler)
                    System.Delegate.Remove(
                    HandlerDispatcher.mFatalError, value);
            }
        }

        public static class Debug
        {
            /// <summary>
            /// Ignores allocFrame and always returns -1.
            /// </summary>
            public static int SetBreakAlloc(int allocFrame)
            {
                return -1;
            }

            /// <summary>
            /// Does nothing for any CrashType.
            /// </summary>
            public static void CrashCall(CrashType type)
            {
            }

            public enum CrashType
            {
                DivideZero,
                AccessViolation,
                CPPException,
                Abort,
                Interrupt,
                PureVirtualFunctionCall,
                InvalidParameter,
            }
        }
    }

    internal static partial class HandlerDispatcher
    {
        /// <summary>
        /// Shared static delegate lists; Utility's event accessors update them one at a time.
        /// </summary>
        public static ErrorHandler mWarning;

        public static ErrorHandler mError;

        public static ErrorHandler mCriticalError;

        public static ErrorHandler mFatalError;

        static HandlerDispatcher()
        {
        }

        /// <summary>
        /// Has the engine report messages of this type to Dispatch; registering again changes
        /// nothing.
        /// </summary>
        public static unsafe void EnableMessageHandler(ErrorMessageType type)
        {
            MessageChannel.Register(type, Dispatch);
        }

        /// <summary>
        /// Hands a native report to the delegates of the matching Utility event, if any.
        /// </summary>
        private static unsafe void Dispatch(ErrorMessageType type, int code, char* message)
        {
            // Copying the field into a local first means a handler removed on another thread after
            // this read cannot leave a null to invoke.
            ErrorHandler handler;
            switch (type)
            {
                case ErrorMessageType.Warning:
                    handler = mWarning;
                    break;
                case ErrorMessageType.Error:
                    handler = mError;
                    break;
                case ErrorMessageType.CriticalError:
                    handler = mCriticalError;
                    break;
                // Any type other than the first three, FatalError included, goes to mFatalError.
                default:
                    handler = mFatalError;
                    break;
            }
            // new string(char*) copies the native text up to its terminating null character before
            // the handlers run.
            handler?.Invoke(code, new string(message));
        }
    }
}
