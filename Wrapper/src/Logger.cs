/*
 * Wraps a native logger object for managed callers. Each method forwards to a libpmPINVOKE entry
 * point with the held native handle, then rethrows any exception the native call left pending.
 * Logger derives from Parametrizable and shares its ownership flag, so disposal deletes the native
 * logger at most once and then clears the base wrapper's handle. The info and warning channels
 * each have a presence check, begin and finish calls that pass the caller's location through, and
 * a borrowed output stream.
 */
using System;
using System.Runtime.InteropServices;

public class Logger : Parametrizable {
  /// <summary>
  /// Handle typed as the native logger; the base class keeps its own handle built from the upcast
  /// pointer, and each level passes its own handle to its own native functions.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer converted to the base type goes up to Parametrizable with the ownership flag; when
  /// cMemoryOwn is false, disposing never deletes the native logger.
  /// </summary>
  internal Logger(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.Logger_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer rather than the
  /// code dereferencing null.
  /// </summary>
  internal static HandleRef getCPtr(Logger obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~Logger() {
    Dispose();
  }

  /// <summary>
  /// The native logger is deleted only when this wrapper owns it, and swigCMemOwn is cleared first;
  /// because that flag is shared with the base, base.Dispose then finds it false and only zeroes
  /// its own handle, so the native object is deleted once. A second call finds a zero handle and
  /// skips the native delete.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libpmPINVOKE.delete_Logger(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The native constructor runs before this body, so a failure inside it surfaces here as a thrown
  /// managed exception.
  /// </summary>
  public Logger() : this(libpmPINVOKE.new_Logger__SWIG_0(), true) {
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  public Logger(string className, SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t paramsDoc, SWIGTYPE_p_std__mapT_std__string_std__string_t arg2) : this(libpmPINVOKE.new_Logger__SWIG_1(className, SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t.getCPtr(paramsDoc), SWIGTYPE_p_std__mapT_std__string_std__string_t.getCPtr(arg2)), true) {
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool hasInfoChannel() {
    bool ret = libpmPINVOKE.Logger_hasInfoChannel(swigCPtr);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// file, line and func are forwarded unchanged; the managed side enforces no order among the
  /// begin, stream and finish calls.
  /// </summary>
  public virtual void beginInfoEntry(string file, uint line, string func) {
    libpmPINVOKE.Logger_beginInfoEntry(swigCPtr, file, line, func);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The stream wrapper is created without ownership, so disposing it leaves the stream to the
  /// native logger; a zero pointer yields null.
  /// </summary>
  public virtual SWIGTYPE_p_std__ostream infoStream() {
    IntPtr cPtr = libpmPINVOKE.Logger_infoStream(swigCPtr);
    SWIGTYPE_p_std__ostream ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__ostream(cPtr, false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void finishInfoEntry(string file, uint line, string func) {
    libpmPINVOKE.Logger_finishInfoEntry(swigCPtr, file, line, func);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool hasWarningChannel() {
    bool ret = libpmPINVOKE.Logger_hasWarningChannel(swigCPtr);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void beginWarningEntry(string file, uint line, string func) {
    libpmPINVOKE.Logger_beginWarningEntry(swigCPtr, file, line, func);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same borrowing rule as infoStream: a non-owning wrapper, or null for a zero pointer.
  /// </summary>
  public virtual SWIGTYPE_p_std__ostream warningStream() {
    IntPtr cPtr = libpmPINVOKE.Logger_warningStream(swigCPtr);
    SWIGTYPE_p_std__ostream ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__ostream(cPtr, false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void finishWarningEntry(string file, uint line, string func) {
    libpmPINVOKE.Logger_finishWarningEntry(swigCPtr, file, line, func);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

}
