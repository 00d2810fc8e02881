/*
 * Managed classes wrap native objects. Each holds a HandleRef to a native pointer and a flag
 * saying whether it owns that pointer, and frees the native object through libpmPINVOKE only when
 * it owns it. Each public method and constructor checks libpmPINVOKE.SWIGPendingException after
 * its native call and rethrows any exception queued during that call. floatArray gives indexed
 * access to a native float buffer and converts to and from SWIGTYPE_p_float. libpm exposes version
 * constants and a few static native functions.
 */
using System;
using System.Runtime.InteropServices;

public class floatArray : IDisposable {
  /// <summary>
  /// The HandleRef ties the native pointer to this wrapper, so the GC keeps the wrapper alive
  /// during a P/Invoke call. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native array. Wrappers made by frompointer get
  /// false.
  /// </summary>
  protected bool swigCMemOwn;

  internal floatArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(floatArray obj) {
    // A null wrapper becomes a zero native pointer instead of causing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~floatArray() {
    // The finalizer uses the same path as Dispose, so an owned array that was never disposed is
    // still deleted at collection.
    Dispose();
  }

  /// <summary>
  /// Calling Dispose twice is harmless, because the handle is zero after the first call. The lock
  /// serializes concurrent calls. The flag is cleared before the delete, so delete_floatArray runs
  /// at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libpmPINVOKE.delete_floatArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the finalizer is suppressed either way.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native array is created first and owned by this wrapper. A queued native error then throws
  /// from the constructor.
  /// </summary>
  public floatArray(int nelements) : this(libpmPINVOKE.new_floatArray(nelements), true) {
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  public float getitem(int index) {
    // There is no managed bounds check: the index goes straight to native code.
    float ret = libpmPINVOKE.floatArray_getitem(swigCPtr, index);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setitem(int index, float value) {
    libpmPINVOKE.floatArray_setitem(swigCPtr, index, value);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_float cast() {
    IntPtr cPtr = libpmPINVOKE.floatArray_cast(swigCPtr);
    // The result is non-owning, so disposing it never frees native memory. A zero pointer yields
    // null.
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static floatArray frompointer(SWIGTYPE_p_float t) {
    IntPtr cPtr = libpmPINVOKE.floatArray_frompointer(SWIGTYPE_p_float.getCPtr(t));
    // The new floatArray is non-owning, so its Dispose clears only the handle and never calls
    // delete_floatArray. A zero pointer yields null.
    floatArray ret = (cPtr == IntPtr.Zero) ? null : new floatArray(cPtr, false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

public class InvalidElement : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal InvalidElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InvalidElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidElement() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libpmPINVOKE.delete_InvalidElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The reason string is marshalled to the native constructor, and the resulting object is owned
  /// by this wrapper.
  /// </summary>
  public InvalidElement(string reason) : this(libpmPINVOKE.new_InvalidElement(reason), true) {
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

}

public class InvalidModuleType : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal InvalidModuleType(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InvalidModuleType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidModuleType() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libpmPINVOKE.delete_InvalidModuleType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Same as InvalidElement: the wrapper owns the native object built from reason and deletes it on
  /// Dispose.
  /// </summary>
  public InvalidModuleType(string reason) : this(libpmPINVOKE.new_InvalidModuleType(reason), true) {
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

}

public class libpm {
  /// <summary>
  /// These readonly fields are read from native code once, when libpm's type initializer runs. If a
  /// read fails, it surfaces as a TypeInitializationException on first use of libpm.
  /// </summary>
  public readonly static string NABO_VERSION = libpmPINVOKE.NABO_VERSION_get();

public readonly static int NABO_VERSION_INT = libpmPINVOKE.NABO_VERSION_INT_get();

public readonly static int BOOST_ASSIGN_MAX_PARAMS = libpmPINVOKE.BOOST_ASSIGN_MAX_PARAMS_get();

public readonly static string WRAPPER_VERSION = libpmPINVOKE.WRAPPER_VERSION_get();

public readonly static int WRAPPER_VERSION_INT = libpmPINVOKE.WRAPPER_VERSION_INT_get();

public readonly static string POINTMATCHER_VERSION = libpmPINVOKE.POINTMATCHER_VERSION_get();

public readonly static int POINTMATCHER_VERSION_INT = libpmPINVOKE.POINTMATCHER_VERSION_INT_get();

  public static SWIGTYPE_p_std__ostream shiftLeft(SWIGTYPE_p_std__ostream o, Parametrizable.ParameterDoc p) {
    // The returned stream wrapper is created non-owning, so disposing it never deletes the stream.
    SWIGTYPE_p_std__ostream ret = new SWIGTYPE_p_std__ostream(libpmPINVOKE.shiftLeft(SWIGTYPE_p_std__ostream.getCPtr(o), Parametrizable.ParameterDoc.getCPtr(p)), false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_std__ostream shiftLeft(SWIGTYPE_p_std__ostream o, Parametrizable p) {
    SWIGTYPE_p_std__ostream ret = new SWIGTYPE_p_std__ostream(libpmPINVOKE.shiftLeft__SWIG_0(SWIGTYPE_p_std__ostream.getCPtr(o), Parametrizable.getCPtr(p)), false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_std__ostream shiftLeft(SWIGTYPE_p_std__ostream o, SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t p) {
    SWIGTYPE_p_std__ostream ret = new SWIGTYPE_p_std__ostream(libpmPINVOKE.shiftLeft__SWIG_1(SWIGTYPE_p_std__ostream.getCPtr(o), SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t.getCPtr(p)), false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static void setLogger(Logger newLogger) {
    // A null newLogger is passed as a zero pointer, via Logger.getCPtr.
    libpmPINVOKE.setLogger(Logger.getCPtr(newLogger));
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void validateFile(string fileName) {
    // An error raised natively while validating fileName is rethrown here as a managed exception.
    libpmPINVOKE.validateFile(fileName);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

}
