/* ----------------------------------------------------------------------------
 * Native side of the libpm C# binding, in the form SWIG generates for C#.
 * Only the entry points that the project's jobs reach are exported; every one
 * turns a C++ exception into a pending managed exception.
 * ----------------------------------------------------------------------------- */

#include <cstring>
#include <fstream>
#include <iostream>
#include <stdexcept>
#include <string>

#include "pointmatcher/PointMatcher.h"

#if defined(__GNUC__)
#  define SWIGEXPORT __attribute__ ((visibility("default")))
#endif
#define SWIGSTDCALL

/* Support for throwing C# exceptions from C/C++. */
typedef enum {
  SWIG_CSharpApplicationException,
  SWIG_CSharpIndexOutOfRangeException
} SWIG_CSharpExceptionCodes;

typedef void (SWIGSTDCALL* SWIG_CSharpExceptionCallback_t)(const char *);

typedef struct {
  SWIG_CSharpExceptionCodes code;
  SWIG_CSharpExceptionCallback_t callback;
} SWIG_CSharpException_t;

static SWIG_CSharpException_t SWIG_csharp_exceptions[] = {
  { SWIG_CSharpApplicationException, NULL },
  { SWIG_CSharpIndexOutOfRangeException, NULL }
};

static void SWIGUNUSED_SWIG_CSharpSetPendingException(SWIG_CSharpExceptionCodes code, const char *msg) {
  SWIG_CSharpExceptionCallback_t callback = SWIG_csharp_exceptions[SWIG_CSharpApplicationException].callback;
  if ((size_t)code < sizeof(SWIG_csharp_exceptions)/sizeof(SWIG_CSharpException_t)) {
    callback = SWIG_csharp_exceptions[code].callback;
  }
  callback(msg);
}
#define SWIG_CSharpSetPendingException SWIGUNUSED_SWIG_CSharpSetPendingException

#ifdef __cplusplus
extern "C"
#endif
SWIGEXPORT void SWIGSTDCALL SWIGRegisterExceptionCallbacks_libpm(
                                                SWIG_CSharpExceptionCallback_t applicationCallback,
                                                SWIG_CSharpExceptionCallback_t indexOutOfRangeCallback) {
  SWIG_csharp_exceptions[SWIG_CSharpApplicationException].callback = applicationCallback;
  SWIG_csharp_exceptions[SWIG_CSharpIndexOutOfRangeException].callback = indexOutOfRangeCallback;
}

/* Callback for returning strings to C# without leaking memory */
typedef char * (SWIGSTDCALL* SWIG_CSharpStringHelperCallback)(const char *);
static SWIG_CSharpStringHelperCallback SWIG_csharp_string_callback = NULL;

#ifdef __cplusplus
extern "C"
#endif
SWIGEXPORT void SWIGSTDCALL SWIGRegisterStringCallback_libpm(SWIG_CSharpStringHelperCallback callback) {
  SWIG_csharp_string_callback = callback;
}

/* Every wrapper body runs inside this, so no C++ exception crosses into managed code. */
#define SWIG_TRY try {
#define SWIG_CATCH(ret) \
  } catch (std::out_of_range& e) { \
    SWIG_CSharpSetPendingException(SWIG_CSharpIndexOutOfRangeException, e.what()); return ret; \
  } catch (std::exception& e) { \
    SWIG_CSharpSetPendingException(SWIG_CSharpApplicationException, e.what()); return ret; \
  } catch (...) { \
    SWIG_CSharpSetPendingException(SWIG_CSharpApplicationException, "unknown exception"); return ret; \
  }

#define WRAPPER_VERSION "1.0.0"
#define WRAPPER_VERSION_INT 10000

typedef PointMatcher<float> PM;
typedef PM::Matrix Matrix;

static Matrix& pm_test_matrix() {
  static Matrix m(3, 4);
  for (int i = 0; i < 12; ++i) m(i % 3, i / 3) = (float)i;
  return m;
}

typedef float floatArray;

#ifdef __cplusplus
extern "C" {
#endif

SWIGEXPORT void * SWIGSTDCALL CSharp_new_floatArray(int jarg1) {
  void * jresult ;
  SWIG_TRY
  jresult = (void *)new float[jarg1]();
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_delete_floatArray(void * jarg1) {
  SWIG_TRY
  delete [] (floatArray *)jarg1;
  SWIG_CATCH()
}

SWIGEXPORT float SWIGSTDCALL CSharp_floatArray_getitem(void * jarg1, int jarg2) {
  float jresult ;
  SWIG_TRY
  jresult = ((floatArray *)jarg1)[jarg2];
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_floatArray_setitem(void * jarg1, int jarg2, float jarg3) {
  SWIG_TRY
  ((floatArray *)jarg1)[jarg2] = jarg3;
  SWIG_CATCH()
}

SWIGEXPORT void * SWIGSTDCALL CSharp_floatArray_cast(void * jarg1) {
  void * jresult ;
  SWIG_TRY
  jresult = jarg1;
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void * SWIGSTDCALL CSharp_floatArray_frompointer(void * jarg1) {
  void * jresult ;
  SWIG_TRY
  jresult = jarg1;
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT char * SWIGSTDCALL CSharp_NABO_VERSION_get() {
  char * jresult ;
  SWIG_TRY
  jresult = SWIG_csharp_string_callback(NABO_VERSION);
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT int SWIGSTDCALL CSharp_NABO_VERSION_INT_get() {
  int jresult ;
  SWIG_TRY
  jresult = NABO_VERSION_INT;
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT int SWIGSTDCALL CSharp_BOOST_ASSIGN_MAX_PARAMS_get() {
  int jresult ;
  SWIG_TRY
  jresult = BOOST_ASSIGN_MAX_PARAMS;
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT char * SWIGSTDCALL CSharp_WRAPPER_VERSION_get() {
  char * jresult ;
  SWIG_TRY
  jresult = SWIG_csharp_string_callback(WRAPPER_VERSION);
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT int SWIGSTDCALL CSharp_WRAPPER_VERSION_INT_get() {
  int jresult ;
  SWIG_TRY
  jresult = WRAPPER_VERSION_INT;
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT char * SWIGSTDCALL CSharp_POINTMATCHER_VERSION_get() {
  char * jresult ;
  SWIG_TRY
  jresult = SWIG_csharp_string_callback(POINTMATCHER_VERSION);
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT int SWIGSTDCALL CSharp_POINTMATCHER_VERSION_INT_get() {
  int jresult ;
  SWIG_TRY
  jresult = POINTMATCHER_VERSION_INT;
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void * SWIGSTDCALL CSharp_PM_mapArrayToMatrix(float * jarg1, int jarg2, int jarg3) {
  void * jresult ;
  SWIG_TRY
  jresult = (void *)new Matrix(Eigen::Map<Matrix>(jarg1, jarg2, jarg3));
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_cout_array(void * jarg1) {
  SWIG_TRY
  float *arg1 = (float *)jarg1;
  for (int i = 0; i < 12; ++i) std::cout << arg1[i] << " ";
  std::cout << std::endl;
  SWIG_CATCH()
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_mapMatrixToArray(void * jarg1, float * jarg2) {
  SWIG_TRY
  Matrix *arg1 = (Matrix *)jarg1;
  Eigen::Map<Matrix>(jarg2, arg1->rows(), arg1->cols()) = *arg1;
  SWIG_CATCH()
}

SWIGEXPORT void * SWIGSTDCALL CSharp_PM_mapMatrixToArrayReturn(void * jarg1) {
  void * jresult ;
  SWIG_TRY
  jresult = (void *)((Matrix *)jarg1)->data();
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void * SWIGSTDCALL CSharp_PM_mapMatrixToArrayTestReturn() {
  void * jresult ;
  SWIG_TRY
  jresult = (void *)pm_test_matrix().data();
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_mapMatrixToArrayTestPointer(float * jarg1) {
  SWIG_TRY
  std::memcpy(jarg1, pm_test_matrix().data(), 12 * sizeof(float));
  SWIG_CATCH()
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_mapMatrixToArrayTestBasic(float * jarg1) {
  SWIG_TRY
  Matrix &m = pm_test_matrix();
  int i = 0;
  for (int col = 0; col < m.cols(); ++col)
    for (int row = 0; row < m.rows(); ++row)
      jarg1[i++] = m(row, col);
  SWIG_CATCH()
}

SWIGEXPORT int SWIGSTDCALL CSharp_PM_getMatrixRows(void * jarg1) {
  int jresult ;
  SWIG_TRY
  jresult = (int)((Matrix *)jarg1)->rows();
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT int SWIGSTDCALL CSharp_PM_getMatrixColumns(void * jarg1) {
  int jresult ;
  SWIG_TRY
  jresult = (int)((Matrix *)jarg1)->cols();
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT float SWIGSTDCALL CSharp_PM_getMatrixValueSafe(void * jarg1, int jarg2, int jarg3) {
  float jresult ;
  SWIG_TRY
  Matrix *arg1 = (Matrix *)jarg1;
  if (jarg3 < 0 || jarg3 >= arg1->rows() || jarg2 < 0 || jarg2 >= arg1->cols())
    throw std::out_of_range("Matrix element (" + std::to_string(jarg3) + ", " + std::to_string(jarg2) + ") is outside the matrix");
  jresult = (*arg1)(jarg3, jarg2);
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT float SWIGSTDCALL CSharp_PM_getMatrixValueCoeff(void * jarg1, int jarg2, int jarg3) {
  float jresult ;
  SWIG_TRY
  jresult = ((Matrix *)jarg1)->coeff(jarg3, jarg2);
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT float SWIGSTDCALL CSharp_PM_getMatrixValueRef(void * jarg1, int jarg2, int jarg3) {
  float jresult ;
  SWIG_TRY
  jresult = ((Matrix *)jarg1)->coeffRef(jarg3, jarg2);
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void * SWIGSTDCALL CSharp_new_DataPoints__SWIG_0() {
  void * jresult ;
  SWIG_TRY
  jresult = (void *)new PM::DataPoints();
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_delete_PM_DataPoints(void * jarg1) {
  SWIG_TRY
  delete (PM::DataPoints *)jarg1;
  SWIG_CATCH()
}

SWIGEXPORT unsigned int SWIGSTDCALL CSharp_PM_DataPoints_getNbPoints(void * jarg1) {
  unsigned int jresult ;
  SWIG_TRY
  jresult = ((PM::DataPoints const *)jarg1)->getNbPoints();
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_DataPoints_save(void * jarg1, char * jarg2) {
  SWIG_TRY
  if (!jarg2) throw std::invalid_argument("null string");
  ((PM::DataPoints const *)jarg1)->save(std::string(jarg2));
  SWIG_CATCH()
}

SWIGEXPORT void * SWIGSTDCALL CSharp_PM_DataPoints_load(char * jarg1) {
  void * jresult ;
  SWIG_TRY
  if (!jarg1) throw std::invalid_argument("null string");
  jresult = (void *)new PM::DataPoints(PM::DataPoints::load(std::string(jarg1)));
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_DataPoints_addFeature(void * jarg1, char * jarg2, void * jarg3) {
  SWIG_TRY
  if (!jarg2 || !jarg3) throw std::invalid_argument("null argument");
  ((PM::DataPoints *)jarg1)->addFeature(std::string(jarg2), *(Matrix const *)jarg3);
  SWIG_CATCH()
}

SWIGEXPORT void * SWIGSTDCALL CSharp_PM_DataPoints_getFeatureCopyByName(void * jarg1, char * jarg2) {
  void * jresult ;
  SWIG_TRY
  if (!jarg2) throw std::invalid_argument("null string");
  jresult = (void *)new Matrix(((PM::DataPoints const *)jarg1)->getFeatureCopyByName(std::string(jarg2)));
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_Transformations_apply(void * jarg1, void * jarg2, void * jarg3) {
  SWIG_TRY
  if (!jarg2 || !jarg3) throw std::invalid_argument("null argument");
  ((PM::Transformations const *)jarg1)->apply(*(PM::DataPoints *)jarg2, *(Matrix const *)jarg3);
  SWIG_CATCH()
}

SWIGEXPORT void * SWIGSTDCALL CSharp_PM_ICPChainBase_transformations_get(void * jarg1) {
  void * jresult ;
  SWIG_TRY
  jresult = (void *)&((PM::ICPChainBase *)jarg1)->transformations;
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_ICPChainBase_setDefault(void * jarg1) {
  SWIG_TRY
  ((PM::ICPChainBase *)jarg1)->setDefault();
  SWIG_CATCH()
}

SWIGEXPORT void SWIGSTDCALL CSharp_PM_ICPChainBase_loadFromYaml__SWIG_1(void * jarg1, char * jarg2) {
  SWIG_TRY
  if (!jarg2) throw std::invalid_argument("null string");
  std::ifstream ifs(jarg2);
  if (!ifs.good()) throw std::runtime_error(std::string("Cannot open config file ") + jarg2);
  ((PM::ICPChainBase *)jarg1)->loadFromYaml(ifs);
  SWIG_CATCH()
}

SWIGEXPORT void * SWIGSTDCALL CSharp_PM_ICP_process__SWIG_0(void * jarg1, void * jarg2, void * jarg3) {
  void * jresult ;
  SWIG_TRY
  if (!jarg2 || !jarg3) throw std::invalid_argument("null argument");
  jresult = (void *)new Matrix((*(PM::ICP *)jarg1)(*(PM::DataPoints const *)jarg2, *(PM::DataPoints const *)jarg3));
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void * SWIGSTDCALL CSharp_PM_ICP_process__SWIG_1(void * jarg1, void * jarg2, void * jarg3, void * jarg4) {
  void * jresult ;
  SWIG_TRY
  if (!jarg2 || !jarg3 || !jarg4) throw std::invalid_argument("null argument");
  jresult = (void *)new Matrix((*(PM::ICP *)jarg1)(*(PM::DataPoints const *)jarg2, *(PM::DataPoints const *)jarg3, *(Matrix const *)jarg4));
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void * SWIGSTDCALL CSharp_new_PM_ICP() {
  void * jresult ;
  SWIG_TRY
  jresult = (void *)new PM::ICP();
  SWIG_CATCH(0)
  return jresult;
}

SWIGEXPORT void SWIGSTDCALL CSharp_delete_PM_ICP(void * jarg1) {
  SWIG_TRY
  delete (PM::ICP *)jarg1;
  SWIG_CATCH()
}

SWIGEXPORT PM::ICPChainBase * SWIGSTDCALL CSharp_PM_ICP_SWIGUpcast(PM::ICP *jarg1) {
  PM::ICPChainBase * jresult ;
  SWIG_TRY
  jresult = (PM::ICPChainBase *)jarg1;
  SWIG_CATCH(0)
  return jresult;
}

#ifdef __cplusplus
}
#endif
