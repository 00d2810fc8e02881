/// <summary>
/// Wraps native pointers that have no managed class of their own, so managed code can carry them
/// between calls into the libpm library without reading or changing what they point to. Each class
/// holds one HandleRef built from a raw address. Only code in the same assembly can create one,
/// through the internal constructor. The static getCPtr hands the handle back whenever a
/// declaration in libpmPINVOKE needs a HandleRef argument. None of the classes has release logic:
/// they only carry the address.
/// </summary>
public class SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t {
  /// <summary>
  /// The HandleRef pairs the native address with this wrapper, so passing it to a P/Invoke call
  /// keeps the wrapper from being collected until the call returns. The field is set once in the
  /// constructor and never reassigned.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// Internal, so only code in this assembly can turn a raw address into a handle. The futureUse
  /// flag is ignored, and a zero address is stored as it is rather than rejected.
  /// </summary>
  internal SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets the P/Invoke layer take the address from a wrapper that may be null. A null wrapper
  /// becomes a HandleRef with no owner and IntPtr.Zero instead of a NullReferenceException.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_1_t obj) {
    // IntPtr.Zero reaches native code as a null pointer, and a HandleRef with a null wrapper has
    // nothing to keep alive.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Handle type for float matrices as used by the helper code. icp.process returns one, and the
/// results of DataPoints.getFeatureCopyByName are passed as one. RegConverter.MatrixToArray passes
/// it to PM.getMatrixRows, PM.getMatrixColumns and PM.mapMatrixToArray to copy its values into a
/// float[] of rows times columns; for a 4 x 4 transform that is 16 values.
/// </summary>
public class SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t {
  /// <summary>
  /// Private, so code outside the class reaches the address only through getCPtr, and only from
  /// within this assembly, since getCPtr is internal.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Two wrappers made from the same address are separate objects. Because no equality members are
/// defined, == compares the wrappers, not the addresses.
/// </summary>
public class SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Eigen__MatrixT_float_Eigen__Dynamic_Eigen__Dynamic_t__Index obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Holds int elements rather than float, but nothing in the class lets managed code read them.
/// </summary>
public class SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_Eigen__MatrixT_int_Eigen__Dynamic_Eigen__Dynamic_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// A public type with an internal constructor: other assemblies can declare variables of it but can
/// only get instances from code in this assembly.
/// </summary>
public class SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherSupport__Logger_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherSupport__Logger_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherSupport__Logger_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// A handle made from a zero address still records itself as the HandleRef's wrapper, while getCPtr
/// on null yields no wrapper. Both send a null pointer.
/// </summary>
public class SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__DataPointsFilter_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__DataPointsFilter_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__DataPointsFilter_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// getCPtr returns a copy of the stored HandleRef struct. Its properties are read-only, so the
/// address cannot be changed through that copy.
/// </summary>
public class SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__ErrorMinimizer_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__ErrorMinimizer_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__ErrorMinimizer_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// No ToString is defined, so printing a wrapper shows its type name, not the address it holds.
/// </summary>
public class SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Inspector_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Inspector_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Inspector_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Every constructor in this group accepts the futureUse flag, and none of them reads it.
/// </summary>
public class SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Matcher_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Matcher_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Matcher_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// getCPtr is static and typed to its own class, so passing a wrapper of another handle type to it
/// does not compile. This keeps handle kinds apart at the call site.
/// </summary>
public class SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__OutlierFilter_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__OutlierFilter_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__OutlierFilter_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Not sealed, but its only constructor is internal, so subclasses can exist only within this
/// assembly.
/// </summary>
public class SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__TransformationChecker_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__TransformationChecker_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__TransformationChecker_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// swigCPtr is set once by the constructor and no member assigns it again, so a wrapper always
/// refers to the address it was made with.
/// </summary>
public class SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Transformation_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Transformation_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_PointMatcherSupport__RegistrarT_PointMatcherT_float_t__Transformation_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Carries the address of a single bool; this class offers no way to read or write that bool.
/// </summary>
public class SWIGTYPE_p_bool {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_bool(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_bool obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Like the others, this class keeps no count of its own. Copying the wrapper reference shares one
/// address and one HandleRef between both copies.
/// </summary>
public class SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__ErrorMinimizer_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__ErrorMinimizer_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__ErrorMinimizer_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Inspector_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Inspector_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Inspector_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Matcher_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Matcher_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_PointMatcherT_float_t__Matcher_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Calls that take getCPtr's result need no GC.KeepAlive around them, because the HandleRef keeps
/// the wrapper reachable until the call returns.
/// </summary>
public class SWIGTYPE_p_f_std__string_std__string__bool {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_f_std__string_std__string__bool(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_f_std__string_std__string__bool obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// Holds the address of a single float. libpmPINVOKE moves whole float arrays as marshaled float[]
/// parameters instead.
/// </summary>
public class SWIGTYPE_p_float {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_float(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_float obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// The HandleRef keeps only the managed wrapper alive; it does not extend the lifetime of the
/// native object behind the address.
/// </summary>
public class SWIGTYPE_p_std__istream {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__istream(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__istream obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_std__mapT_std__string_std__string_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__mapT_std__string_std__string_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__mapT_std__string_std__string_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_std__ostream {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__ostream(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__ostream obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_std__setT_std__string_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__setT_std__string_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__setT_std__string_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

/// <summary>
/// The last handle type in the group, with the same three members as each of the others: the
/// private handle, the internal constructor and the static getCPtr.
/// </summary>
public class SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_std__vectorT_PointMatcherSupport__Parametrizable__ParameterDoc_t obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}
