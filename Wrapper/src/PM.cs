/*
 * Exposes a native point-cloud matching library to managed code by wrapping native object pointers
 * in disposable classes nested inside PM. Every member forwards to a static function on
 * libpmPINVOKE, passing this wrapper's HandleRef and getCPtr of each wrapped argument. Each
 * returned native pointer is wrapped together with an ownership flag. An owning wrapper calls the
 * matching native delete function from Dispose or its finalizer, and a non-owning wrapper only
 * drops its handle. Derived wrappers hand an upcast pointer to their base constructor and keep the
 * derived pointer themselves; their Dispose releases the derived handle first and then chains to
 * the base.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Top-level wrapper for the native PM object. It also groups static helpers that move data between
/// managed float arrays and native matrices, instance properties that read and write the registrar
/// pointers held by the native object, and the nested wrapper types used throughout the rest of the
/// file.
/// </summary>
public class PM : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable for the whole
  /// P/Invoke call that receives it, so the finalizer cannot run while native code is still using
  /// the pointer. Dispose sets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native object. Dispose clears it before
  /// calling delete_PM, so a repeated or concurrent Dispose cannot reach the delete a second time.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer without copying the object. cMemoryOwn decides whether
  /// Dispose will later call delete_PM: the public constructor passes true for a fresh object, and
  /// get() passes false.
  /// </summary>
  internal PM(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to hand to native calls. A null wrapper maps to a zero pointer instead of
  /// throwing, so native functions receive a null pointer for a null argument.
  /// </summary>
  internal static HandleRef getCPtr(PM obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because every Dispose call suppresses finalization.
  /// When it does run, it frees an owned native object through the same Dispose path.
  /// </summary>
  ~PM() {
    Dispose();
  }

  /// <summary>
  /// Holds a lock on this instance, so concurrent calls run one at a time. The first call deletes
  /// the native object if it is owned and zeroes the handle. Later calls find a zero handle and go
  /// straight to suppressing finalization. A non-owning wrapper zeroes its handle without touching
  /// native memory.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libpmPINVOKE.delete_PM(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every path, including when the handle was already zero, so the finalizer never
      // runs after any Dispose call.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Sends the managed array and the requested shape to native code and wraps the returned matrix
  /// pointer with ownership true. No length check is made on the managed side. A 3-row, 4-column
  /// request describes 12 coefficients, so matching array_in.Length to rows times columns is left
  /// to the caller.
  /// </summary>
  public static SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t mapArrayToMatrix(float[] array_in, int rows, int columns) {
    SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_mapArrayToMatrix(array_in, rows, columns), true);
    // The result wrapper is built before this check. If an exception is pending, the object from
    // Retrieve is thrown and ret is never handed back. Every forwarding member below uses this
    // same order.
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the raw float pointer wrapper through unchanged. A null argument reaches native code as
  /// a zero pointer through getCPtr.
  /// </summary>
  public static void cout_array(SWIGTYPE_p_float array_to_cout) {
    libpmPINVOKE.PM_cout_array(SWIGTYPE_p_float.getCPtr(array_to_cout));
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The caller supplies array_out, and it is passed straight to native code. The managed side
  /// neither allocates it nor checks its length, so sizing it is left to the caller, for example
  /// from getMatrixRows(matrix) times getMatrixColumns(matrix).
  /// </summary>
  public static void mapMatrixToArray(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t matrix, float[] array_out) {
    libpmPINVOKE.PM_mapMatrixToArray(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(matrix), array_out);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned native float pointer with ownership false, or returns null when native code
  /// returns a zero pointer. Nothing in this wrapper frees the buffer the pointer refers to.
  /// </summary>
  public static SWIGTYPE_p_float mapMatrixToArrayReturn(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t matrix) {
    IntPtr cPtr = libpmPINVOKE.PM_mapMatrixToArrayReturn(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(matrix));
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no input and uses the same null-or-non-owning wrapping as mapMatrixToArrayReturn. The
  /// native side alone decides what buffer the pointer refers to.
  /// </summary>
  public static SWIGTYPE_p_float mapMatrixToArrayTestReturn() {
    IntPtr cPtr = libpmPINVOKE.PM_mapMatrixToArrayTestReturn();
    SWIGTYPE_p_float ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_float(cPtr, false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands a caller-provided float array to the native entry point. As with mapMatrixToArray, no
  /// size check happens here.
  /// </summary>
  public static void mapMatrixToArrayTestPointer(float[] array_out) {
    libpmPINVOKE.PM_mapMatrixToArrayTestPointer(array_out);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Marshals exactly like mapMatrixToArrayTestPointer; only the native entry point differs.
  /// </summary>
  public static void mapMatrixToArrayTestBasic(float[] array_out) {
    libpmPINVOKE.PM_mapMatrixToArrayTestBasic(array_out);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the row count reported by the native matrix. Together with getMatrixColumns it gives
  /// the element count used to size arrays for mapMatrixToArray.
  /// </summary>
  public static int getMatrixRows(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t matrix) {
    int ret = libpmPINVOKE.PM_getMatrixRows(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(matrix));
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int getMatrixColumns(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t matrix) {
    int ret = libpmPINVOKE.PM_getMatrixColumns(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(matrix));
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards col and then row, in the declared order. How the two values index the matrix, and
  /// what happens when either is out of range, is decided natively, because no bounds check is made
  /// on the managed side.
  /// </summary>
  public static float getMatrixValueSafe(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t matrix, int col, int row) {
    float ret = libpmPINVOKE.PM_getMatrixValueSafe(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(matrix), col, row);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same argument order as getMatrixValueSafe; only the native entry point differs.
  /// </summary>
  public static float getMatrixValueCoeff(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t matrix, int col, int row) {
    float ret = libpmPINVOKE.PM_getMatrixValueCoeff(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(matrix), col, row);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result comes back as a float value, so changing the returned number never changes the
  /// native matrix.
  /// </summary>
  public static float getMatrixValueRef(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t matrix, int col, int row) {
    float ret = libpmPINVOKE.PM_getMatrixValueRef(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(matrix), col, row);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes both DataPoints by handle; a null argument arrives natively as a zero pointer. Neither
  /// wrapper's ownership flag changes, so each one keeps freeing whatever native object its own
  /// handle points to.
  /// </summary>
  public static void swapDataPoints(PM.DataPoints a, PM.DataPoints b) {
    libpmPINVOKE.PM_swapDataPoints(PM.DataPoints.getCPtr(a), PM.DataPoints.getCPtr(b));
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getter wraps the native registrar pointer without ownership and returns null for a zero
  /// pointer. The setter passes the given registrar's handle, or a zero pointer for null. After
  /// this PM is disposed, swigCPtr is zero, and both directions would then send a null PM pointer
  /// to native code.
  /// </summary>
  public SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Transformation_t TransformationRegistrar {
    set {
      libpmPINVOKE.PM_TransformationRegistrar_set(swigCPtr, SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Transformation_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.PM_TransformationRegistrar_get(swigCPtr);
      SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Transformation_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Transformation_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Uses the same get/set scheme as TransformationRegistrar. A wrapper obtained from the getter
  /// never frees the native registrar when it is disposed.
  /// </summary>
  public SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__DataPointsFilter_t DataPointsFilterRegistrar {
    set {
      libpmPINVOKE.PM_DataPointsFilterRegistrar_set(swigCPtr, SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__DataPointsFilter_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.PM_DataPointsFilterRegistrar_get(swigCPtr);
      SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__DataPointsFilter_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__DataPointsFilter_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Each get builds a new non-owning wrapper, so two reads give different managed objects even
  /// when they point at the same native registrar.
  /// </summary>
  public SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Matcher_t MatcherRegistrar {
    set {
      libpmPINVOKE.PM_MatcherRegistrar_set(swigCPtr, SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Matcher_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.PM_MatcherRegistrar_get(swigCPtr);
      SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Matcher_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Matcher_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Marshals like the other registrar properties. Setting null sends a zero pointer, and the
  /// native side decides what that means.
  /// </summary>
  public SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__OutlierFilter_t OutlierFilterRegistrar {
    set {
      libpmPINVOKE.PM_OutlierFilterRegistrar_set(swigCPtr, SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__OutlierFilter_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.PM_OutlierFilterRegistrar_get(swigCPtr);
      SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__OutlierFilter_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__OutlierFilter_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The getter result is non-owning, so keeping it or dropping it has no effect on the native
  /// registrar's lifetime.
  /// </summary>
  public SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__ErrorMinimizer_t ErrorMinimizerRegistrar {
    set {
      libpmPINVOKE.PM_ErrorMinimizerRegistrar_set(swigCPtr, SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__ErrorMinimizer_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.PM_ErrorMinimizerRegistrar_get(swigCPtr);
      SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__ErrorMinimizer_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__ErrorMinimizer_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Uses the same get/set scheme as the other registrar properties, with the checker registrar
  /// type.
  /// </summary>
  public SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__TransformationChecker_t TransformationCheckerRegistrar {
    set {
      libpmPINVOKE.PM_TransformationCheckerRegistrar_set(swigCPtr, SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__TransformationChecker_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.PM_TransformationCheckerRegistrar_get(swigCPtr);
      SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__TransformationChecker_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__TransformationChecker_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Uses the same get/set scheme, with the inspector registrar type.
  /// </summary>
  public SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Inspector_t InspectorRegistrar {
    set {
      libpmPINVOKE.PM_InspectorRegistrar_set(swigCPtr, SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Inspector_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.PM_InspectorRegistrar_get(swigCPtr);
      SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Inspector_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Inspector_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Its type parameter differs from the other registrars, but it is marshalled identically.
  /// </summary>
  public SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherSupport__Logger_t LoggerRegistrar {
    set {
      libpmPINVOKE.PM_LoggerRegistrar_set(swigCPtr, SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherSupport__Logger_t.getCPtr(value));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = libpmPINVOKE.PM_LoggerRegistrar_get(swigCPtr);
      SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherSupport__Logger_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherSupport__Logger_t(cPtr, false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native PM and takes ownership, so this wrapper deletes it on Dispose or
  /// finalization. new_PM runs inside the this(...) chain, before the pending-exception check in
  /// the body.
  /// </summary>
  public PM() : this(libpmPINVOKE.new_PM(), true) {
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the pointer from PM_get with ownership false, so disposing the result never calls
  /// delete_PM. Each call builds a fresh wrapper, so two results are distinct managed objects even
  /// when their native pointers are equal.
  /// </summary>
  public static PM get() {
    PM ret = new PM(libpmPINVOKE.PM_get(), false);
    if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Disposable wrapper for a native object built from a reason string. It does not derive from
  /// Exception, so it cannot be thrown or caught as a managed exception.
  /// </summary>
  public class ConvergenceError : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ConvergenceError(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ConvergenceError obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ConvergenceError() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_ConvergenceError(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Sends reason to native construction and takes ownership of the new object.
    /// </summary>
    public ConvergenceError(string reason) : this(libpmPINVOKE.new_ConvergenceError(reason), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Wraps native DataPoints, which, as the properties below show, hold a features matrix and a
  /// descriptors matrix, each with its own label list. Every method passes this wrapper's handle as
  /// the first native argument.
  /// </summary>
  public class DataPoints : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal DataPoints(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(DataPoints obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~DataPoints() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_DataPoints(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Each public constructor takes ownership of the new native object, so disposing the wrapper
    /// calls delete_PM_DataPoints.
    /// </summary>
    public DataPoints() : this(libpmPINVOKE.new_DataPoints__SWIG_0(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends two label lists by handle, plus a point count. A null Labels becomes a zero pointer,
    /// and the Labels wrappers keep their own ownership.
    /// </summary>
    public DataPoints(DataPoints.Labels featureLabels, DataPoints.Labels descriptorLabels, uint pointCount) : this(libpmPINVOKE.new_DataPoints__SWIG_1(DataPoints.Labels.getCPtr(featureLabels), DataPoints.Labels.getCPtr(descriptorLabels), pointCount), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends a features matrix and its labels; no descriptor arguments go to native code in this
    /// overload.
    /// </summary>
    public DataPoints(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t features, DataPoints.Labels featureLabels) : this(libpmPINVOKE.new_DataPoints__SWIG_2(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(features), DataPoints.Labels.getCPtr(featureLabels)), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends both matrices and both label lists, in the order features, featureLabels, descriptors,
    /// descriptorLabels.
    /// </summary>
    public DataPoints(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t features, DataPoints.Labels featureLabels, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t descriptors, DataPoints.Labels descriptorLabels) : this(libpmPINVOKE.new_DataPoints__SWIG_3(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(features), DataPoints.Labels.getCPtr(featureLabels), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(descriptors), DataPoints.Labels.getCPtr(descriptorLabels)), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Compares with another DataPoints natively. A null argument reaches native code as a zero
    /// pointer.
    /// </summary>
    public bool isEqual(DataPoints that) {
      bool ret = libpmPINVOKE.PM_DataPoints_isEqual(swigCPtr, DataPoints.getCPtr(that));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native point count unchanged, as uint.
    /// </summary>
    public uint getNbPoints() {
      uint ret = libpmPINVOKE.PM_DataPoints_getNbPoints(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The Euclidean and homogeneous dimensions come from separate native queries; nothing on the
    /// managed side derives one from the other.
    /// </summary>
    public uint getEuclideanDim() {
      uint ret = libpmPINVOKE.PM_DataPoints_getEuclideanDim(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint getHomogeneousDim() {
      uint ret = libpmPINVOKE.PM_DataPoints_getHomogeneousDim(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native count of grouped descriptors, with no managed-side processing.
    /// </summary>
    public uint getNbGroupedDescriptors() {
      uint ret = libpmPINVOKE.PM_DataPoints_getNbGroupedDescriptors(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native descriptor dimension unchanged.
    /// </summary>
    public uint getDescriptorDim() {
      uint ret = libpmPINVOKE.PM_DataPoints_getDescriptorDim(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Saving happens entirely in native code. A native failure reported as a pending exception is
    /// thrown here; otherwise the call returns nothing.
    /// </summary>
    public void save(string fileName) {
      libpmPINVOKE.PM_DataPoints_save(swigCPtr, fileName);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static factory. The returned wrapper owns the loaded native object, unlike the non-owning
    /// DataPoints returned by ICP.getReadingFiltered.
    /// </summary>
    public static PM.DataPoints load(string fileName) {
      PM.DataPoints ret = new PM.DataPoints(libpmPINVOKE.PM_DataPoints_load(fileName), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Combines dp into this object natively. The ownership and handle of dp's wrapper are left
    /// unchanged.
    /// </summary>
    public void concatenate(DataPoints dp) {
      libpmPINVOKE.PM_DataPoints_concatenate(swigCPtr, DataPoints.getCPtr(dp));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// pointCount is a wrapped native index pointer, not a managed integer, so a caller needs such
    /// a wrapper to call this method.
    /// </summary>
    public void conservativeResize(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index pointCount) {
      libpmPINVOKE.PM_DataPoints_conservativeResize(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index.getCPtr(pointCount));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a new DataPoints owned by the caller's wrapper. The overload below also sends a
    /// wrapped index count.
    /// </summary>
    public DataPoints createSimilarEmpty() {
      DataPoints ret = new DataPoints(libpmPINVOKE.PM_DataPoints_createSimilarEmpty__SWIG_0(swigCPtr), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public DataPoints createSimilarEmpty(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index pointCount) {
      DataPoints ret = new DataPoints(libpmPINVOKE.PM_DataPoints_createSimilarEmpty__SWIG_1(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index.getCPtr(pointCount)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Both column indices are wrapped native index objects. that is passed by handle, and a null
    /// becomes a zero pointer.
    /// </summary>
    public void setColFrom(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index thisCol, DataPoints that, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index thatCol) {
      libpmPINVOKE.PM_DataPoints_setColFrom(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index.getCPtr(thisCol), DataPoints.getCPtr(that), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index.getCPtr(thatCol));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends one name and dimension; allocateFeatures sends a whole Labels list instead.
    /// </summary>
    public void allocateFeature(string name, uint dim) {
      libpmPINVOKE.PM_DataPoints_allocateFeature(swigCPtr, name, dim);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    public void allocateFeatures(DataPoints.Labels newLabels) {
      libpmPINVOKE.PM_DataPoints_allocateFeatures(swigCPtr, DataPoints.Labels.getCPtr(newLabels));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends the name and the matrix handle; a null matrix becomes a zero pointer.
    /// </summary>
    public void addFeature(string name, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t newFeature) {
      libpmPINVOKE.PM_DataPoints_addFeature(swigCPtr, name, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(newFeature));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Removes by name natively. When no feature has that name, the result is whatever the native
    /// side reports through the pending-exception check.
    /// </summary>
    public void removeFeature(string name) {
      libpmPINVOKE.PM_DataPoints_removeFeature(swigCPtr, name);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates the returned matrix wrapper with ownership true, so it is separate from this
    /// DataPoints' own wrapper.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t getFeatureCopyByName(string name) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_DataPoints_getFeatureCopyByName(swigCPtr, name), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The two featureExists overloads map to separate native entry points; the second one also
    /// sends dim.
    /// </summary>
    public bool featureExists(string name) {
      bool ret = libpmPINVOKE.PM_DataPoints_featureExists__SWIG_0(swigCPtr, name);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool featureExists(string name, uint dim) {
      bool ret = libpmPINVOKE.PM_DataPoints_featureExists__SWIG_1(swigCPtr, name, dim);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native dimension for the named feature as uint.
    /// </summary>
    public uint getFeatureDimension(string name) {
      uint ret = libpmPINVOKE.PM_DataPoints_getFeatureDimension(swigCPtr, name);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native starting row for the named feature, with no managed-side checking.
    /// </summary>
    public uint getFeatureStartingRow(string name) {
      uint ret = libpmPINVOKE.PM_DataPoints_getFeatureStartingRow(swigCPtr, name);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The descriptor members from here to assertDescriptorConsistency mirror the feature members
    /// one for one, each forwarding to its own descriptor entry point.
    /// </summary>
    public void allocateDescriptor(string name, uint dim) {
      libpmPINVOKE.PM_DataPoints_allocateDescriptor(swigCPtr, name, dim);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    public void allocateDescriptors(DataPoints.Labels newLabels) {
      libpmPINVOKE.PM_DataPoints_allocateDescriptors(swigCPtr, DataPoints.Labels.getCPtr(newLabels));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    public void addDescriptor(string name, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t newDescriptor) {
      libpmPINVOKE.PM_DataPoints_addDescriptor(swigCPtr, name, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(newDescriptor));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    public void removeDescriptor(string name) {
      libpmPINVOKE.PM_DataPoints_removeDescriptor(swigCPtr, name);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Like getFeatureCopyByName, creates the returned wrapper with ownership true.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t getDescriptorCopyByName(string name) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_DataPoints_getDescriptorCopyByName(swigCPtr, name), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Two overloads, the second adding dim, map to separate native entry points just as
    /// featureExists does.
    /// </summary>
    public bool descriptorExists(string name) {
      bool ret = libpmPINVOKE.PM_DataPoints_descriptorExists__SWIG_0(swigCPtr, name);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool descriptorExists(string name, uint dim) {
      bool ret = libpmPINVOKE.PM_DataPoints_descriptorExists__SWIG_1(swigCPtr, name, dim);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint getDescriptorDimension(string name) {
      uint ret = libpmPINVOKE.PM_DataPoints_getDescriptorDimension(swigCPtr, name);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint getDescriptorStartingRow(string name) {
      uint ret = libpmPINVOKE.PM_DataPoints_getDescriptorStartingRow(swigCPtr, name);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns nothing, so its outcome reaches managed code only through the pending-exception
    /// check that follows.
    /// </summary>
    public void assertDescriptorConsistency() {
      libpmPINVOKE.PM_DataPoints_assertDescriptorConsistency(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The setter sends the given matrix's handle. The getter wraps the native result with
    /// ownership true and builds a new wrapper on every read.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t features {
      set {
        libpmPINVOKE.PM_DataPoints_features_set(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_DataPoints_features_get(swigCPtr), true);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getter returns a non-owning Labels, or null for a zero pointer, so disposing the result
    /// never calls delete_PM_DataPoints_Labels. The setter sends the given list's handle.
    /// </summary>
    public PM.DataPoints.Labels featureLabels {
      set {
        libpmPINVOKE.PM_DataPoints_featureLabels_set(swigCPtr, PM.DataPoints.Labels.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.PM_DataPoints_featureLabels_get(swigCPtr);
        PM.DataPoints.Labels ret = (cPtr == IntPtr.Zero) ? null : new PM.DataPoints.Labels(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses the same ownership scheme as features: the setter passes a handle, and the getter
    /// returns a fresh owning wrapper.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t descriptors {
      set {
        libpmPINVOKE.PM_DataPoints_descriptors_set(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_DataPoints_descriptors_get(swigCPtr), true);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses the same scheme as featureLabels: the getter result is non-owning and may be null.
    /// </summary>
    public PM.DataPoints.Labels descriptorLabels {
      set {
        libpmPINVOKE.PM_DataPoints_descriptorLabels_set(swigCPtr, PM.DataPoints.Labels.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.PM_DataPoints_descriptorLabels_get(swigCPtr);
        PM.DataPoints.Labels ret = (cPtr == IntPtr.Zero) ? null : new PM.DataPoints.Labels(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }



    /// <summary>
    /// Wraps one native label holding a text and a span. Both are read and written through native
    /// accessors on every access, so nothing is cached on the managed side.
    /// </summary>
    public class Label : IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;

      internal Label(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      internal static HandleRef getCPtr(Label obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~Label() {
        Dispose();
      }

      public virtual void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              libpmPINVOKE.delete_PM_DataPoints_Label(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
        }
      }

      /// <summary>
      /// The string is marshalled to or from native code on each get and set, so each read returns
      /// a new managed string.
      /// </summary>
      public string text {
        set {
          libpmPINVOKE.PM_DataPoints_Label_text_set(swigCPtr, value);
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          string ret = libpmPINVOKE.PM_DataPoints_Label_text_get(swigCPtr);
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Typed as uint, so negative values cannot be passed from managed code.
      /// </summary>
      public uint span {
        set {
          libpmPINVOKE.PM_DataPoints_Label_span_set(swigCPtr, value);
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          uint ret = libpmPINVOKE.PM_DataPoints_Label_span_get(swigCPtr);
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The three constructors send both values, the text only, or nothing. Each one owns the
      /// native label it creates.
      /// </summary>
      public Label(string text, uint span) : this(libpmPINVOKE.new_Label__SWIG_0(text, span), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      public Label(string text) : this(libpmPINVOKE.new_Label__SWIG_1(text), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      public Label() : this(libpmPINVOKE.new_Label__SWIG_2(), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Compares natively. A null argument is sent as a zero pointer.
      /// </summary>
      public bool isEqual(DataPoints.Label that) {
        bool ret = libpmPINVOKE.PM_DataPoints_Label_isEqual(swigCPtr, DataPoints.Label.getCPtr(that));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Wraps a native list of Label entries. Its constructors take ownership, but instances
    /// returned by DataPoints.featureLabels and DataPoints.descriptorLabels do not.
    /// </summary>
    public class Labels : IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;

      internal Labels(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      internal static HandleRef getCPtr(Labels obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~Labels() {
        Dispose();
      }

      public virtual void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              libpmPINVOKE.delete_PM_DataPoints_Labels(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
        }
      }

      public Labels() : this(libpmPINVOKE.new_Labels__SWIG_0(), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Starts the list from one Label passed by handle. The Label wrapper keeps its own
      /// ownership.
      /// </summary>
      public Labels(DataPoints.Label label) : this(libpmPINVOKE.new_Labels__SWIG_1(DataPoints.Label.getCPtr(label)), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Looks up by text natively and returns the native answer as bool.
      /// </summary>
      public bool contains(string text) {
        bool ret = libpmPINVOKE.PM_DataPoints_Labels_contains(swigCPtr, text);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns the native total dimension of the list as uint.
      /// </summary>
      public uint totalDim() {
        uint ret = libpmPINVOKE.PM_DataPoints_Labels_totalDim(swigCPtr);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

    /// <summary>
    /// Disposable wrapper for a native object built from a reason string. Like ConvergenceError, it
    /// is not a managed Exception.
    /// </summary>
    public class InvalidField : IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;

      internal InvalidField(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      internal static HandleRef getCPtr(InvalidField obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~InvalidField() {
        Dispose();
      }

      public virtual void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              libpmPINVOKE.delete_PM_DataPoints_InvalidField(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
        }
      }

      public InvalidField(string reason) : this(libpmPINVOKE.new_InvalidField(reason), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }
    }

  }

  /// <summary>
  /// Wraps a native Matches object exposing a float matrix, dists, and an int matrix, ids.
  /// </summary>
  public class Matches : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Matches(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Matches obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Matches() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_Matches(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Each public constructor takes ownership of the native object it creates.
    /// </summary>
    public Matches() : this(libpmPINVOKE.new_Matches__SWIG_0(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends the float distance matrix and the int id matrix by handle; null wrappers become zero
    /// pointers.
    /// </summary>
    public Matches(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t dists, SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t ids) : this(libpmPINVOKE.new_Matches__SWIG_1(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(dists), SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(ids)), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes knn and pointsCount unchanged. Negative values are not rejected on the managed side.
    /// </summary>
    public Matches(int knn, int pointsCount) : this(libpmPINVOKE.new_Matches__SWIG_2(knn, pointsCount), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The getter builds a fresh owning wrapper on every read. The setter sends the given matrix's
    /// handle.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t dists {
      set {
        libpmPINVOKE.PM_Matches_dists_set(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_Matches_dists_get(swigCPtr), true);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses the same scheme as dists, but with the int matrix type.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t ids {
      set {
        libpmPINVOKE.PM_Matches_ids_set(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_Matches_ids_get(swigCPtr), true);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Passes quantile unchanged, with no range check here, and returns the native float.
    /// </summary>
    public float getDistsQuantile(float quantile) {
      float ret = libpmPINVOKE.PM_Matches_getDistsQuantile(swigCPtr, quantile);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

  /// <summary>
  /// Wraps a native Transformation through two handles. The base Parametrizable stores the upcast
  /// pointer, and this class keeps the derived pointer in its own swigCPtr. No finalizer is
  /// declared in this class.
  /// </summary>
  public class Transformation : Parametrizable {
    private HandleRef swigCPtr;

    /// <summary>
    /// PM_Transformation_SWIGUpcast converts the pointer before the base constructor stores it, so
    /// base and derived members each call native code with a pointer of their own type.
    /// </summary>
    internal Transformation(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_Transformation_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Transformation obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// When the inherited swigCMemOwn is set, the flag is cleared and MethodAccessException is
    /// thrown before the handle is zeroed, so GC.SuppressFinalize and base.Dispose are skipped on
    /// that call. A second call sees the cleared flag, zeroes the handle and chains to
    /// base.Dispose. A non-owning wrapper takes the second path directly.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        // Runs inside the lock after this class has released its own handle, so the upcast handle
        // held by the base is released last.
        base.Dispose();
      }
    }

    /// <summary>
    /// virtual, so a managed subclass can override it. The base version returns a DataPoints that
    /// owns the native result.
    /// </summary>
    public virtual PM.DataPoints compute(PM.DataPoints input, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters) {
      PM.DataPoints ret = new PM.DataPoints(libpmPINVOKE.PM_Transformation_compute(swigCPtr, PM.DataPoints.getCPtr(input), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native bool for the given parameters matrix; a null matrix is sent as a zero
    /// pointer.
    /// </summary>
    public virtual bool checkParameters(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters) {
      bool ret = libpmPINVOKE.PM_Transformation_checkParameters(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a new owning wrapper around the native result matrix.
    /// </summary>
    public virtual SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t correctParameters(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_Transformation_correctParameters(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Owning wrapper for a native Transformations object, with a finalizer, in contrast to the
  /// single Transformation wrapper, which has none.
  /// </summary>
  public class Transformations : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal Transformations(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Transformations obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Transformations() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_Transformations(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Passes the cloud and the parameters by handle and returns nothing. Any effect is visible
    /// only through the cloud's native state.
    /// </summary>
    public void apply(PM.DataPoints cloud, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters) {
      libpmPINVOKE.PM_Transformations_apply(swigCPtr, PM.DataPoints.getCPtr(cloud), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates and owns a new native Transformations object.
    /// </summary>
    public Transformations() : this(libpmPINVOKE.new_PM_Transformations(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Uses the same two-handle construction and the same Dispose behaviour as Transformation,
  /// including the throw when the wrapper owns its native object.
  /// </summary>
  public class DataPointsFilter : Parametrizable {
    private HandleRef swigCPtr;

    internal DataPointsFilter(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_DataPointsFilter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(DataPointsFilter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// virtual. Forwards with only this wrapper's handle.
    /// </summary>
    public virtual void init() {
      libpmPINVOKE.PM_DataPointsFilter_init(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a DataPoints that owns the native result; inPlaceFilter below instead passes the
    /// cloud's handle and returns nothing.
    /// </summary>
    public virtual PM.DataPoints filter(PM.DataPoints input) {
      PM.DataPoints ret = new PM.DataPoints(libpmPINVOKE.PM_DataPointsFilter_filter(swigCPtr, PM.DataPoints.getCPtr(input)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void inPlaceFilter(PM.DataPoints cloud) {
      libpmPINVOKE.PM_DataPointsFilter_inPlaceFilter(swigCPtr, PM.DataPoints.getCPtr(cloud));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Owning wrapper, with a finalizer, for a native DataPointsFilters object. ICPChainBase hands
  /// out non-owning instances of it through its filter properties.
  /// </summary>
  public class DataPointsFilters : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal DataPointsFilters(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(DataPointsFilters obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~DataPointsFilters() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_DataPointsFilters(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public DataPointsFilters() : this(libpmPINVOKE.new_DataPointsFilters__SWIG_0(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The stream is passed as a wrapped native istream pointer; a null wrapper becomes a zero
    /// pointer.
    /// </summary>
    public DataPointsFilters(SWIGTYPE_p_std__istream arg0) : this(libpmPINVOKE.new_DataPointsFilters__SWIG_1(SWIGTYPE_p_std__istream.getCPtr(arg0)), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Forwards with only this wrapper's handle and returns nothing.
    /// </summary>
    public void init() {
      libpmPINVOKE.PM_DataPointsFilters_init(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes the cloud by handle and returns nothing.
    /// </summary>
    public void apply(PM.DataPoints cloud) {
      libpmPINVOKE.PM_DataPointsFilters_apply(swigCPtr, PM.DataPoints.getCPtr(cloud));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Uses the same two-handle construction and the same Dispose behaviour as Transformation.
  /// </summary>
  public class Matcher : Parametrizable {
    private HandleRef swigCPtr;

    internal Matcher(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_Matcher_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Matcher obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Reads and writes the native visitCounter field directly. resetVisitCount and getVisitCount
    /// below go through separate native methods.
    /// </summary>
    public uint visitCounter {
      set {
        libpmPINVOKE.PM_Matcher_visitCounter_set(swigCPtr, value);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = libpmPINVOKE.PM_Matcher_visitCounter_get(swigCPtr);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Native method call with no arguments besides this wrapper's handle.
    /// </summary>
    public void resetVisitCount() {
      libpmPINVOKE.PM_Matcher_resetVisitCount(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the native visit count as uint.
    /// </summary>
    public uint getVisitCount() {
      uint ret = libpmPINVOKE.PM_Matcher_getVisitCount(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the reference cloud by handle; a null becomes a zero pointer.
    /// </summary>
    public virtual void init(PM.DataPoints filteredReference) {
      libpmPINVOKE.PM_Matcher_init(swigCPtr, PM.DataPoints.getCPtr(filteredReference));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a Matches wrapper that owns the native result, so disposing it calls
    /// delete_PM_Matches.
    /// </summary>
    public virtual PM.Matches findClosests(PM.DataPoints filteredReading) {
      PM.Matches ret = new PM.Matches(libpmPINVOKE.PM_Matcher_findClosests(swigCPtr, PM.DataPoints.getCPtr(filteredReading)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Uses the same two-handle construction and the same Dispose behaviour as Transformation.
  /// </summary>
  public class OutlierFilter : Parametrizable {
    private HandleRef swigCPtr;

    internal OutlierFilter(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_OutlierFilter_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(OutlierFilter obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// The three inputs are passed by handle in the order reading, reference, matches. The result
    /// matrix wrapper is owning.
    /// </summary>
    public virtual SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t compute(PM.DataPoints filteredReading, PM.DataPoints filteredReference, PM.Matches input) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_OutlierFilter_compute(swigCPtr, PM.DataPoints.getCPtr(filteredReading), PM.DataPoints.getCPtr(filteredReference), PM.Matches.getCPtr(input)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Owning wrapper, with a finalizer, for a native OutlierFilters object.
  /// </summary>
  public class OutlierFilters : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal OutlierFilters(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(OutlierFilters obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~OutlierFilters() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_OutlierFilters(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Takes the same argument order as OutlierFilter.compute and also returns an owning matrix
    /// wrapper.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t compute(PM.DataPoints filteredReading, PM.DataPoints filteredReference, PM.Matches input) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_OutlierFilters_compute(swigCPtr, PM.DataPoints.getCPtr(filteredReading), PM.DataPoints.getCPtr(filteredReference), PM.Matches.getCPtr(input)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates and owns a new native OutlierFilters object.
    /// </summary>
    public OutlierFilters() : this(libpmPINVOKE.new_PM_OutlierFilters(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Uses the same two-handle construction and the same Dispose behaviour as Transformation. It
  /// also declares the nested ErrorElements wrapper.
  /// </summary>
  public class ErrorMinimizer : Parametrizable {
    private HandleRef swigCPtr;

    internal ErrorMinimizer(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_ErrorMinimizer_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ErrorMinimizer obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Returns the native float unchanged; the managed side does no range check.
    /// </summary>
    public float getPointUsedRatio() {
      float ret = libpmPINVOKE.PM_ErrorMinimizer_getPointUsedRatio(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the weighted counterpart of getPointUsedRatio, again directly from native code.
    /// </summary>
    public float getWeightedPointUsedRatio() {
      float ret = libpmPINVOKE.PM_ErrorMinimizer_getWeightedPointUsedRatio(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates the result with ownership true, so disposing it calls
    /// delete_PM_ErrorMinimizer_ErrorElements. getMatchedPoints below creates its result with
    /// ownership false.
    /// </summary>
    public PM.ErrorMinimizer.ErrorElements getErrorElements() {
      PM.ErrorMinimizer.ErrorElements ret = new PM.ErrorMinimizer.ErrorElements(libpmPINVOKE.PM_ErrorMinimizer_getErrorElements(swigCPtr), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// virtual. Returns the native float.
    /// </summary>
    public virtual float getOverlap() {
      float ret = libpmPINVOKE.PM_ErrorMinimizer_getOverlap(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// virtual. Wraps the returned native matrix as owning.
    /// </summary>
    public virtual SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t getCovariance() {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ErrorMinimizer_getCovariance(swigCPtr), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Argument order is reading, reference, outlierWeights, matches, unlike OutlierFilter.compute,
    /// where matches comes third. The result matrix is owning.
    /// </summary>
    public virtual SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t compute(PM.DataPoints filteredReading, PM.DataPoints filteredReference, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t outlierWeights, PM.Matches matches) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ErrorMinimizer_compute(swigCPtr, PM.DataPoints.getCPtr(filteredReading), PM.DataPoints.getCPtr(filteredReference), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(outlierWeights), PM.Matches.getCPtr(matches)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Static. Sends both matrices by handle and wraps the native result as owning.
    /// </summary>
    public static SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t crossProduct(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t A, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t B) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ErrorMinimizer_crossProduct(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(A), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(B)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wraps its result with ownership false, so disposing the returned ErrorElements never deletes
    /// the native object. Argument order is reading, reference, matches, outlierWeights.
    /// </summary>
    public PM.ErrorMinimizer.ErrorElements getMatchedPoints(PM.DataPoints reading, PM.DataPoints reference, PM.Matches matches, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t outlierWeights) {
      PM.ErrorMinimizer.ErrorElements ret = new PM.ErrorMinimizer.ErrorElements(libpmPINVOKE.PM_ErrorMinimizer_getMatchedPoints(swigCPtr, PM.DataPoints.getCPtr(reading), PM.DataPoints.getCPtr(reference), PM.Matches.getCPtr(matches), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(outlierWeights)), false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wraps a native ErrorElements holding reading, reference, weights and matches. Its public
    /// constructors own the native object; getMatchedPoints hands out a non-owning instance.
    /// </summary>
    public class ErrorElements : IDisposable {
      private HandleRef swigCPtr;
      protected bool swigCMemOwn;

      internal ErrorElements(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new HandleRef(this, cPtr);
      }

      internal static HandleRef getCPtr(ErrorElements obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      ~ErrorElements() {
        Dispose();
      }

      public virtual void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              libpmPINVOKE.delete_PM_ErrorMinimizer_ErrorElements(swigCPtr);
            }
            swigCPtr = new HandleRef(null, IntPtr.Zero);
          }
          GC.SuppressFinalize(this);
        }
      }

      /// <summary>
      /// The getter returns a non-owning DataPoints, or null for a zero pointer. The setter passes
      /// the given wrapper's handle.
      /// </summary>
      public PM.DataPoints reading {
        set {
          libpmPINVOKE.PM_ErrorMinimizer_ErrorElements_reading_set(swigCPtr, PM.DataPoints.getCPtr(value));
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = libpmPINVOKE.PM_ErrorMinimizer_ErrorElements_reading_get(swigCPtr);
          PM.DataPoints ret = (cPtr == IntPtr.Zero) ? null : new PM.DataPoints(cPtr, false);
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Uses the same scheme as reading: the getter result is non-owning and may be null.
      /// </summary>
      public PM.DataPoints reference {
        set {
          libpmPINVOKE.PM_ErrorMinimizer_ErrorElements_reference_set(swigCPtr, PM.DataPoints.getCPtr(value));
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = libpmPINVOKE.PM_ErrorMinimizer_ErrorElements_reference_get(swigCPtr);
          PM.DataPoints ret = (cPtr == IntPtr.Zero) ? null : new PM.DataPoints(cPtr, false);
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// Unlike the DataPoints and Matches members, the getter builds an owning matrix wrapper on
      /// each read.
      /// </summary>
      public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t weights {
        set {
          libpmPINVOKE.PM_ErrorMinimizer_ErrorElements_weights_set(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(value));
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ErrorMinimizer_ErrorElements_weights_get(swigCPtr), true);
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The getter returns a non-owning Matches, or null for a zero pointer.
      /// </summary>
      public PM.Matches matches {
        set {
          libpmPINVOKE.PM_ErrorMinimizer_ErrorElements_matches_set(swigCPtr, PM.Matches.getCPtr(value));
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = libpmPINVOKE.PM_ErrorMinimizer_ErrorElements_matches_get(swigCPtr);
          PM.Matches ret = (cPtr == IntPtr.Zero) ? null : new PM.Matches(cPtr, false);
          if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
          return ret;
        } 
      }

      /// <summary>
      /// The five constructors send successively fewer trailing arguments: all four, then without
      /// matches, then without weights, then reading only, then nothing. Each one owns the native
      /// object it creates.
      /// </summary>
      public ErrorElements(PM.DataPoints reading, PM.DataPoints reference, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t weights, PM.Matches matches) : this(libpmPINVOKE.new_ErrorElements__SWIG_0(PM.DataPoints.getCPtr(reading), PM.DataPoints.getCPtr(reference), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(weights), PM.Matches.getCPtr(matches)), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      public ErrorElements(PM.DataPoints reading, PM.DataPoints reference, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t weights) : this(libpmPINVOKE.new_ErrorElements__SWIG_1(PM.DataPoints.getCPtr(reading), PM.DataPoints.getCPtr(reference), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(weights)), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      public ErrorElements(PM.DataPoints reading, PM.DataPoints reference) : this(libpmPINVOKE.new_ErrorElements__SWIG_2(PM.DataPoints.getCPtr(reading), PM.DataPoints.getCPtr(reference)), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      public ErrorElements(PM.DataPoints reading) : this(libpmPINVOKE.new_ErrorElements__SWIG_3(PM.DataPoints.getCPtr(reading)), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

      public ErrorElements() : this(libpmPINVOKE.new_ErrorElements__SWIG_4(), true) {
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      }

    }
  }

  /// <summary>
  /// Uses the same two-handle construction and the same Dispose behaviour as Transformation.
  /// </summary>
  public class TransformationChecker : Parametrizable {
    private HandleRef swigCPtr;

    internal TransformationChecker(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_TransformationChecker_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(TransformationChecker obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// iterate arrives as a wrapped native bool pointer rather than a managed ref bool, so no value
    /// is copied back into a managed variable by this call.
    /// </summary>
    public virtual void init(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters, SWIGTYPE_p_bool iterate) {
      libpmPINVOKE.PM_TransformationChecker_init(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters), SWIGTYPE_p_bool.getCPtr(iterate));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes the same argument kinds as init: a parameters matrix handle and a wrapped native bool
    /// pointer.
    /// </summary>
    public virtual void check(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters, SWIGTYPE_p_bool iterate) {
      libpmPINVOKE.PM_TransformationChecker_check(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters), SWIGTYPE_p_bool.getCPtr(iterate));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
    /// <summary>
    /// Wraps the returned vector pointer with ownership false, so the caller's wrapper does not
    /// free it.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t getLimits() {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t(libpmPINVOKE.PM_TransformationChecker_getLimits(swigCPtr), false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Like getLimits, returns a non-owning wrapper.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t getConditionVariables() {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t(libpmPINVOKE.PM_TransformationChecker_getConditionVariables(swigCPtr), false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Owning wrapper, with a finalizer, for a native TransformationCheckers object. ICPChainBase and
  /// Inspector.dumpIteration also take it by handle.
  /// </summary>
  public class TransformationCheckers : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal TransformationCheckers(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(TransformationCheckers obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~TransformationCheckers() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_TransformationCheckers(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Mirrors TransformationChecker.init for the whole collection, with the same wrapped bool
    /// pointer.
    /// </summary>
    public void init(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters, SWIGTYPE_p_bool iterate) {
      libpmPINVOKE.PM_TransformationCheckers_init(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters), SWIGTYPE_p_bool.getCPtr(iterate));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Mirrors TransformationChecker.check for the whole collection.
    /// </summary>
    public void check(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters, SWIGTYPE_p_bool iterate) {
      libpmPINVOKE.PM_TransformationCheckers_check(swigCPtr, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters), SWIGTYPE_p_bool.getCPtr(iterate));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Creates and owns a new native TransformationCheckers object.
    /// </summary>
    public TransformationCheckers() : this(libpmPINVOKE.new_PM_TransformationCheckers(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Uses the same two-handle construction and the same Dispose behaviour as Transformation. Unlike
  /// the other Parametrizable wrappers shown, it also has public constructors.
  /// </summary>
  public class Inspector : Parametrizable {
    private HandleRef swigCPtr;

    internal Inspector(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_Inspector_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(Inspector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Passes true, so the first Dispose on an instance built here takes the branch that clears
    /// ownership and throws MethodAccessException. A second Dispose then zeroes the handle and
    /// chains to the base.
    /// </summary>
    public Inspector() : this(libpmPINVOKE.new_Inspector__SWIG_0(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// paramsDoc and arg2 are wrapped native container pointers passed by handle; nulls become zero
    /// pointers.
    /// </summary>
    public Inspector(string className, SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t paramsDoc, SWIGTYPE_p_std__mapT_std__string_std__string_t arg2) : this(libpmPINVOKE.new_Inspector__SWIG_1(className, SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t.getCPtr(paramsDoc), SWIGTYPE_p_std__mapT_std__string_std__string_t.getCPtr(arg2)), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void init() {
      libpmPINVOKE.PM_Inspector_init(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends the name and a double value and returns nothing.
    /// </summary>
    public virtual void addStat(string name, double data) {
      libpmPINVOKE.PM_Inspector_addStat(swigCPtr, name, data);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The stream is a wrapped native ostream pointer; dumpStatsHeader below marshals the same way.
    /// </summary>
    public virtual void dumpStats(SWIGTYPE_p_std__ostream stream) {
      libpmPINVOKE.PM_Inspector_dumpStats(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(stream));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void dumpStatsHeader(SWIGTYPE_p_std__ostream stream) {
      libpmPINVOKE.PM_Inspector_dumpStatsHeader(swigCPtr, SWIGTYPE_p_std__ostream.getCPtr(stream));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes the iteration number and six handles in declared order. Any of the wrapped arguments
    /// may be null, which is sent as a zero pointer.
    /// </summary>
    public virtual void dumpIteration(uint iterationNumber, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t parameters, PM.DataPoints filteredReference, PM.DataPoints reading, PM.Matches matches, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t outlierWeights, PM.TransformationCheckers transformationCheckers) {
      libpmPINVOKE.PM_Inspector_dumpIteration(swigCPtr, iterationNumber, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(parameters), PM.DataPoints.getCPtr(filteredReference), PM.DataPoints.getCPtr(reading), PM.Matches.getCPtr(matches), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(outlierWeights), PM.TransformationCheckers.getCPtr(transformationCheckers));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sends the iteration count as uint and returns nothing.
    /// </summary>
    public virtual void finish(uint iterationCount) {
      libpmPINVOKE.PM_Inspector_finish(swigCPtr, iterationCount);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Holds the pipeline components of a native chain as properties. It declares no finalizer, and
  /// its Dispose throws when it owns its pointer directly, but the ICP and ICPSequence wrappers
  /// clear the shared ownership flag before chaining here.
  /// </summary>
  public class ICPChainBase : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ICPChainBase(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ICPChainBase obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// When swigCMemOwn is still set, the flag is cleared and MethodAccessException is thrown with
    /// the handle left nonzero. When a derived Dispose has already cleared the flag, this only
    /// zeroes the handle and suppresses finalization.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            throw new MethodAccessException("C++ destructor does not have public access");
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// The getter returns a non-owning DataPointsFilters, or null for a zero pointer. The setter
    /// passes the given wrapper's handle, or a zero pointer for null.
    /// </summary>
    public PM.DataPointsFilters readingDataPointsFilters {
      set {
        libpmPINVOKE.PM_ICPChainBase_readingDataPointsFilters_set(swigCPtr, PM.DataPointsFilters.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.PM_ICPChainBase_readingDataPointsFilters_get(swigCPtr);
        PM.DataPointsFilters ret = (cPtr == IntPtr.Zero) ? null : new PM.DataPointsFilters(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses the same non-owning get and handle-passing set as readingDataPointsFilters.
    /// </summary>
    public PM.DataPointsFilters readingStepDataPointsFilters {
      set {
        libpmPINVOKE.PM_ICPChainBase_readingStepDataPointsFilters_set(swigCPtr, PM.DataPointsFilters.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.PM_ICPChainBase_readingStepDataPointsFilters_get(swigCPtr);
        PM.DataPointsFilters ret = (cPtr == IntPtr.Zero) ? null : new PM.DataPointsFilters(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses the same scheme as the reading filter properties, for the reference side.
    /// </summary>
    public PM.DataPointsFilters referenceDataPointsFilters {
      set {
        libpmPINVOKE.PM_ICPChainBase_referenceDataPointsFilters_set(swigCPtr, PM.DataPointsFilters.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.PM_ICPChainBase_referenceDataPointsFilters_get(swigCPtr);
        PM.DataPointsFilters ret = (cPtr == IntPtr.Zero) ? null : new PM.DataPointsFilters(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getter returns a non-owning Transformations wrapper, so disposing it leaves the chain's
    /// native object alone.
    /// </summary>
    public PM.Transformations transformations {
      set {
        libpmPINVOKE.PM_ICPChainBase_transformations_set(swigCPtr, PM.Transformations.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.PM_ICPChainBase_transformations_get(swigCPtr);
        PM.Transformations ret = (cPtr == IntPtr.Zero) ? null : new PM.Transformations(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getter creates an owning wrapper on every read, unlike the non-owning getters of the
    /// container properties around it.
    /// </summary>
    public SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Matcher_t matcher {
      set {
        libpmPINVOKE.PM_ICPChainBase_matcher_set(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Matcher_t.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Matcher_t ret = new SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Matcher_t(libpmPINVOKE.PM_ICPChainBase_matcher_get(swigCPtr), true);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getter returns a non-owning OutlierFilters, or null for a zero pointer.
    /// </summary>
    public PM.OutlierFilters outlierFilters {
      set {
        libpmPINVOKE.PM_ICPChainBase_outlierFilters_set(swigCPtr, PM.OutlierFilters.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.PM_ICPChainBase_outlierFilters_get(swigCPtr);
        PM.OutlierFilters ret = (cPtr == IntPtr.Zero) ? null : new PM.OutlierFilters(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses the same owning-getter scheme as matcher.
    /// </summary>
    public SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__ErrorMinimizer_t errorMinimizer {
      set {
        libpmPINVOKE.PM_ICPChainBase_errorMinimizer_set(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__ErrorMinimizer_t.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__ErrorMinimizer_t ret = new SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__ErrorMinimizer_t(libpmPINVOKE.PM_ICPChainBase_errorMinimizer_get(swigCPtr), true);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// The getter returns a non-owning TransformationCheckers, or null for a zero pointer.
    /// </summary>
    public PM.TransformationCheckers transformationCheckers {
      set {
        libpmPINVOKE.PM_ICPChainBase_transformationCheckers_set(swigCPtr, PM.TransformationCheckers.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr cPtr = libpmPINVOKE.PM_ICPChainBase_transformationCheckers_get(swigCPtr);
        PM.TransformationCheckers ret = (cPtr == IntPtr.Zero) ? null : new PM.TransformationCheckers(cPtr, false);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Uses the same owning-getter scheme as matcher and errorMinimizer.
    /// </summary>
    public SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Inspector_t inspector {
      set {
        libpmPINVOKE.PM_ICPChainBase_inspector_set(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Inspector_t.getCPtr(value));
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Inspector_t ret = new SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Inspector_t(libpmPINVOKE.PM_ICPChainBase_inspector_get(swigCPtr), true);
        if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// virtual. Forwards with only this wrapper's handle.
    /// </summary>
    public virtual void setDefault() {
      libpmPINVOKE.PM_ICPChainBase_setDefault(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The two loadFromYaml overloads go to separate native entry points: this one takes a wrapped
    /// istream pointer, the next one a file name string.
    /// </summary>
    public void loadFromYaml(SWIGTYPE_p_std__istream arg0) {
      libpmPINVOKE.PM_ICPChainBase_loadFromYaml__SWIG_0(swigCPtr, SWIGTYPE_p_std__istream.getCPtr(arg0));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    public void loadFromYaml(string fileName) {
      libpmPINVOKE.PM_ICPChainBase_loadFromYaml__SWIG_1(swigCPtr, fileName);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the native count as uint; getPrefilteredReferencePtsCount below does the same for
    /// the reference side.
    /// </summary>
    public uint getPrefilteredReadingPtsCount() {
      uint ret = libpmPINVOKE.PM_ICPChainBase_getPrefilteredReadingPtsCount(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public uint getPrefilteredReferencePtsCount() {
      uint ret = libpmPINVOKE.PM_ICPChainBase_getPrefilteredReferencePtsCount(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native float unchanged.
    /// </summary>
    public float getFinalSquaredDistance() {
      float ret = libpmPINVOKE.PM_ICPChainBase_getFinalSquaredDistance(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  /// <summary>
  /// Wraps a native ICP through two handles: ICPChainBase stores the upcast pointer and this class
  /// keeps the derived one. Unlike ICPChainBase, it declares a finalizer.
  /// </summary>
  public class ICP : ICPChainBase {
    private HandleRef swigCPtr;

    /// <summary>
    /// PM_ICP_SWIGUpcast converts the pointer before ICPChainBase stores it. When called from
    /// ICPSequence, the pointer received here has already been upcast once.
    /// </summary>
    internal ICP(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_ICP_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ICP obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was never called, and reaches ICPChainBase.Dispose through the chain
    /// below.
    /// </summary>
    ~ICP() {
      Dispose();
    }

    /// <summary>
    /// For an owning wrapper, the inherited flag is cleared and delete_PM_ICP is called first, so
    /// the base Dispose that follows finds the flag false and only zeroes its handle. For example,
    /// new ICP() then Dispose() deletes once and does not throw.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_ICP(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Sends reading and reference by handle and wraps the native result matrix as owning. The
    /// overload below also sends initial parameters.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t process(PM.DataPoints readingIn, PM.DataPoints referenceIn) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ICP_process__SWIG_0(swigCPtr, PM.DataPoints.getCPtr(readingIn), PM.DataPoints.getCPtr(referenceIn)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t process(PM.DataPoints readingIn, PM.DataPoints referenceIn, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t initialTransformationParameters) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ICP_process__SWIG_1(swigCPtr, PM.DataPoints.getCPtr(readingIn), PM.DataPoints.getCPtr(referenceIn), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(initialTransformationParameters)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes the same arguments as the three-argument process and forwards them to a separate
    /// native entry point.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t compute(PM.DataPoints readingIn, PM.DataPoints referenceIn, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t initialTransformationParameters) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ICP_compute(swigCPtr, PM.DataPoints.getCPtr(readingIn), PM.DataPoints.getCPtr(referenceIn), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(initialTransformationParameters)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns a non-owning DataPoints, so disposing it never calls delete_PM_DataPoints.
    /// </summary>
    public PM.DataPoints getReadingFiltered() {
      PM.DataPoints ret = new PM.DataPoints(libpmPINVOKE.PM_ICP_getReadingFiltered(swigCPtr), false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates and owns a new native ICP; the owning flag reaches ICPChainBase through the internal
    /// constructor.
    /// </summary>
    public ICP() : this(libpmPINVOKE.new_PM_ICP(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Adds a third handle level. The pointer is upcast here for ICP, and ICP's constructor upcasts
  /// it again for ICPChainBase, so each class stores a pointer of its own type.
  /// </summary>
  public class ICPSequence : ICP {
    private HandleRef swigCPtr;

    /// <summary>
    /// PM_ICPSequence_SWIGUpcast runs before ICP's constructor applies PM_ICP_SWIGUpcast to its
    /// result.
    /// </summary>
    internal ICPSequence(IntPtr cPtr, bool cMemoryOwn) : base(libpmPINVOKE.PM_ICPSequence_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ICPSequence obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ICPSequence() {
      Dispose();
    }

    /// <summary>
    /// For an owning wrapper, clears the shared flag and calls delete_PM_ICPSequence. ICP.Dispose
    /// then sees the flag false, skips delete_PM_ICP and zeroes its handle, and
    /// ICPChainBase.Dispose does the same, so exactly one native delete happens.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libpmPINVOKE.delete_PM_ICPSequence(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// Takes a single cloud, unlike ICP.process, and wraps the native result matrix as owning. The
    /// overload below adds initial parameters.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t process(PM.DataPoints cloudIn) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ICPSequence_process__SWIG_0(swigCPtr, PM.DataPoints.getCPtr(cloudIn)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t process(PM.DataPoints cloudIn, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t initialTransformationParameters) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ICPSequence_process__SWIG_1(swigCPtr, PM.DataPoints.getCPtr(cloudIn), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(initialTransformationParameters)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes the same arguments as the two-argument process and forwards them to a separate native
    /// entry point.
    /// </summary>
    public SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t compute(PM.DataPoints cloudIn, SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t initialTransformationParameters) {
      SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t ret = new SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(libpmPINVOKE.PM_ICPSequence_compute(swigCPtr, PM.DataPoints.getCPtr(cloudIn), SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t.getCPtr(initialTransformationParameters)), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the native bool with no managed-side state involved.
    /// </summary>
    public bool hasMap() {
      bool ret = libpmPINVOKE.PM_ICPSequence_hasMap(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passes map by handle and returns the native bool. The ownership of the map wrapper is
    /// unchanged.
    /// </summary>
    public bool setMap(PM.DataPoints map) {
      bool ret = libpmPINVOKE.PM_ICPSequence_setMap(swigCPtr, PM.DataPoints.getCPtr(map));
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards with only this wrapper's handle and returns nothing.
    /// </summary>
    public void clearMap() {
      libpmPINVOKE.PM_ICPSequence_clearMap(swigCPtr);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Non-owning: disposing the result leaves the native map alone. getMap below instead returns
    /// an owning wrapper, which deletes its native object on Dispose.
    /// </summary>
    public PM.DataPoints getInternalMap() {
      PM.DataPoints ret = new PM.DataPoints(libpmPINVOKE.PM_ICPSequence_getInternalMap(swigCPtr), false);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public PM.DataPoints getMap() {
      PM.DataPoints ret = new PM.DataPoints(libpmPINVOKE.PM_ICPSequence_getMap(swigCPtr), true);
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates and owns a new native ICPSequence; the owning flag passes through ICP's internal
    /// constructor to ICPChainBase.
    /// </summary>
    public ICPSequence() : this(libpmPINVOKE.new_PM_ICPSequence(), true) {
      if (libpmPINVOKE.SWIGPendingException.Pending) throw libpmPINVOKE.SWIGPendingException.Retrieve();
    }
  }

}
