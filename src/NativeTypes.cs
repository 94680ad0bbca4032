// Native types that Module1 and the solver name. Most are opaque: a plain struct that is only ever
// handled through a pointer. Fields are declared where managed code reads or writes them.

internal struct _s__ThrowInfo
{
}

internal struct __std_exception_data
{
}

internal struct _iobuf
{
}

internal struct _EXCEPTION_POINTERS
{
}

internal struct _WIN32_FIND_DATAW
{
}

internal struct HWND__
{
}

internal struct HKEY__
{
}

internal struct HINSTANCE__
{
}

/// <summary>
/// The Windows x64 layout; the C stand-in keeps its lock behind LockSemaphore.
/// </summary>
internal unsafe struct _RTL_CRITICAL_SECTION
{
    internal void* DebugInfo;
    internal int LockCount;
    internal int RecursionCount;
    internal void* OwningThread;
    internal void* LockSemaphore;
    internal ulong SpinCount;
}

/// <summary>
/// A status: its code comes first, then the capacity of its JSON text and the text itself.
/// </summary>
internal unsafe struct nierr_Status
{
    internal int code;
    internal uint capacity;
    internal sbyte* json;
}

internal struct NIComplexNumber_struct
{
    internal double real;
    internal double imaginary;
}

internal struct tMeasurementGraph
{
}

internal struct tMeasurementGraphNode
{
}

internal struct tMeasurementGraphEdge
{
}

internal struct jsonz_ParsedValue
{
}

internal struct nixlator_Xlator
{
}

internal struct lua_State
{
}

internal unsafe struct luaL_Reg
{
    internal sbyte* name;
    internal void* func;
}

internal unsafe struct strbuf_t
{
    internal sbyte* buf;
    internal int size;
    internal int length;
}

internal struct json_config_t
{
    internal int encode_max_depth;
}

/// <summary>
/// The solver handle: its first pointer-sized field holds a GCHandle to a tSourceMismatchSolver.
/// msclr.ClrHandle and tSourceMismatchSolverWrapper are the same handle under other names.
/// </summary>
internal unsafe struct SolverHandle
{
    internal void* gcHandle;
}

internal struct tSourceMismatchSolverWrapper
{
}

/// <summary>
/// The first field holds the GCHandle of the module's load-error text.
/// </summary>
internal unsafe struct LanguageSupportHandle
{
    internal void* gcHandle;
}

internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized,
}

namespace msclr
{
    internal struct ClrHandle
    {
    }
}

namespace nierr
{
    internal unsafe struct Status
    {
        internal int code;
        internal uint capacity;
        internal sbyte* json;
    }

    internal struct CErrno
    {
    }

    internal struct HRESULTError
    {
    }
}

namespace std
{
    internal struct nothrow_t
    {
    }

    internal struct NumpunctTag
    {
    }

    internal struct FacetHandle
    {
    }

    internal struct FacetSlot
    {
    }

    internal struct LocaleGuard
    {
    }

    internal struct EdgeIterator
    {
    }

    internal struct NodeIterator
    {
    }

    internal struct LocaleMark
    {
    }

    internal struct LocaleTag
    {
    }

    // The vectors below are { first, last, end } pointers: the elements in use run from first to
    // last, and the storage from first to end.

    /// <summary>A vector of complex values.</summary>
    internal unsafe struct ComplexVector
    {
        internal NIComplexNumber_struct* first;
        internal NIComplexNumber_struct* last;
        internal NIComplexNumber_struct* end;
    }

    /// <summary>A vector of doubles.</summary>
    internal unsafe struct DoubleVector
    {
        internal double* first;
        internal double* last;
        internal double* end;
    }

    /// <summary>A vector of node pointers.</summary>
    internal unsafe struct NodeVector
    {
        internal tMeasurementGraphNode** first;
        internal tMeasurementGraphNode** last;
        internal tMeasurementGraphNode** end;
    }

    /// <summary>A vector of edge pointers.</summary>
    internal unsafe struct EdgeVector
    {
        internal tMeasurementGraphEdge** first;
        internal tMeasurementGraphEdge** last;
        internal tMeasurementGraphEdge** end;
    }

    /// <summary>A vector of 16-bit words.</summary>
    internal unsafe struct WordVector
    {
        internal ushort* first;
        internal ushort* last;
        internal ushort* end;
    }
}

namespace HtlCore
{
    /// <summary>A vector of bytes.</summary>
    internal unsafe struct HtlSpan
    {
        internal byte* first;
        internal byte* last;
        internal byte* end;
    }

    /// <summary>A vector of spans.</summary>
    internal unsafe struct HtlQueue
    {
        internal HtlSpan* first;
        internal HtlSpan* last;
        internal HtlSpan* end;
    }

    internal struct hm
    {
    }

    internal struct hx
    {
    }
}

namespace HtlCore.err
{
    internal struct dw
    {
    }

    internal struct hb
    {
    }

    internal struct hc
    {
    }

    internal struct HtlFault
    {
    }

    internal struct HtlErrorInfo
    {
    }
}

namespace ItlCore
{
    internal struct ItlMarker
    {
    }
}

namespace JsonCore
{
    internal struct JsonBuffer
    {
    }

    /// <summary>
    /// Says how JSON text is grown: through the status whose JSON is being written.
    /// </summary>
    internal unsafe struct GrowSpec
    {
        internal nierr_Status* status;
    }
}

namespace MxlCore
{
    internal enum Language
    {
    }

    internal enum AdeKind
    {
    }

    internal struct MxlInfoBegin
    {
    }

    internal struct Elaboration
    {
    }

    internal struct AutoTranslator
    {
    }
}

namespace nidynlib
{
    internal struct AutoLib
    {
    }
}

namespace nisstutf8.@internal
{
    internal struct Utf8Cursor
    {
    }

    internal struct Utf8Buffer
    {
    }
}

namespace nixlator
{
    /// <summary>
    /// A translator session: a 120-byte block that owns a Lua state and an xlator buffer.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 120)]
    internal unsafe struct Session
    {
        internal lua_State* lua;
        internal sbyte* xlatorBuffer;
    }

    internal unsafe struct tinydir_s
    {
        internal int has_next;
        internal int n_files;
        internal void* _files;
        internal void* _h;
    }

    internal struct AutoTinyDir
    {
    }

    internal struct XlatorEdge
    {
    }

    internal struct XlatorNode
    {
    }
}

namespace nixlator.json1.q.__l2
{
    internal struct AutoFreeXlatorBuf
    {
    }
}

namespace nixlator.o.__l2
{
    internal struct FileAutoPtr
    {
    }
}

namespace nixlatorlua
{
    internal struct CheckLuaStack
    {
    }
}

namespace nixlatorlua.w.__l2
{
    internal struct AutoDestroyLua
    {
    }
}

namespace j.__l2
{
    internal struct AutoFreeCharPtr
    {
    }
}

namespace nVNACALIBRATION1450.nNIAPAL000
{
    internal struct TraceSink
    {
    }

    internal struct tFastMutex
    {
    }

    internal struct tConsoleTraceDestination
    {
    }
}
