/*
 * Wraps a native parameter-holding object and two nested native types: an invalid-parameter error
 * and a per-parameter description record. Every wrapper keeps a HandleRef to its native object
 * plus an ownership flag. Public constructors create native objects that the wrapper owns, while
 * property getters return wrappers that only borrow native memory. After each native call the code
 * checks libpmPINVOKE's pending-exception slot and rethrows it, so native errors reach managed
 * callers as ordinary exceptions. Disposal is shared by explicit Dispose and the finalizer, and
 * repeated calls do nothing after the first.
 */
using System;
using System.Runtime.InteropServices;

public class Parametrizable : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable for the
  /// duration of each P/Invoke call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is protected so Logger can clear it
  /// before calling base.Dispose and prevent a second delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal Parametrizable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Parametrizable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was not called explicitly, because Dispose suppresses finalization.
  /// </summary>
  ~Parametrizable() {
    Dispose();
  }

  /// <summary>
  /// Locking on the wrapper keeps concurrent Dispose calls from both deleting. Ownership is dropped
  /// before delete_Parametrizable, and the handle is zeroed whether or not this wrapper owned it,
  /// so later calls skip the native step.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libpmPINVOKE.delete_Parametrizable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only; each get is a native call whose failure is rethrown here.
  /// </summary>
  public string className {
    get {
      string ret = libpmPINVOKE.Parametrizable_className_get(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Returns a non-owning wrapper over the native documentation vector, or null for a zero pointer;
  /// disposing it does not free the vector.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t parametersDoc {
    get {
      IntPtr cPtr = libpmPINVOKE.Parametrizable_parametersDoc_get(swigCPtr);
      SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Setting passes the map's handle to native code, which performs the assignment, and a null
  /// value becomes a null pointer; getting returns a borrowed wrapper that disposal will not free.
  /// </summary>
  public SWIGTYPE_p_std__mapT_std__string_std__string_t parameters {
    set {
      libpmPINVOKE.Parametrizable_parameters_set(swigCPtr, SWIGTYPE_p_std__mapT_std__string_std__string_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.Parametrizable_parameters_get(swigCPtr);
      SWIGTYPE_p_std__mapT_std__string_std__string_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__mapT_std__string_std__string_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Same rules as parameters: set passes a handle, and get returns a non-owning wrapper or null.
  /// </summary>
  public SWIGTYPE_p_std__setT_std__string_t parametersUsed {
    set {
      libpmPINVOKE.Parametrizable_parametersUsed_set(swigCPtr, SWIGTYPE_p_std__setT_std__string_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.Parametrizable_parametersUsed_get(swigCPtr);
      SWIGTYPE_p_std__setT_std__string_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__setT_std__string_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native object with no arguments and takes ownership of it.
  /// </summary>
  public Parametrizable() : this(libpmPINVOKE.new_Parametrizable__SWIG_0(), true) {
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// paramsDoc and arg2 are passed by handle, so null for either reaches native code as a null
  /// pointer.
  /// </summary>
  public Parametrizable(string className, SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t paramsDoc, SWIGTYPE_p_std__mapT_std__string_std__string_t arg2) : this(libpmPINVOKE.new_Parametrizable__SWIG_1(className, SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t.getCPtr(paramsDoc), SWIGTYPE_p_std__mapT_std__string_std__string_t.getCPtr(arg2)), true) {
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The lookup happens natively, and any failure arrives as the pending exception thrown here.
  /// </summary>
  public string getParamValueString(string paramName) {
    string ret = libpmPINVOKE.Parametrizable_getParamValueString(swigCPtr, paramName);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Managed wrapper for a nested native error type built from a reason string; it follows the same
  /// ownership and disposal rules as Parametrizable.
  /// </summary>
  public class InvalidParameter : System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal InvalidParameter(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(InvalidParameter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~InvalidParameter() {
      Dispose();
    }

    /// <summary>
    /// Same pattern as the outer Dispose, calling delete_Parametrizable_InvalidParameter only for
    /// owned objects.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_Parametrizable_InvalidParameter(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Creates a native error object holding reason and owns it.
    /// </summary>
    public InvalidParameter(string reason) : this(libpmPINVOKE.new_Parametrizable_InvalidParameter(reason), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wrapper for one parameter's description record. Every field is stored natively, so each
  /// property get or set is a native call that can throw a pending exception.
  /// </summary>
  public class ParameterDoc : System.IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ParameterDoc(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ParameterDoc obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was not called explicitly.
    /// </summary>
    ~ParameterDoc() {
      Dispose();
    }

    /// <summary>
    /// An owned record is deleted through delete_Parametrizable_ParameterDoc; afterwards the handle
    /// is zero, so repeat calls skip the native step.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_Parametrizable_ParameterDoc(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The string is passed to and read from native storage on each access; nothing is cached on
    /// the managed side.
    /// </summary>
    public string name {
      set {
        libpmPINVOKE.Parametrizable_ParameterDoc_name_set(swigCPtr, value);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libpmPINVOKE.Parametrizable_ParameterDoc_name_get(swigCPtr);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string doc {
      set {
        libpmPINVOKE.Parametrizable_ParameterDoc_doc_set(swigCPtr, value);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libpmPINVOKE.Parametrizable_ParameterDoc_doc_get(swigCPtr);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string defaultValue {
      set {
        libpmPINVOKE.Parametrizable_ParameterDoc_defaultValue_set(swigCPtr, value);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libpmPINVOKE.Parametrizable_ParameterDoc_defaultValue_get(swigCPtr);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Bounds are held as strings; nothing here parses them or checks them against defaultValue.
    /// </summary>
    public string minValue {
      set {
        libpmPINVOKE.Parametrizable_ParameterDoc_minValue_set(swigCPtr, value);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libpmPINVOKE.Parametrizable_ParameterDoc_minValue_get(swigCPtr);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public string maxValue {
      set {
        libpmPINVOKE.Parametrizable_ParameterDoc_maxValue_set(swigCPtr, value);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libpmPINVOKE.Parametrizable_ParameterDoc_maxValue_get(swigCPtr);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Handle to a native function that takes two strings and returns bool. Setting null stores a
    /// null pointer, and the getter returns a non-owning wrapper, or null for a zero pointer.
    /// </summary>
    public SWIGTYPE_p_f_std__string_std__string__bool comp {
      set {
        libpmPINVOKE.Parametrizable_ParameterDoc_comp_set(swigCPtr, SWIGTYPE_p_f_std__string_std__string__bool.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.Parametrizable_ParameterDoc_comp_get(swigCPtr);
        SWIGTYPE_p_f_std__string_std__string__bool ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_std__string_std__string__bool(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Full form; comp is passed by handle, so a null comp reaches native code as a null pointer.
    /// </summary>
    public ParameterDoc(string name, string doc, string defaultValue, string minValue, string maxValue, SWIGTYPE_p_f_std__string_std__string__bool comp) : this(libpmPINVOKE.new_Parametrizable_ParameterDoc__SWIG_0(name, doc, defaultValue, minValue, maxValue, SWIGTYPE_p_f_std__string_std__string__bool.getCPtr(comp)), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Short form that omits minValue, maxValue and comp, so their values come from the native
    /// constructor.
    /// </summary>
    public ParameterDoc(string name, string doc, string defaultValue) : this(libpmPINVOKE.new_Parametrizable_ParameterDoc__SWIG_1(name, doc, defaultValue), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

}
