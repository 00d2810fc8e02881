/// <summary>
/// Declares the entry points that managed code calls in the native libpm library, and registers the
/// callbacks that native code calls back into. Wrapper objects go in as HandleRef so they stay
/// alive for the call, and newly created native objects come back as a bare IntPtr that the caller
/// must wrap. Before the first call, static fields create the exception and string helpers, and
/// their static constructors hand their delegates to the library. A native error does not unwind
/// into managed code: the exception callback parks a managed exception in SWIGPendingException,
/// where it stays until some code calls Retrieve.
/// </summary>
class libpmPINVOKE {

  /// <summary>
  /// Turns native error reports into managed exceptions. Native code reports an error by calling
  /// one of the two delegates below with a message.
  /// </summary>
  protected class SWIGExceptionHelper {

    /// <summary>
    /// The delegate shape both callbacks share. The message arrives already marshaled from native
    /// text into a managed string.
    /// </summary>
    public delegate void ExceptionDelegate(string message);

    /// <summary>
    /// Kept in static fields so the delegates stay reachable while the type is loaded. Native code
    /// keeps only a function pointer made from each delegate, and that pointer would dangle if the
    /// garbage collector reclaimed the delegate.
    /// </summary>
    static ExceptionDelegate applicationDelegate = new ExceptionDelegate(SetPendingApplicationException);
    /// <summary>
    /// Declared second to match the parameter order of the registration entry point. Swapping the
    /// two would turn index errors into application errors and the reverse.
    /// </summary>
    static ExceptionDelegate indexOutOfRangeDelegate = new ExceptionDelegate(SetPendingIndexOutOfRangeException);

    /// <summary>
    /// Binds to the native registration routine. Each delegate is marshaled to a function pointer
    /// for the native side to store.
    /// </summary>
    [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="SWIGRegisterExceptionCallbacks_libpm")]
    public static extern void SWIGRegisterExceptionCallbacks_libpm(
                                ExceptionDelegate applicationDelegate,
                                ExceptionDelegate indexOutOfRangeDelegate);

    /// <summary>
    /// Retrieve runs first and clears this thread's pending exception, which then becomes the inner
    /// exception. Two errors raised in a row are therefore chained rather than tripping the
    /// missed-exception check in Set. Example: with an ApplicationException already pending and the
    /// count at 1, Retrieve takes it and drops the count to 0; Set then stores the new exception
    /// and raises the count back to 1.
    /// </summary>
    static void SetPendingApplicationException(string message) {
      SWIGPendingException.Set(new global::System.ApplicationException(message, SWIGPendingException.Retrieve()));
    }
    /// <summary>
    /// Same chaining as above, but the outer exception is an IndexOutOfRangeException, so a managed
    /// catch block can tell index errors from other native failures by type.
    /// </summary>
    static void SetPendingIndexOutOfRangeException(string message) {
      SWIGPendingException.Set(new global::System.IndexOutOfRangeException(message, SWIGPendingException.Retrieve()));
    }

    /// <summary>
    /// Runs once, the first time the type is used, so both callbacks are registered with the
    /// library before anything else in the class runs. Creating the instance held in
    /// swigExceptionHelper is what triggers it.
    /// </summary>
    static SWIGExceptionHelper() {
      SWIGRegisterExceptionCallbacks_libpm(
                                applicationDelegate,
                                indexOutOfRangeDelegate);
    }
  }

  /// <summary>
  /// Creating this instance forces the static constructor of SWIGExceptionHelper to run while
  /// libpmPINVOKE is being initialised, so the callbacks are in place before the first native call
  /// made through this class.
  /// </summary>
  protected static SWIGExceptionHelper swigExceptionHelper = new SWIGExceptionHelper();

  /// <summary>
  /// Holds at most one exception per thread that native code has reported and managed code has not
  /// yet taken.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// ThreadStatic gives each thread its own slot, so an error reported on one thread is never
    /// retrieved by another. The initialiser applies only on the thread that runs the static
    /// constructor, but other threads start with null anyway.
    /// </summary>
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    /// <summary>
    /// Counts pending exceptions across all threads, so Pending and Retrieve can skip the
    /// thread-local read when no thread has one. It changes only inside the lock.
    /// </summary>
    private static int numExceptionsPending = 0;
    /// <summary>
    /// Lock object for the counter. It is assigned in the static constructor, which runs before Set
    /// or Retrieve can lock on it.
    /// </summary>
    private static global::System.Object exceptionsLock = null;

    /// <summary>
    /// True only when the shared count is above zero and this thread's slot holds an exception. An
    /// exception pending on another thread alone gives false.
    /// </summary>
    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      } 
    }

    /// <summary>
    /// Stores e for this thread and raises the shared count. If this thread already holds an
    /// exception, that one was never retrieved, so Set throws instead of overwriting it. The thrown
    /// exception has e as its inner exception and the older one's text in its message, and the
    /// count stays unchanged.
    /// </summary>
    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      // The lock is needed because several threads may report errors at once, and ++ on a shared
      // int is not atomic.
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    /// <summary>
    /// Returns this thread's pending exception and clears the slot, or returns null when there is
    /// none. Calling it twice in a row yields the exception and then null.
    /// </summary>
    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      // The count is read without the lock as a quick check. When it is zero, no thread has
      // anything pending and the thread-local slot is not read.
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          // Decremented only when an exception was actually taken, so the count keeps matching the
          // number of filled slots across all threads.
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    /// <summary>
    /// Creates the lock object. A static constructor runs before any static member of the class is
    /// used, so lock never sees null here.
    /// </summary>
    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }


  /// <summary>
  /// Lets native code build managed strings by calling a delegate, registered once in the same way
  /// as the exception callbacks.
  /// </summary>
  protected class SWIGStringHelper {

    /// <summary>
    /// Takes a string and returns a string. The marshaller converts the native text to a managed
    /// string on the way in.
    /// </summary>
    public delegate string SWIGStringDelegate(string message);
    /// <summary>
    /// Static so the delegate outlives every native call that may use the function pointer made
    /// from it.
    /// </summary>
    static SWIGStringDelegate stringDelegate = new SWIGStringDelegate(CreateString);

    [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="SWIGRegisterStringCallback_libpm")]
    public static extern void SWIGRegisterStringCallback_libpm(SWIGStringDelegate stringDelegate);

    /// <summary>
    /// Returns its argument unchanged: the conversion to a managed string already happened when the
    /// argument was marshaled, so nothing is left to do.
    /// </summary>
    static string CreateString(string cString) {
      return cString;
    }

    /// <summary>
    /// Registers the callback the first time the type is used, which the swigStringHelper field
    /// triggers.
    /// </summary>
    static SWIGStringHelper() {
      SWIGRegisterStringCallback_libpm(stringDelegate);
    }
  }

  /// <summary>
  /// Like swigExceptionHelper, this instance exists only to run the helper's static constructor
  /// while libpmPINVOKE is being initialised.
  /// </summary>
  static protected SWIGStringHelper swigStringHelper = new SWIGStringHelper();


  /// <summary>
  /// An explicit static constructor, even an empty one, makes the runtime run the static field
  /// initialisers just before the class is first used rather than at a time of its choosing. Both
  /// helpers therefore register their callbacks before the first extern call goes through this
  /// class.
  /// </summary>
  static libpmPINVOKE() {
  }


  /// <summary>
  /// Each declaration below binds one static method to a named entry point in the native libpm
  /// library. This one converts a Logger pointer to its base-class pointer on the native side,
  /// because the base part of a C++ object may sit at a different address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_SWIGUpcast")]
  public static extern global::System.IntPtr Logger_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Frees the native Logger. The HandleRef keeps the wrapper alive during the call, but the
  /// address must not be used again afterwards.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_Logger")]
  public static extern void delete_Logger(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Parameterless constructor. The raw address it returns needs a wrapper before other entries can
  /// take it as a HandleRef.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Logger__SWIG_0")]
  public static extern global::System.IntPtr new_Logger__SWIG_0();

  /// <summary>
  /// The second constructor overload has its own entry point because each native overload is
  /// exported under a distinct suffixed name. It takes a string and two handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Logger__SWIG_1")]
  public static extern global::System.IntPtr new_Logger__SWIG_1(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// The info and warning channels each have four entries: a has-channel check, and begin, stream
  /// and finish calls for an entry.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_hasInfoChannel")]
  public static extern bool Logger_hasInfoChannel(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Begin and finish take the same string, uint and string arguments. The strings are marshaled by
  /// the default P/Invoke rules.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_beginInfoEntry")]
  public static extern void Logger_beginInfoEntry(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, string jarg4);

  /// <summary>
  /// Returns the info channel's stream as a bare address rather than a wrapper object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_infoStream")]
  public static extern global::System.IntPtr Logger_infoStream(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_finishInfoEntry")]
  public static extern void Logger_finishInfoEntry(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, string jarg4);

  /// <summary>
  /// The warning counterpart of the info entries, with the same argument shapes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_hasWarningChannel")]
  public static extern bool Logger_hasWarningChannel(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_beginWarningEntry")]
  public static extern void Logger_beginWarningEntry(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, string jarg4);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_warningStream")]
  public static extern global::System.IntPtr Logger_warningStream(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Logger_finishWarningEntry")]
  public static extern void Logger_finishWarningEntry(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3, string jarg4);

  /// <summary>
  /// Frees a native PM object. new_PM further down creates one.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM")]
  public static extern void delete_PM(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The float[] goes in as a pointer to its first element, with no length, so the two ints alone
  /// describe how much native code reads. RegRegistrar passes (1, count) for each coordinate row
  /// and (4, 4) for its start transform. Unity's Matrix4x4 indexer runs down columns, so in those
  /// 16 values indexes 12, 13 and 14 hold the translation.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_mapArrayToMatrix")]
  public static extern global::System.IntPtr PM_mapArrayToMatrix([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray)]float[] jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_cout_array")]
  public static extern void PM_cout_array(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// [In, Out] on the float[] lets native code fill the array. No length is passed, so the caller
  /// must size it first, as RegConverter.MatrixToArray does with rows times columns; a 1 x 500
  /// feature row needs a 500-element array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_mapMatrixToArray")]
  public static extern void PM_mapMatrixToArray(global::System.Runtime.InteropServices.HandleRef jarg1, [global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray)]float[] jarg2);

  /// <summary>
  /// This variant takes only the matrix and returns a raw address instead of filling a caller's
  /// array.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_mapMatrixToArrayReturn")]
  public static extern global::System.IntPtr PM_mapMatrixToArrayReturn(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The Test entries take no matrix: one returns an address, and the other two fill a caller's
  /// float[] in place.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_mapMatrixToArrayTestReturn")]
  public static extern global::System.IntPtr PM_mapMatrixToArrayTestReturn();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_mapMatrixToArrayTestPointer")]
  public static extern void PM_mapMatrixToArrayTestPointer([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray)]float[] jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_mapMatrixToArrayTestBasic")]
  public static extern void PM_mapMatrixToArrayTestBasic([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.Out, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.LPArray)]float[] jarg1);

  /// <summary>
  /// Rows and columns come back as int. RegConverter multiplies them to size its copy, so a 4 x 4
  /// transform gives 16 values.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_getMatrixRows")]
  public static extern int PM_getMatrixRows(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_getMatrixColumns")]
  public static extern int PM_getMatrixColumns(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Three entry points read one element at two int indexes, each exported under its own name, and
  /// all return the element as float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_getMatrixValueSafe")]
  public static extern float PM_getMatrixValueSafe(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_getMatrixValueCoeff")]
  public static extern float PM_getMatrixValueCoeff(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_getMatrixValueRef")]
  public static extern float PM_getMatrixValueRef(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, int jarg3);

  /// <summary>
  /// Takes two DataPoints handles and returns nothing, so any effect lands in the native objects
  /// while both wrappers keep their addresses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_swapDataPoints")]
  public static extern void PM_swapDataPoints(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Each module family has a set and get pair for a registrar member of PM. set takes two handles,
  /// and get returns the member's address as IntPtr.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationRegistrar_set")]
  public static extern void PM_TransformationRegistrar_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationRegistrar_get")]
  public static extern global::System.IntPtr PM_TransformationRegistrar_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPointsFilterRegistrar_set")]
  public static extern void PM_DataPointsFilterRegistrar_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPointsFilterRegistrar_get")]
  public static extern global::System.IntPtr PM_DataPointsFilterRegistrar_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_MatcherRegistrar_set")]
  public static extern void PM_MatcherRegistrar_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_MatcherRegistrar_get")]
  public static extern global::System.IntPtr PM_MatcherRegistrar_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_OutlierFilterRegistrar_set")]
  public static extern void PM_OutlierFilterRegistrar_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_OutlierFilterRegistrar_get")]
  public static extern global::System.IntPtr PM_OutlierFilterRegistrar_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizerRegistrar_set")]
  public static extern void PM_ErrorMinimizerRegistrar_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizerRegistrar_get")]
  public static extern global::System.IntPtr PM_ErrorMinimizerRegistrar_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationCheckerRegistrar_set")]
  public static extern void PM_TransformationCheckerRegistrar_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationCheckerRegistrar_get")]
  public static extern global::System.IntPtr PM_TransformationCheckerRegistrar_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_InspectorRegistrar_set")]
  public static extern void PM_InspectorRegistrar_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_InspectorRegistrar_get")]
  public static extern global::System.IntPtr PM_InspectorRegistrar_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_LoggerRegistrar_set")]
  public static extern void PM_LoggerRegistrar_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_LoggerRegistrar_get")]
  public static extern global::System.IntPtr PM_LoggerRegistrar_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Native constructor for PM, returning a bare address like the other constructors.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_PM")]
  public static extern global::System.IntPtr new_PM();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_get")]
  public static extern global::System.IntPtr PM_get();

  /// <summary>
  /// Each exception type here comes as a delete entry plus a constructor that takes a message
  /// string; this pair is for ConvergenceError.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_ConvergenceError")]
  public static extern void delete_PM_ConvergenceError(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_ConvergenceError")]
  public static extern global::System.IntPtr new_ConvergenceError(string jarg1);

  /// <summary>
  /// DataPoints has four constructor overloads, told apart by the numeric suffix: none, two handles
  /// with a uint, two handles, and four handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_DataPoints")]
  public static extern void delete_PM_DataPoints(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_DataPoints__SWIG_0")]
  public static extern global::System.IntPtr new_DataPoints__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_DataPoints__SWIG_1")]
  public static extern global::System.IntPtr new_DataPoints__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_DataPoints__SWIG_2")]
  public static extern global::System.IntPtr new_DataPoints__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_DataPoints__SWIG_3")]
  public static extern global::System.IntPtr new_DataPoints__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// isEqual compares two clouds natively and returns the answer as bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_isEqual")]
  public static extern bool PM_DataPoints_isEqual(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Count and dimension queries return uint, so a managed caller gets non-negative values and must
  /// cast before mixing them with int indexes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getNbPoints")]
  public static extern uint PM_DataPoints_getNbPoints(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getEuclideanDim")]
  public static extern uint PM_DataPoints_getEuclideanDim(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getHomogeneousDim")]
  public static extern uint PM_DataPoints_getHomogeneousDim(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getNbGroupedDescriptors")]
  public static extern uint PM_DataPoints_getNbGroupedDescriptors(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getDescriptorDim")]
  public static extern uint PM_DataPoints_getDescriptorDim(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// save takes a cloud and a string and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_save")]
  public static extern void PM_DataPoints_save(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// load takes a string and returns the address of a new cloud, which needs wrapping like any
  /// constructor's result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_load")]
  public static extern global::System.IntPtr PM_DataPoints_load(string jarg1);

  /// <summary>
  /// concatenate and conservativeResize take two handles and return nothing, so their results land
  /// in the native objects.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_concatenate")]
  public static extern void PM_DataPoints_concatenate(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_conservativeResize")]
  public static extern void PM_DataPoints_conservativeResize(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// createSimilarEmpty has two overloads, with and without a second handle, and both return a new
  /// cloud's address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_createSimilarEmpty__SWIG_0")]
  public static extern global::System.IntPtr PM_DataPoints_createSimilarEmpty__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_createSimilarEmpty__SWIG_1")]
  public static extern global::System.IntPtr PM_DataPoints_createSimilarEmpty__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// setColFrom takes four handles and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_setColFrom")]
  public static extern void PM_DataPoints_setColFrom(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// allocateFeature takes a name string and a uint; allocateFeatures takes a handle for the whole
  /// set at once.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_allocateFeature")]
  public static extern void PM_DataPoints_allocateFeature(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_allocateFeatures")]
  public static extern void PM_DataPoints_allocateFeatures(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// RegRegistrar calls addFeature with the names x, y, z and pad, each with a one-row matrix of
  /// count values. The pad row holds 1 for every point.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_addFeature")]
  public static extern void PM_DataPoints_addFeature(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_removeFeature")]
  public static extern void PM_DataPoints_removeFeature(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Returns an address. RegConverter fetches the x, y and z rows by name this way and copies each
  /// one into a float[] of the same length, so point i is read from index i of all three.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getFeatureCopyByName")]
  public static extern global::System.IntPtr PM_DataPoints_getFeatureCopyByName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// featureExists has two overloads: by name alone, and by name with a uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_featureExists__SWIG_0")]
  public static extern bool PM_DataPoints_featureExists__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_featureExists__SWIG_1")]
  public static extern bool PM_DataPoints_featureExists__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  /// <summary>
  /// Dimension and starting row of a named feature, both as uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getFeatureDimension")]
  public static extern uint PM_DataPoints_getFeatureDimension(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getFeatureStartingRow")]
  public static extern uint PM_DataPoints_getFeatureStartingRow(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// The descriptor entries from here to consistency mirror the feature entries above, with the
  /// same argument shapes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_allocateDescriptor")]
  public static extern void PM_DataPoints_allocateDescriptor(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_allocateDescriptors")]
  public static extern void PM_DataPoints_allocateDescriptors(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_addDescriptor")]
  public static extern void PM_DataPoints_addDescriptor(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_removeDescriptor")]
  public static extern void PM_DataPoints_removeDescriptor(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Like the feature copy, this returns the descriptor rows as an address that needs a matrix
  /// wrapper.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getDescriptorCopyByName")]
  public static extern global::System.IntPtr PM_DataPoints_getDescriptorCopyByName(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_descriptorExists__SWIG_0")]
  public static extern bool PM_DataPoints_descriptorExists__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_descriptorExists__SWIG_1")]
  public static extern bool PM_DataPoints_descriptorExists__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, uint jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getDescriptorDimension")]
  public static extern uint PM_DataPoints_getDescriptorDimension(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_getDescriptorStartingRow")]
  public static extern uint PM_DataPoints_getDescriptorStartingRow(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Takes one cloud and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_assertDescriptorConsistency")]
  public static extern void PM_DataPoints_assertDescriptorConsistency(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The fields features, featureLabels, descriptors and descriptorLabels each have a set and a get
  /// entry; get returns the field's address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_features_set")]
  public static extern void PM_DataPoints_features_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_features_get")]
  public static extern global::System.IntPtr PM_DataPoints_features_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_featureLabels_set")]
  public static extern void PM_DataPoints_featureLabels_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_featureLabels_get")]
  public static extern global::System.IntPtr PM_DataPoints_featureLabels_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_descriptors_set")]
  public static extern void PM_DataPoints_descriptors_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_descriptors_get")]
  public static extern global::System.IntPtr PM_DataPoints_descriptors_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_descriptorLabels_set")]
  public static extern void PM_DataPoints_descriptorLabels_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_descriptorLabels_get")]
  public static extern global::System.IntPtr PM_DataPoints_descriptorLabels_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// A Label has a text string and a uint span, each with its own set and get entry.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_DataPoints_Label")]
  public static extern void delete_PM_DataPoints_Label(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_Label_text_set")]
  public static extern void PM_DataPoints_Label_text_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_Label_text_get")]
  public static extern string PM_DataPoints_Label_text_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_Label_span_set")]
  public static extern void PM_DataPoints_Label_span_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_Label_span_get")]
  public static extern uint PM_DataPoints_Label_span_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Label constructors: text with span, text only, or neither.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Label__SWIG_0")]
  public static extern global::System.IntPtr new_Label__SWIG_0(string jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Label__SWIG_1")]
  public static extern global::System.IntPtr new_Label__SWIG_1(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Label__SWIG_2")]
  public static extern global::System.IntPtr new_Label__SWIG_2();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_Label_isEqual")]
  public static extern bool PM_DataPoints_Label_isEqual(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Labels has a default constructor and one that takes a handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_DataPoints_Labels")]
  public static extern void delete_PM_DataPoints_Labels(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Labels__SWIG_0")]
  public static extern global::System.IntPtr new_Labels__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Labels__SWIG_1")]
  public static extern global::System.IntPtr new_Labels__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// contains looks a name up and returns bool; totalDim returns a uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_Labels_contains")]
  public static extern bool PM_DataPoints_Labels_contains(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPoints_Labels_totalDim")]
  public static extern uint PM_DataPoints_Labels_totalDim(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// InvalidField follows the same delete and message-constructor pair as ConvergenceError.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_DataPoints_InvalidField")]
  public static extern void delete_PM_DataPoints_InvalidField(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_InvalidField")]
  public static extern global::System.IntPtr new_InvalidField(string jarg1);

  /// <summary>
  /// Matches has three constructor overloads.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_Matches")]
  public static extern void delete_PM_Matches(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Matches__SWIG_0")]
  public static extern global::System.IntPtr new_Matches__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Matches__SWIG_1")]
  public static extern global::System.IntPtr new_Matches__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The third constructor takes two ints instead of handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Matches__SWIG_2")]
  public static extern global::System.IntPtr new_Matches__SWIG_2(int jarg1, int jarg2);

  /// <summary>
  /// dists and ids each have a set and a get entry.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matches_dists_set")]
  public static extern void PM_Matches_dists_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matches_dists_get")]
  public static extern global::System.IntPtr PM_Matches_dists_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matches_ids_set")]
  public static extern void PM_Matches_ids_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matches_ids_get")]
  public static extern global::System.IntPtr PM_Matches_ids_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Takes a float and returns a float computed from the dists.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matches_getDistsQuantile")]
  public static extern float PM_Matches_getDistsQuantile(global::System.Runtime.InteropServices.HandleRef jarg1, float jarg2);

  /// <summary>
  /// Upcast for Transformation, following the same address conversion as Logger's.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Transformation_SWIGUpcast")]
  public static extern global::System.IntPtr PM_Transformation_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// compute takes the transformation and one more handle and returns the address of a new object.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Transformation_compute")]
  public static extern global::System.IntPtr PM_Transformation_compute(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Transformation_checkParameters")]
  public static extern bool PM_Transformation_checkParameters(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Transformation_correctParameters")]
  public static extern global::System.IntPtr PM_Transformation_correctParameters(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Transformations has delete, apply and a constructor; apply takes three handles and returns
  /// nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_Transformations")]
  public static extern void delete_PM_Transformations(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Transformations_apply")]
  public static extern void PM_Transformations_apply(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_PM_Transformations")]
  public static extern global::System.IntPtr new_PM_Transformations();

  /// <summary>
  /// Upcast for DataPointsFilter.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPointsFilter_SWIGUpcast")]
  public static extern global::System.IntPtr PM_DataPointsFilter_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPointsFilter_init")]
  public static extern void PM_DataPointsFilter_init(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// filter returns the address of a new cloud.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPointsFilter_filter")]
  public static extern global::System.IntPtr PM_DataPointsFilter_filter(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// inPlaceFilter returns nothing, so its result stays in the cloud that was passed in.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPointsFilter_inPlaceFilter")]
  public static extern void PM_DataPointsFilter_inPlaceFilter(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// DataPointsFilters: delete, two constructors, init, and apply with two handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_DataPointsFilters")]
  public static extern void delete_PM_DataPointsFilters(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_DataPointsFilters__SWIG_0")]
  public static extern global::System.IntPtr new_DataPointsFilters__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_DataPointsFilters__SWIG_1")]
  public static extern global::System.IntPtr new_DataPointsFilters__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPointsFilters_init")]
  public static extern void PM_DataPointsFilters_init(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_DataPointsFilters_apply")]
  public static extern void PM_DataPointsFilters_apply(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Upcast for Matcher.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matcher_SWIGUpcast")]
  public static extern global::System.IntPtr PM_Matcher_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// visitCounter is a uint field with set and get entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matcher_visitCounter_set")]
  public static extern void PM_Matcher_visitCounter_set(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matcher_visitCounter_get")]
  public static extern uint PM_Matcher_visitCounter_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// resetVisitCount and getVisitCount take only the matcher.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matcher_resetVisitCount")]
  public static extern void PM_Matcher_resetVisitCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matcher_getVisitCount")]
  public static extern uint PM_Matcher_getVisitCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matcher_init")]
  public static extern void PM_Matcher_init(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// findClosests takes the matcher and one handle and returns an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Matcher_findClosests")]
  public static extern global::System.IntPtr PM_Matcher_findClosests(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// Upcast for OutlierFilter, and compute with four handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_OutlierFilter_SWIGUpcast")]
  public static extern global::System.IntPtr PM_OutlierFilter_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_OutlierFilter_compute")]
  public static extern global::System.IntPtr PM_OutlierFilter_compute(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// OutlierFilters: delete, compute with four handles, and a constructor.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_OutlierFilters")]
  public static extern void delete_PM_OutlierFilters(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_OutlierFilters_compute")]
  public static extern global::System.IntPtr PM_OutlierFilters_compute(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_PM_OutlierFilters")]
  public static extern global::System.IntPtr new_PM_OutlierFilters();

  /// <summary>
  /// Upcast for ErrorMinimizer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_SWIGUpcast")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Point-used ratios and overlap come back as float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_getPointUsedRatio")]
  public static extern float PM_ErrorMinimizer_getPointUsedRatio(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_getWeightedPointUsedRatio")]
  public static extern float PM_ErrorMinimizer_getWeightedPointUsedRatio(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// getErrorElements and getCovariance return addresses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_getErrorElements")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_getErrorElements(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_getOverlap")]
  public static extern float PM_ErrorMinimizer_getOverlap(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_getCovariance")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_getCovariance(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// compute takes five handles and returns an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_compute")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_compute(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_crossProduct")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_crossProduct(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// getMatchedPoints takes five handles and returns an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_getMatchedPoints")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_getMatchedPoints(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5);

  /// <summary>
  /// ErrorElements fields reading, reference, weights and matches each have set and get entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_ErrorMinimizer_ErrorElements")]
  public static extern void delete_PM_ErrorMinimizer_ErrorElements(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_ErrorElements_reading_set")]
  public static extern void PM_ErrorMinimizer_ErrorElements_reading_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_ErrorElements_reading_get")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_ErrorElements_reading_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_ErrorElements_reference_set")]
  public static extern void PM_ErrorMinimizer_ErrorElements_reference_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_ErrorElements_reference_get")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_ErrorElements_reference_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_ErrorElements_weights_set")]
  public static extern void PM_ErrorMinimizer_ErrorElements_weights_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_ErrorElements_weights_get")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_ErrorElements_weights_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_ErrorElements_matches_set")]
  public static extern void PM_ErrorMinimizer_ErrorElements_matches_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ErrorMinimizer_ErrorElements_matches_get")]
  public static extern global::System.IntPtr PM_ErrorMinimizer_ErrorElements_matches_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The five ErrorElements constructors take four, three, two, one and zero handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_ErrorElements__SWIG_0")]
  public static extern global::System.IntPtr new_ErrorElements__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_ErrorElements__SWIG_1")]
  public static extern global::System.IntPtr new_ErrorElements__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_ErrorElements__SWIG_2")]
  public static extern global::System.IntPtr new_ErrorElements__SWIG_2(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_ErrorElements__SWIG_3")]
  public static extern global::System.IntPtr new_ErrorElements__SWIG_3(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The zero-handle form makes an ErrorElements without any inputs.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_ErrorElements__SWIG_4")]
  public static extern global::System.IntPtr new_ErrorElements__SWIG_4();

  /// <summary>
  /// TransformationChecker: upcast, init and check with three handles each.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationChecker_SWIGUpcast")]
  public static extern global::System.IntPtr PM_TransformationChecker_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationChecker_init")]
  public static extern void PM_TransformationChecker_init(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationChecker_check")]
  public static extern void PM_TransformationChecker_check(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// getLimits and getConditionVariables return addresses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationChecker_getLimits")]
  public static extern global::System.IntPtr PM_TransformationChecker_getLimits(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationChecker_getConditionVariables")]
  public static extern global::System.IntPtr PM_TransformationChecker_getConditionVariables(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// TransformationCheckers: delete, init, check and a constructor.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_TransformationCheckers")]
  public static extern void delete_PM_TransformationCheckers(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationCheckers_init")]
  public static extern void PM_TransformationCheckers_init(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_TransformationCheckers_check")]
  public static extern void PM_TransformationCheckers_check(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_PM_TransformationCheckers")]
  public static extern global::System.IntPtr new_PM_TransformationCheckers();

  /// <summary>
  /// Upcast for Inspector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Inspector_SWIGUpcast")]
  public static extern global::System.IntPtr PM_Inspector_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Inspector constructors: none, or a string with two handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Inspector__SWIG_0")]
  public static extern global::System.IntPtr new_Inspector__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Inspector__SWIG_1")]
  public static extern global::System.IntPtr new_Inspector__SWIG_1(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Inspector_init")]
  public static extern void PM_Inspector_init(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// addStat takes a name string and a double.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Inspector_addStat")]
  public static extern void PM_Inspector_addStat(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2, double jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Inspector_dumpStats")]
  public static extern void PM_Inspector_dumpStats(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Inspector_dumpStatsHeader")]
  public static extern void PM_Inspector_dumpStatsHeader(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// dumpIteration takes a uint and six handles besides the inspector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Inspector_dumpIteration")]
  public static extern void PM_Inspector_dumpIteration(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4, global::System.Runtime.InteropServices.HandleRef jarg5, global::System.Runtime.InteropServices.HandleRef jarg6, global::System.Runtime.InteropServices.HandleRef jarg7, global::System.Runtime.InteropServices.HandleRef jarg8);

  /// <summary>
  /// finish takes a uint and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_Inspector_finish")]
  public static extern void PM_Inspector_finish(global::System.Runtime.InteropServices.HandleRef jarg1, uint jarg2);

  /// <summary>
  /// The ICPChainBase pipeline members each have a set and a get entry, from reading filters
  /// through to the inspector.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_readingDataPointsFilters_set")]
  public static extern void PM_ICPChainBase_readingDataPointsFilters_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_readingDataPointsFilters_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_readingDataPointsFilters_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_readingStepDataPointsFilters_set")]
  public static extern void PM_ICPChainBase_readingStepDataPointsFilters_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_readingStepDataPointsFilters_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_readingStepDataPointsFilters_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_referenceDataPointsFilters_set")]
  public static extern void PM_ICPChainBase_referenceDataPointsFilters_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_referenceDataPointsFilters_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_referenceDataPointsFilters_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// transformations, matcher, outlierFilters, errorMinimizer, transformationCheckers and inspector
  /// follow the same set and get pattern.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_transformations_set")]
  public static extern void PM_ICPChainBase_transformations_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_transformations_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_transformations_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_matcher_set")]
  public static extern void PM_ICPChainBase_matcher_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_matcher_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_matcher_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_outlierFilters_set")]
  public static extern void PM_ICPChainBase_outlierFilters_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_outlierFilters_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_outlierFilters_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// errorMinimizer get returns the member's address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_errorMinimizer_set")]
  public static extern void PM_ICPChainBase_errorMinimizer_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_errorMinimizer_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_errorMinimizer_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_transformationCheckers_set")]
  public static extern void PM_ICPChainBase_transformationCheckers_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_transformationCheckers_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_transformationCheckers_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_inspector_set")]
  public static extern void PM_ICPChainBase_inspector_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_inspector_get")]
  public static extern global::System.IntPtr PM_ICPChainBase_inspector_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// setDefault takes only the chain and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_setDefault")]
  public static extern void PM_ICPChainBase_setDefault(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// loadFromYaml has two overloads; this one takes a handle as its second argument.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_loadFromYaml__SWIG_0")]
  public static extern void PM_ICPChainBase_loadFromYaml__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// The string overload. RegRegistrar passes its yamlfile string to icp.loadFromYaml before each
  /// run of its twelve starts.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_loadFromYaml__SWIG_1")]
  public static extern void PM_ICPChainBase_loadFromYaml__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// Counts before filtering come back as uint.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_getPrefilteredReadingPtsCount")]
  public static extern uint PM_ICPChainBase_getPrefilteredReadingPtsCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_getPrefilteredReferencePtsCount")]
  public static extern uint PM_ICPChainBase_getPrefilteredReferencePtsCount(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// getFinalSquaredDistance returns a float.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPChainBase_getFinalSquaredDistance")]
  public static extern float PM_ICPChainBase_getFinalSquaredDistance(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Upcast for ICP.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICP_SWIGUpcast")]
  public static extern global::System.IntPtr PM_ICP_SWIGUpcast(global::System.IntPtr jarg1);

  /// <summary>
  /// Frees the ICP object that RegRegistrar.Setup creates.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_ICP")]
  public static extern void delete_PM_ICP(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// process returns the address of the result matrix; this overload takes two handles besides the
  /// ICP.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICP_process__SWIG_0")]
  public static extern global::System.IntPtr PM_ICP_process__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// This overload takes three handles besides the ICP. RegRegistrar calls icp.process with a
  /// reading, the mesh and a 4 x 4 start matrix, and RegConverter.MatrixToRegTransform then reads
  /// the position from column-major values 12, 13 and 14 of the result.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICP_process__SWIG_1")]
  public static extern global::System.IntPtr PM_ICP_process__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// compute takes three handles besides the ICP and returns an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICP_compute")]
  public static extern global::System.IntPtr PM_ICP_compute(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3, global::System.Runtime.InteropServices.HandleRef jarg4);

  /// <summary>
  /// getReadingFiltered returns an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICP_getReadingFiltered")]
  public static extern global::System.IntPtr PM_ICP_getReadingFiltered(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_PM_ICP")]
  public static extern global::System.IntPtr new_PM_ICP();

  /// <summary>
  /// ICPSequence: upcast, delete, two process overloads and compute.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_SWIGUpcast")]
  public static extern global::System.IntPtr PM_ICPSequence_SWIGUpcast(global::System.IntPtr jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_PM_ICPSequence")]
  public static extern void delete_PM_ICPSequence(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The first process form takes one handle, the second takes two.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_process__SWIG_0")]
  public static extern global::System.IntPtr PM_ICPSequence_process__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_process__SWIG_1")]
  public static extern global::System.IntPtr PM_ICPSequence_process__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_compute")]
  public static extern global::System.IntPtr PM_ICPSequence_compute(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// hasMap returns bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_hasMap")]
  public static extern bool PM_ICPSequence_hasMap(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// setMap also returns bool.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_setMap")]
  public static extern bool PM_ICPSequence_setMap(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_clearMap")]
  public static extern void PM_ICPSequence_clearMap(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// getInternalMap and getMap return addresses; clearMap takes only the sequence.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_getInternalMap")]
  public static extern global::System.IntPtr PM_ICPSequence_getInternalMap(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_PM_ICPSequence_getMap")]
  public static extern global::System.IntPtr PM_ICPSequence_getMap(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_PM_ICPSequence")]
  public static extern global::System.IntPtr new_PM_ICPSequence();

  /// <summary>
  /// Parametrizable: delete, className as a string, and parametersDoc, parameters and
  /// parametersUsed as addresses.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_Parametrizable")]
  public static extern void delete_Parametrizable(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// className comes back as a managed string through the default marshaling of string returns.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_className_get")]
  public static extern string Parametrizable_className_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_parametersDoc_get")]
  public static extern global::System.IntPtr Parametrizable_parametersDoc_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// parameters and parametersUsed each have set and get entries.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_parameters_set")]
  public static extern void Parametrizable_parameters_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_parameters_get")]
  public static extern global::System.IntPtr Parametrizable_parameters_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_parametersUsed_set")]
  public static extern void Parametrizable_parametersUsed_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_parametersUsed_get")]
  public static extern global::System.IntPtr Parametrizable_parametersUsed_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Two constructors: none, or a string with two handles.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Parametrizable__SWIG_0")]
  public static extern global::System.IntPtr new_Parametrizable__SWIG_0();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Parametrizable__SWIG_1")]
  public static extern global::System.IntPtr new_Parametrizable__SWIG_1(string jarg1, global::System.Runtime.InteropServices.HandleRef jarg2, global::System.Runtime.InteropServices.HandleRef jarg3);

  /// <summary>
  /// getParamValueString takes a name string and returns a string.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_getParamValueString")]
  public static extern string Parametrizable_getParamValueString(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  /// <summary>
  /// InvalidParameter has the same delete and message-constructor pair.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_Parametrizable_InvalidParameter")]
  public static extern void delete_Parametrizable_InvalidParameter(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Parametrizable_InvalidParameter")]
  public static extern global::System.IntPtr new_Parametrizable_InvalidParameter(string jarg1);

  /// <summary>
  /// ParameterDoc has string fields name, doc, defaultValue, minValue and maxValue, plus comp as a
  /// handle.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_Parametrizable_ParameterDoc")]
  public static extern void delete_Parametrizable_ParameterDoc(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// Each string field has its own set and get entry.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_name_set")]
  public static extern void Parametrizable_ParameterDoc_name_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_name_get")]
  public static extern string Parametrizable_ParameterDoc_name_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_doc_set")]
  public static extern void Parametrizable_ParameterDoc_doc_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_doc_get")]
  public static extern string Parametrizable_ParameterDoc_doc_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_defaultValue_set")]
  public static extern void Parametrizable_ParameterDoc_defaultValue_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_defaultValue_get")]
  public static extern string Parametrizable_ParameterDoc_defaultValue_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_minValue_set")]
  public static extern void Parametrizable_ParameterDoc_minValue_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_minValue_get")]
  public static extern string Parametrizable_ParameterDoc_minValue_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_maxValue_set")]
  public static extern void Parametrizable_ParameterDoc_maxValue_set(global::System.Runtime.InteropServices.HandleRef jarg1, string jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_maxValue_get")]
  public static extern string Parametrizable_ParameterDoc_maxValue_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// comp is passed as a handle and returned as an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_comp_set")]
  public static extern void Parametrizable_ParameterDoc_comp_set(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_Parametrizable_ParameterDoc_comp_get")]
  public static extern global::System.IntPtr Parametrizable_ParameterDoc_comp_get(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The ParameterDoc constructors take five strings with a handle, or three strings.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Parametrizable_ParameterDoc__SWIG_0")]
  public static extern global::System.IntPtr new_Parametrizable_ParameterDoc__SWIG_0(string jarg1, string jarg2, string jarg3, string jarg4, string jarg5, global::System.Runtime.InteropServices.HandleRef jarg6);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_Parametrizable_ParameterDoc__SWIG_1")]
  public static extern global::System.IntPtr new_Parametrizable_ParameterDoc__SWIG_1(string jarg1, string jarg2, string jarg3);

  /// <summary>
  /// floatArray is a native float array reached by index: delete, new, getitem, setitem, cast and
  /// frompointer.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_floatArray")]
  public static extern void delete_floatArray(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// The int passed to new_floatArray is the element count; getitem and setitem take plain int
  /// indexes.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_floatArray")]
  public static extern global::System.IntPtr new_floatArray(int jarg1);

  /// <summary>
  /// getitem returns a float; setitem takes an index and a float and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_floatArray_getitem")]
  public static extern float floatArray_getitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_floatArray_setitem")]
  public static extern void floatArray_setitem(global::System.Runtime.InteropServices.HandleRef jarg1, int jarg2, float jarg3);

  /// <summary>
  /// cast and frompointer each take a handle and return an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_floatArray_cast")]
  public static extern global::System.IntPtr floatArray_cast(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_floatArray_frompointer")]
  public static extern global::System.IntPtr floatArray_frompointer(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// InvalidElement and InvalidModuleType follow the same delete and message-constructor pattern.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_InvalidElement")]
  public static extern void delete_InvalidElement(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_InvalidElement")]
  public static extern global::System.IntPtr new_InvalidElement(string jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_delete_InvalidModuleType")]
  public static extern void delete_InvalidModuleType(global::System.Runtime.InteropServices.HandleRef jarg1);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_new_InvalidModuleType")]
  public static extern global::System.IntPtr new_InvalidModuleType(string jarg1);

  /// <summary>
  /// Version values come back as a string and as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_NABO_VERSION_get")]
  public static extern string NABO_VERSION_get();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_NABO_VERSION_INT_get")]
  public static extern int NABO_VERSION_INT_get();

  /// <summary>
  /// Returns an int value.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_BOOST_ASSIGN_MAX_PARAMS_get")]
  public static extern int BOOST_ASSIGN_MAX_PARAMS_get();

  /// <summary>
  /// Wrapper and point-matcher versions, each as a string and as an int.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_WRAPPER_VERSION_get")]
  public static extern string WRAPPER_VERSION_get();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_WRAPPER_VERSION_INT_get")]
  public static extern int WRAPPER_VERSION_INT_get();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_POINTMATCHER_VERSION_get")]
  public static extern string POINTMATCHER_VERSION_get();

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_POINTMATCHER_VERSION_INT_get")]
  public static extern int POINTMATCHER_VERSION_INT_get();

  /// <summary>
  /// Three shiftLeft entries, each taking two handles and returning an address.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_shiftLeft")]
  public static extern global::System.IntPtr shiftLeft(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_shiftLeft__SWIG_0")]
  public static extern global::System.IntPtr shiftLeft__SWIG_0(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_shiftLeft__SWIG_1")]
  public static extern global::System.IntPtr shiftLeft__SWIG_1(global::System.Runtime.InteropServices.HandleRef jarg1, global::System.Runtime.InteropServices.HandleRef jarg2);

  /// <summary>
  /// setLogger takes one handle and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_setLogger")]
  public static extern void setLogger(global::System.Runtime.InteropServices.HandleRef jarg1);

  /// <summary>
  /// validateFile takes a string and returns nothing.
  /// </summary>
  [global::System.Runtime.InteropServices.DllImport("libpm", EntryPoint="CSharp_validateFile")]
  public static extern void validateFile(string jarg1);
}
