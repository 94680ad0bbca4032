internal partial class Module1
{
    /// <summary>
    /// Set to 1 by the first OnProcessExit call that gets past its checks, through
    /// Interlocked.Exchange, so any later call sees 1 and does nothing. ResetModuleProgress puts it
    /// back to 0 when the process exit list runs ResetModuleState.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int exitCallbackRan;
    /// <summary>
    /// Load progress marker. RunLoadStages sets it to Finished only after every stage has passed,
    /// and ResetLoadProgress puts it back to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static ManagedBridge.Progress moduleProgress;
    /// <summary>
    /// Progress marker for the app-domain stage. It is set to Finished at the end of RunLoadStages
    /// together with the other markers and cleared by ResetAppDomainProgress.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static ManagedBridge.Progress appDomainProgress;
    /// <summary>
    /// Stays 0 until RunLoadStages completes, then becomes 1. OnProcessExit ignores every call
    /// while it is 0, so a module whose load stopped part way never runs its exit work through that
    /// handler.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int shutdownRequested;
    /// <summary>
    /// True only after every load stage has run without throwing. ResetStartupSucceeded clears it
    /// again during the process exit list.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool startupSucceeded;
    /// <summary>
    /// Unload progress marker, set to Finished with the others when loading completes and cleared
    /// by ResetUnloadProgress.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static ManagedBridge.Progress unloadProgress;
    /// <summary>
    /// Exit progress marker, set to Finished when loading completes and cleared by
    /// ResetExitProgress.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static ManagedBridge.Progress exitProgress;
    /// <summary>
    /// EncodePointer form of the slot one past the last entry of the app-domain exit list. It
    /// equals the begin pointer while the list is empty, and RunExitList sets it to null together
    /// with begin once the list has run.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void** __onexitend_app_domain;
    /// <summary>
    /// Holds GCHandle.ToIntPtr of the handle to the shared lock object, stored as a raw pointer.
    /// Null means no lock object exists, which makes HasThreadValue false, so TryEnterThreadLock
    /// and TryExitThreadLock skip locking.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void* gcHandleCookie;
    /// <summary>
    /// Number of live users of the lock object. Each exit list made through EnsureInitialized adds
    /// one and each RunExitList removes one. When the count returns to 0 the lock object's handle
    /// is freed.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int initRefCount;
    /// <summary>
    /// Capacity of the app-domain exit list in pointer slots, set to 32 when _initatexit_app_domain
    /// makes the list.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static ulong __exit_list_size_app_domain;
    /// <summary>
    /// EncodePointer form of the first slot of the app-domain exit list. It is null before the list
    /// is made and after it has run, and HasAppDomainExitList tests only this field.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void** __onexitbegin_app_domain;

    /// <summary>
    /// DecodePointer and EncodePointer form a pair: every begin and end pointer of the exit lists
    /// is stored encoded, and it must go through DecodePointer before it is dereferenced or
    /// compared as an address.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SecurityCritical()]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    public static extern unsafe void* DecodePointer(void* _Ptr);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [System.Security.SecurityCritical()]
    public static extern unsafe void* EncodePointer(void* _Ptr);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void _invalid_parameter_noinfo_noreturn();

    [System.Runtime.InteropServices.DllImport("nierr", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* nierr_Status_jsonReserve(nierr_Status* p0, uint p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern int __CxxQueryExceptionSize();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* NewArray(ulong p0);

    [System.Runtime.InteropServices.DllImport("nierr", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool nierr_Status_setCode(nierr_Status* p0, int p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int __CxxDetectRethrow(void* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int* _errno();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    /// <summary>
    /// Bound to the C runtime free. Under cdecl the caller removes the arguments, so free reads
    /// only the pointer and the size argument has no effect on what is released.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void delete(void* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void delete(void* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0, __std_exception_data* p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern int _finite(double p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void ReleaseBuffer(sbyte* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void InvokeNativeHelper();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int fclose(_iobuf* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* @new(ulong p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern int _isnan(double p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void DeleteArray(void* p0, ulong p1);

    /// <summary>
    /// Also bound to free, so any block released through this overload must come from the C runtime
    /// heap.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("msvcrt.dll", EntryPoint = "free", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void DeleteArray(void* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int Ivi_UnlockSession(uint p0, ushort* p1);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [System.Runtime.InteropServices.DllImport("nierr", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* nierr_Status_jsonSet(nierr_Status* p0, sbyte* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int Ivi_LockSession(uint p0, ushort* p1);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void InitializeCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void LeaveCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void EnterCriticalSection(_RTL_CRITICAL_SECTION* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int Ivi_GetAttributeViInt32(uint p0, sbyte* p1, uint p2, int p3, int* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern int niVNACalibration_close(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_FetchErrorCoefficients(uint p0, double p1, int p2, NIComplexNumber_struct* p3);

    [System.Runtime.InteropServices.DllImport("ivi", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern int Ivi_ClearErrorInfo(uint p0);

    [System.Runtime.InteropServices.DllImport("niVNACalibration", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_GetError(uint p0, int* p1, int p2, sbyte* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_FetchErrorCoefficientsByIndex(uint p0, int p1, int p2, NIComplexNumber_struct* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int NumericArrayResize(int p0, int p1, byte*** p2, ulong p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int Ivi_SetErrorInfo(uint p0, ushort p1, int p2, int p3, sbyte* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_CorrectMeasurements(int p0, NIComplexNumber_struct* p1, int p2, NIComplexNumber_struct* p3, int p4, NIComplexNumber_struct* p5, int p6, int* p7);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_WaveToSParameter(int p0, NIComplexNumber_struct* p1, int p2, NIComplexNumber_struct* p3, int p4, int* p5);

    [System.Runtime.InteropServices.DllImport("niVNACalibration", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_InitWithOptions(sbyte* p0, ushort p1, ushort p2, sbyte* p3, uint* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_GetAttributeViString(uint p0, sbyte* p1, uint p2, int p3, sbyte* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe tMeasurementGraph* ConstructMeasurementGraph(tMeasurementGraph* p0, uint p1, int p2, nierr.Status* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void DestroyMeasurementGraph(tMeasurementGraph* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int Ivi_GetAttributeViBoolean(uint p0, sbyte* p1, uint p2, int p3, ushort* p4);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int Ivi_GetAttributeViString(uint p0, sbyte* p1, uint p2, int p3, int p4, sbyte* p5);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_GetAttributeViInt32(uint p0, sbyte* p1, uint p2, int* p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int niVNACalibration_GetAttributeViReal64(uint p0, sbyte* p1, uint p2, double* p3);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* malloc(ulong p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void free(void* p0);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern uint GetLastError();

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int WideCharToMultiByte(uint p0, uint p1, char* p2, int p3, sbyte* p4, int p5, sbyte* p6, int* p7);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* NewArray(ulong p0, std.nothrow_t* p1);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern uint GetACP();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* @new(ulong p0, std.nothrow_t* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_objectItem(sbyte* p0, sbyte* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_getString(sbyte* p0, sbyte* p1, ulong* p2, sbyte** p3);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int strncmp(sbyte* p0, sbyte* p1, ulong p2);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* strncpy(sbyte* p0, sbyte* p1, ulong p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_getValue(sbyte* p0, jsonz_ParsedValue* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void delete(void* p0, std.nothrow_t* p1);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe long luaL_checkinteger(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_setfield(lua_State* p0, int p1, sbyte* p2);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_pushinteger(lua_State* p0, long p1);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_pushnil(lua_State* p0);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_settop(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int addEmbeddedModulesToPreloadTable(lua_State* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_insert(lua_State* p0, int p1);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void luaL_register(lua_State* p0, sbyte* p1, luaL_Reg* p2);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_pcall(lua_State* p0, int p1, int p2, int p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_getfield(lua_State* p0, int p1, sbyte* p2);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_close(lua_State* p0);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_error(lua_State* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_remove(lua_State* p0, int p1);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_pushstring(lua_State* p0, sbyte* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* lua_touserdata(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_call(lua_State* p0, int p1, int p2);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, char* p4, int p5);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* lua_tolstring(lua_State* p0, int p1, ulong* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe long lua_tointeger(lua_State* p0, int p1);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe lua_State* luaL_newstate();

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int luaopen_base(lua_State* p0);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_type(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* luaL_checklstring(lua_State* p0, int p1, ulong* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_isnumber(lua_State* p0, int p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int strerror_s(sbyte* p0, ulong p1, int p2);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int _strnicmp(sbyte* p0, sbyte* p1, ulong p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe _iobuf* utf8clib_fopen(sbyte* p0, sbyte* p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern int isspace(int p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* realloc(void* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool nierr_Status_assign(nierr_Status* p0, nierr_Status* p1, bool* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_endOfCompound(sbyte* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int jsonz_getInt32(sbyte* p0, int p1, sbyte** p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_nextArrayItem(sbyte* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_decodeString(sbyte* p0, ulong p1, sbyte* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_firstArrayItem(sbyte* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* strrchr(sbyte* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe char* utf8clib_mallocToUTF16(sbyte* p0);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int FindClose(void* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* utf8clib_mallocFromUTF16(char* p0);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int FindNextFileW(void* p0, _WIN32_FIND_DATAW* p1);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* FindFirstFileW(char* p0, _WIN32_FIND_DATAW* p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe double modf(double p0, double* p1);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe uint FormatMessageA(uint p0, void* p1, uint p2, uint p3, sbyte* p4, uint p5, sbyte** p6);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* LocalFree(void* p0);

    [System.Runtime.InteropServices.DllImport("SHELL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int SHGetFolderPathW(HWND__* p0, int p1, void* p2, uint p3, char* p4);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe uint GetTempPathW(uint p0, char* p1);

    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int RegQueryValueExW(HKEY__* p0, char* p1, uint* p2, uint* p3, byte* p4, uint* p5);

    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int RegCloseKey(HKEY__* p0);

    [System.Runtime.InteropServices.DllImport("ADVAPI32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int RegOpenKeyExW(HKEY__* p0, char* p1, uint p2, uint p3, HKEY__** p4);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern int __fpe_flt_rounds();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe _iobuf* __acrt_iob_func(uint p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void abort();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* strchr(sbyte* p0, int p1);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe double strtod(sbyte* p0, sbyte** p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int luaL_argerror(lua_State* p0, int p1, sbyte* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_pushvalue(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int luaL_checkoption(lua_State* p0, int p1, sbyte* p2, sbyte** p3);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_setmetatable(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_rawseti(lua_State* p0, int p1, int p2);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_toboolean(lua_State* p0, int p1);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* lua_typename(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_rawset(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_gettop(lua_State* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_checkstack(lua_State* p0, int p1);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_pushnumber(lua_State* p0, double p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void luaL_checkstack(lua_State* p0, int p1, sbyte* p2);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_rawgeti(lua_State* p0, int p1, int p2);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_pushboolean(lua_State* p0, int p1);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe double lua_tonumber(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* lua_newuserdata(lua_State* p0, ulong p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_createtable(lua_State* p0, int p1, int p2);

    [System.Runtime.InteropServices.DllImport("lua5.1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int lua_next(lua_State* p0, int p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_pushlightuserdata(lua_State* p0, void* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void lua_pushlstring(lua_State* p0, sbyte* p1, ulong p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int luaL_newmetatable(lua_State* p0, sbyte* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* luaL_checkudata(lua_State* p0, int p1, sbyte* p2);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe HINSTANCE__* LoadLibraryExW(char* p0, void* p1, uint p2);

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int FreeLibrary(HINSTANCE__* p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_addArray(sbyte* p0, sbyte* p1);

    [System.Runtime.InteropServices.DllImport("jsonz", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_addUInt32(sbyte* p0, sbyte* p1, uint p2);

    [System.Runtime.InteropServices.DllImport("jsonz", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_addInt32(sbyte* p0, sbyte* p1, int p2);

    [System.Runtime.InteropServices.DllImport("jsonz", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_addString(sbyte* p0, sbyte* p1, sbyte* p2);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe sbyte* jsonz_addObject(sbyte* p0, sbyte* p1);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe void* _getFiberPtrId();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void _cexit();

    [System.Runtime.InteropServices.DllImport("KERNEL32.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void Sleep(uint p0);

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged | System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void __security_init_cookie();

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [System.Runtime.InteropServices.DllImport("msvcrt.dll", SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurity()]
    internal static extern void terminate();

    /// <summary>
    /// Returns the bool that nierr_Status_setCode reports. convertExceptionToNierrStatus writes its
    /// JSON message only when this is true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool SetErrorStatusCode(nierr.Status* a, int code_)
    {
        return nierr_Status_setCode(((nierr_Status*)(a)), code_);
    }

    /// <summary>
    /// The status's first 32-bit field is its code. Any negative code is a failure, while 0 and
    /// positive codes both read as not failed: -1 gives true, and 0 and 5 give false.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsErrorStatusFailure(nierr.Status* a)
    {
        return *((int*)(a)) < 0;
    }

    internal static unsafe void NoOpMxlInfoBegin(MxlCore.MxlInfoBegin* a)
    {
    }

    /// <summary>
    /// Reinterprets the same address. The info-begin object and the JSON buffer start at one place,
    /// so the returned pointer aliases a rather than pointing to a copy.
    /// </summary>
    internal static unsafe JsonCore.JsonBuffer* GetMxlInfoBuffer(MxlCore.MxlInfoBegin* a)
    {
        return ((JsonCore.JsonBuffer*)(a));
    }

    internal static void NoOpHelper()
    {
    }

    /// <summary>
    /// Sets the code to 0 first and then sets the JSON detail to null, so afterwards
    /// IsErrorStatusOk is true and no earlier message remains. It returns the same status so calls
    /// can be chained.
    /// </summary>
    internal static unsafe nierr.Status* ClearErrorStatus(nierr.Status* a)
    {
        *((int*)(a)) = 0;
        nierr_Status_jsonSet(((nierr_Status*)(a)), ((sbyte*)(0)));
        return a;
    }

    /// <summary>
    /// Only a code of exactly 0 counts as OK. A positive code is neither OK here nor a failure in
    /// IsErrorStatusFailure.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsErrorStatusOk(nierr.Status* a)
    {
        return *((int*)(a)) == 0;
    }

    /// <summary>
    /// Packs two values into one word: the kind goes in bits 8 and up, and the language goes in the
    /// low 8 bits. For example, kind 2 and language 1 give 2 &lt;&lt; 8 | 1 = 0x201 = 513. Nothing
    /// masks the language, so a language value above 255 would spill into the kind bits.
    /// </summary>
    internal static uint MakeLanguageAde(MxlCore.Language lang, MxlCore.AdeKind ade)
    {
        return ((uint)(ade)) << 8 | ((uint)(lang));
    }

    /// <summary>
    /// Writes s into the first pointer-sized field of the elaboration. Only the pointer is stored,
    /// so the text must stay valid for as long as the elaboration uses it.
    /// </summary>
    internal static unsafe MxlCore.Elaboration* SetElaborationSource(MxlCore.Elaboration* a, sbyte* s)
    {
        *((sbyte**)(a)) = s;
        return a;
    }

    /// <summary>
    /// The wrapper is read as a SolverHandle, whose slot holds the GCHandle of the managed solver.
    /// The ten measured values (reference and test pairs for the load and for standards 2 to 5) and
    /// the source power pass through unchanged. The results come back only through pGammaS,
    /// pSourceOffsetModel and rStatus.
    /// </summary>
    internal static unsafe void SolveSourceMismatch(tSourceMismatchSolverWrapper* a, NIComplexNumber_struct refRxMeasLoad, NIComplexNumber_struct testRxMeasLoad, NIComplexNumber_struct refRxMeasStd2, NIComplexNumber_struct testRxMeasStd2, NIComplexNumber_struct refRxMeasStd3, NIComplexNumber_struct testRxMeasStd3, NIComplexNumber_struct refRxMeasStd4, NIComplexNumber_struct testRxMeasStd4, NIComplexNumber_struct refRxMeasStd5, NIComplexNumber_struct testRxMeasStd5, double sourcePowerVp, NIComplexNumber_struct* pGammaS, double* pSourceOffsetModel, nierr.Status* rStatus)
    {
        SolverHandle* ptr = (SolverHandle*)a;
        tSourceMismatchSolver instance = GetSolverFromHandle(ptr);
        instance.solveSystemOfEquationsForGammaS(refRxMeasLoad, testRxMeasLoad, refRxMeasStd2, testRxMeasStd2, refRxMeasStd3, testRxMeasStd3, refRxMeasStd4, testRxMeasStd4, refRxMeasStd5, testRxMeasStd5, sourcePowerVp, pGammaS, pSourceOffsetModel, rStatus);
    }

    /// <summary>
    /// Converts a wave magnitude to decibels as 20·log10. For example, 10 gives 20 dB, 1 gives 0
    /// dB, and 0.5 gives about -6.02 dB. A magnitude of 0 gives negative infinity and a negative
    /// magnitude gives NaN, which is how Math.Log10 behaves.
    /// </summary>
    internal static double waveTodB(double waveMag)
    {
        return (System.Math.Log10(waveMag) * 20.0);
    }

    internal static void NoOpInitializer()
    {
    }

    /// <summary>
    /// The vector's first field is the pointer to its first complex element, and it is returned as
    /// stored.
    /// </summary>
    internal static unsafe NIComplexNumber_struct* GetVectorBegin(std.NumpunctTag* a)
    {
        return (*(((NIComplexNumber_struct**)(a))));
    }

    /// <summary>
    /// Each complex element takes 16 bytes (two doubles), so element _Idx starts _Idx × 16 bytes
    /// past the begin pointer; index 3, for example, starts at byte 48. The caller must keep _Idx
    /// below the element count, because no check is made here.
    /// </summary>
    internal static unsafe NIComplexNumber_struct* GetVectorItem(std.NumpunctTag* a, ulong _Idx)
    {
        return ((NIComplexNumber_struct*)(((byte*)(*(((NIComplexNumber_struct**)(a))))) + _Idx * 16));
    }

    /// <summary>
    /// Frees the element block only when the begin pointer is set. The pointer itself is left as it
    /// was, so the vector must not be read or released again afterwards.
    /// </summary>
    internal static unsafe void ReleaseVector(std.NumpunctTag* a)
    {
        NIComplexNumber_struct* p = *((NIComplexNumber_struct**)(a));
        if (p != null)
        {
            DeleteArray(((void*)(p)));
        }
    }

    /// <summary>
    /// Leaves the critical section whose pointer EnterCriticalSectionHolder stored in the holder's
    /// first field. It must follow that call on the same holder, and the mutex is used directly as
    /// the critical section.
    /// </summary>
    internal static unsafe void LeaveCriticalSectionHolder(nVNACALIBRATION1450.nNIAPAL000.TraceSink* a)
    {
        LeaveCriticalSection(((_RTL_CRITICAL_SECTION*)(*((nVNACALIBRATION1450.nNIAPAL000.tFastMutex**)(a)))));
    }

    /// <summary>
    /// Stores the lock in the holder before entering it, so a later LeaveCriticalSectionHolder on
    /// the same holder releases exactly this lock. The call blocks until the lock is free. A thread
    /// that already owns a critical section enters it again, and it then needs one leave for each
    /// enter.
    /// </summary>
    internal static unsafe nVNACALIBRATION1450.nNIAPAL000.TraceSink* EnterCriticalSectionHolder(nVNACALIBRATION1450.nNIAPAL000.TraceSink* a, nVNACALIBRATION1450.nNIAPAL000.tFastMutex* @lock)
    {
        *((nVNACALIBRATION1450.nNIAPAL000.tFastMutex**)(a)) = @lock;
        EnterCriticalSection(((_RTL_CRITICAL_SECTION*)(@lock)));
        return a;
    }

    /// <summary>
    /// Replaces the solver held by the handle. Nothing happens when the new solver is the same
    /// object. Otherwise any old solver is disposed before the handle is pointed at the new one, so
    /// the handle owns the solver it holds. Passing null disposes the current solver and leaves the
    /// handle empty.
    /// </summary>
    internal static unsafe void SetSolverHandle(msclr.ClrHandle* a, tSourceMismatchSolver _new_ptr)
    {
        // Both sides are cast to object, so this is a reference comparison and an equal but
        // distinct solver still counts as new.
        if ((object)GetSolverFromHandle(((SolverHandle*)(a))) != (object)_new_ptr)
        {
            if ((object)GetSolverFromHandle(((SolverHandle*)(a))) != null)
            {
                global::System.IDisposable disposable = (global::System.IDisposable)GetSolverFromHandle(((SolverHandle*)(a)));
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            SetSolverInHandle(((SolverHandle*)(a)), _new_ptr);
        }
    }

    internal static unsafe void NoOpDisposeErr(HtlCore.err.dw* a)
    {
    }

    internal static unsafe HtlCore.err.dw* IdentityErr(HtlCore.err.dw* a)
    {
        return a;
    }

    /// <summary>
    /// The slot holds the IntPtr form of a GCHandle made by AllocateSolverHandle. The handle is
    /// rebuilt from that value and its target is cast back, giving null while no solver has been
    /// set.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe tSourceMismatchSolver GetSolverFromHandle(SolverHandle* a)
    {
        global::System.IntPtr gch = new System.IntPtr(*((void**)a));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)gch;
        return (tSourceMismatchSolver)gcHandle.Target;
    }

    /// <summary>
    /// Changes only the handle's target, while the slot value stays the same, so every holder of
    /// this slot sees the new solver. The old target is not disposed here; SetSolverHandle does
    /// that before calling this.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe SolverHandle* SetSolverInHandle(SolverHandle* a, tSourceMismatchSolver t)
    {
        global::System.IntPtr gch = new System.IntPtr(*((void**)a));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)gch;
        gcHandle.Target = t;
        return a;
    }

    /// <summary>
    /// Frees the GCHandle and nulls the slot, but the solver itself is not disposed. A solver that
    /// needs disposing must therefore be cleared through SetSolverHandle with null before this is
    /// called.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeSolverHandle(SolverHandle* a)
    {
        global::System.IntPtr gch = new System.IntPtr(*((void**)a));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)gch;
        gcHandle.Free();
        *((void**)a) = null;
    }

    /// <summary>
    /// The handle starts out empty (a null target) and gets its solver through SetSolverHandle; it
    /// must be freed with FreeSolverHandle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe SolverHandle* AllocateSolverHandle(SolverHandle* a)
    {
        // The handle is stored as a raw pointer so that native structures can carry it. Until
        // SetSolverInHandle runs, its target is null.
        global::System.IntPtr value = (global::System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *((void**)a) = value.ToPointer();
        return a;
    }

    /// <summary>
    /// Stores _Ptr as the begin pointer. Any block the vector held before is not freed by this
    /// call.
    /// </summary>
    internal static unsafe std.NumpunctTag* SetVectorBegin(std.NumpunctTag* a, NIComplexNumber_struct* _Ptr)
    {
        *(((NIComplexNumber_struct**)(a))) = _Ptr;
        return a;
    }

    /// <summary>
    /// Checks both out-pointers before touching the driver, and either one being null returns that
    /// negative code at once without opening a session. Error info left by earlier calls is cleared
    /// first, so any text fetched afterwards belongs to this initialisation.
    /// </summary>
    internal static unsafe int InitializeSession(sbyte* resourceName, ushort idQuery, ushort resetDevice, sbyte* optionString, uint* pNewSessionPtr, int errorBufferSize, sbyte* errorBuffer)
    {
        if (pNewSessionPtr == ((void*)(0)))
        {
            return -1074134952;
        }
        if (errorBuffer == ((void*)(0)))
        {
            return -1074134952;
        }
        Ivi_ClearErrorInfo(0);
        // The code from the driver is passed to WriteSessionErrorText, which reads the session
        // value just written to pNewSessionPtr, and then the code is returned unchanged.
        int errorCode = niVNACalibration_InitWithOptions(resourceName, idQuery, resetDevice, optionString, pNewSessionPtr);
        WriteSessionErrorText(errorCode, pNewSessionPtr, errorBufferSize, errorBuffer);
        return errorCode;
    }

    /// <summary>
    /// Left-multiplies each point's coefficient matrix by one fixed block-diagonal matrix made of
    /// 2×2 blocks [[0.5, 25], [0.5, -25]]. Each row pair (v, i) becomes (0.5v + 25i, 0.5v - 25i);
    /// for example, v = 1 and i = 0.02 give (1, 0). When rStatus already holds a negative code
    /// nothing runs, and errorCoefficientsAB is left as it was passed.
    /// </summary>
    internal static unsafe void ComputeErrorCoefficients(int numPoints, NationalInstruments.HFPlatform.Signal.VariableYofX<double, Extreme.Mathematics.LinearAlgebra.Complex.ComplexDenseMatrix> errorCoefficientsVI, ref NationalInstruments.HFPlatform.Signal.VariableYofX<double, Extreme.Mathematics.LinearAlgebra.Complex.ComplexDenseMatrix> errorCoefficientsAB, nierr.Status* rStatus)
    {
        if (*((int*)(rStatus)) >= 0)
        {
            // The size comes from the first point's matrix, so every point's matrix must have this
            // same row count. The count must be even because rows are filled in pairs, and Y must
            // hold at least numPoints matrices.
            int rowCountAB = errorCoefficientsVI.Y[0].RowCount;
            Extreme.Mathematics.LinearAlgebra.Complex.ComplexDenseMatrix coeffABtoVI = new Extreme.Mathematics.LinearAlgebra.Complex.ComplexDenseMatrix(rowCountAB, rowCountAB);
            // Only the 2×2 blocks on the diagonal are written, so each row pair of a point's
            // matrix mixes only with itself.
            for (int row = 0; row < rowCountAB; row += 2)
            {
                coeffABtoVI[row, row] = (Extreme.Mathematics.DoubleComplex)(0.5);
                coeffABtoVI[row, row + 1] = (Extreme.Mathematics.DoubleComplex)(25.0);
                coeffABtoVI[row + 1, row] = (Extreme.Mathematics.DoubleComplex)(0.5);
                coeffABtoVI[row + 1, row + 1] = (Extreme.Mathematics.DoubleComplex)(-25.0);
            }
            Extreme.Mathematics.LinearAlgebra.Complex.ComplexDenseMatrix[] coeffAB = new Extreme.Mathematics.LinearAlgebra.Complex.ComplexDenseMatrix[numPoints];
            for (int pointsI = 0; pointsI < numPoints; pointsI++)
            {
                coeffAB[pointsI] = Extreme.Mathematics.LinearAlgebra.Complex.ComplexDenseMatrix.Multiply(coeffABtoVI, errorCoefficientsVI.Y[pointsI]);
            }
            // The new signal reuses errorCoefficientsVI.X, so every output point lines up one to
            // one with the input point at the same x value.
            errorCoefficientsAB = new NationalInstruments.HFPlatform.Signal.VariableYofX<double, Extreme.Mathematics.LinearAlgebra.Complex.ComplexDenseMatrix>("errorCoefficientsAB", "frequency", errorCoefficientsVI.X, coeffAB);
        }
    }

    /// <summary>
    /// Frees the storage of a vector of 2-byte elements through ReleaseWordVector.
    /// </summary>
    internal static unsafe void ReleaseWordBuffer(std.WordVector* a)
    {
        ReleaseWordVector(a);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ComplexSetNotEquals(std.LocaleMark* a, std.LocaleMark* _Right)
    {
        return (*((std.LocaleGuard**)(a))) != (*((std.LocaleGuard**)(_Right)));
    }

    /// <summary>
    /// Returns the node-pointer array that the iterator currently points into.
    /// </summary>
    internal static unsafe tMeasurementGraphNode** GetNodeList(std.NodeIterator* a)
    {
        return (*(((tMeasurementGraphNode***)(a))));
    }

    /// <summary>
    /// Copies the vector's begin pointer into the iterator, so the iterator starts at the first
    /// node.
    /// </summary>
    internal static unsafe std.NodeIterator* CopyIterator(std.NodeVector* a, std.NodeIterator* b)
    {
        *((tMeasurementGraphNode***)(b)) = *((tMeasurementGraphNode***)(a));
        return b;
    }

    /// <summary>
    /// Frees only the storage of the node-pointer vector, at 8 bytes per element. The nodes those
    /// pointers lead to are not freed here.
    /// </summary>
    internal static unsafe void ReleaseNodeList(std.NodeVector* a)
    {
        ReleaseNodeVector(a);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EdgeListNotEquals(std.LocaleGuard* a, std.LocaleGuard* _Right)
    {
        return (*((std.EdgeVector**)(a))) != (*((std.EdgeVector**)(_Right)));
    }

    /// <summary>
    /// Returns the edge-pointer array the iterator currently points into.
    /// </summary>
    internal static unsafe tMeasurementGraphEdge** GetEdgeList(std.EdgeIterator* a)
    {
        return (*(((tMeasurementGraphEdge***)(a))));
    }

    /// <summary>
    /// Nulls the iterator's pointer so that it points at nothing.
    /// </summary>
    internal static unsafe std.EdgeIterator* ClearEdgeList(std.EdgeIterator* a)
    {
        *((std.EdgeIterator**)(a)) = null;
        return a;
    }

    /// <summary>
    /// Copies the vector's begin pointer into the iterator, so the iterator starts at the first
    /// edge.
    /// </summary>
    internal static unsafe std.EdgeIterator* CopyEdgeIterator(std.EdgeVector* a, std.EdgeIterator* b)
    {
        *((std.EdgeIterator**)(b)) = *((std.EdgeIterator**)(a));
        return b;
    }

    /// <summary>
    /// Each double takes 8 bytes, so element _Pos starts _Pos × 8 bytes past the begin pointer;
    /// position 5, for example, starts at byte 40. No bounds check is made.
    /// </summary>
    internal static unsafe double* GetDoubleAt(std.DoubleVector* a, ulong _Pos)
    {
        return ((double*)(((byte*)(*(((void**)(a))))) + _Pos * 8));
    }

    /// <summary>
    /// Frees one 40-byte block, because DeleteElements(pointer, 1, 40) passes 1 × 40 as the size.
    /// The pointer in the handle is left as it was.
    /// </summary>
    internal static unsafe void ReleaseDoubleBuffer(std.FacetHandle* a)
    {
        void* pointer = *((void**)(a));
        DeleteElements(pointer, 1ul, 40ul);
    }

    internal static unsafe std.LocaleMark* CopyIterator(std.NodeVector* a, std.LocaleMark* b)
    {
        *((std.LocaleGuard**)(b)) = *((std.LocaleGuard**)(a));
        return b;
    }

    internal static unsafe std.LocaleTag* CopyFacetIterator(std.FacetSlot* a, std.LocaleTag* b)
    {
        *((std.FacetSlot**)(b)) = *((std.FacetSlot**)(a));
        return b;
    }

    /// <summary>
    /// Frees the storage of an edge-pointer vector at 8 bytes per element; the edges themselves are
    /// not freed.
    /// </summary>
    internal static unsafe void ReleaseEdgeBuffer(std.EdgeVector* a)
    {
        ReleaseEdgeVector(a);
    }

    /// <summary>
    /// Each complex element takes 16 bytes, so position 2, for example, starts at byte 32 past the
    /// begin pointer.
    /// </summary>
    internal static unsafe NIComplexNumber_struct* GetComplexAt(std.ComplexVector* a, ulong _Pos)
    {
        return ((NIComplexNumber_struct*)(((byte*)(*(((void**)(a))))) + _Pos * 16));
    }

    /// <summary>
    /// Frees the complex vector's storage and nulls its three pointers, so releasing it a second
    /// time does nothing.
    /// </summary>
    internal static unsafe void ReleaseComplexBuffer(std.ComplexVector* a)
    {
        ReleaseComplexVector(a);
    }

    /// <summary>
    /// Frees the double vector's storage and nulls its three pointers.
    /// </summary>
    internal static unsafe void ReleaseMeasurementBuffer(std.DoubleVector* a)
    {
        ReleaseDoubleVector(a);
    }

    /// <summary>
    /// Reports the destination as enabled whatever its state.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool IsTraceDestinationEnabled(nVNACALIBRATION1450.nNIAPAL000.tConsoleTraceDestination* a)
    {
        return true;
    }

    internal static unsafe void NoOpTraceDestination(nVNACALIBRATION1450.nNIAPAL000.tConsoleTraceDestination* a)
    {
    }

    internal static unsafe void SetTraceArguments(nVNACALIBRATION1450.nNIAPAL000.tConsoleTraceDestination* a, int argc, sbyte** argv)
    {
    }

    /// <summary>
    /// Returns the code unchanged. LuaCheckIntegerPassThrough calls it between reading the argument
    /// and pushing the result.
    /// </summary>
    internal static int PassThroughCode(int oldCode)
    {
        return oldCode;
    }

    /// <summary>
    /// Destroys the session held in the first field. DestroySession ignores a null session, so an
    /// empty holder is accepted.
    /// </summary>
    internal static unsafe void ReleaseAutoTranslator(MxlCore.AutoTranslator* a)
    {
        nixlator.Session* pResource = *((nixlator.Session**)(a));
        DestroySession(pResource);
    }

    /// <summary>
    /// Frees the byte pointer in the first field through DeleteArray's one-argument form, which is
    /// bound to free. The field is not cleared afterwards.
    /// </summary>
    internal static unsafe void ReleaseUtf8Cursor(nisstutf8.@internal.Utf8Cursor* a)
    {
        void* _P = ((void*)(*((sbyte**)(a))));
        DeleteArray(_P);
    }

    /// <summary>
    /// Same release as for the cursor: the pointer in the first field goes to free and the field is
    /// left set.
    /// </summary>
    internal static unsafe void ReleaseUtf8Buffer(nisstutf8.@internal.Utf8Buffer* a)
    {
        void* _P = ((void*)(*((sbyte**)(a))));
        DeleteArray(_P);
    }

    /// <summary>
    /// Gives the length in bytes of the UTF-8 sequence that starts with this lead byte, chosen from
    /// its high bits. 0xxxxxxx gives 1, 110xxxxx gives 2, 1110xxxx gives 3 and 11110xxx gives 4. A
    /// continuation byte (10xxxxxx) or any byte from 0xF8 up gives 0. For example, 0xE2 &amp; 0xF0
    /// = 0xE0 gives 3. Only the lead byte is read.
    /// </summary>
    internal static unsafe long Utf8SequenceLength(sbyte* lead_it)
    {
        sbyte leadChar = *lead_it;
        if (((byte)(leadChar)) < 128)
        {
            return 1;
        }
        // The masked values are compared as signed bytes, so -64, -32 and -16 stand for 0xC0, 0xE0
        // and 0xF0.
        if (((sbyte)((((byte)(leadChar)) & 224))) == -64)
        {
            return 2;
        }
        if (((sbyte)((((byte)(leadChar)) & 240))) == -32)
        {
            return 3;
        }
        if (((sbyte)((((byte)(leadChar)) & 248))) == -16)
        {
            return 4;
        }
        return 0;
    }

    /// <summary>
    /// Lua C function. It reads argument 1 with luaL_checkinteger, which raises a Lua error when
    /// the argument cannot be read as a number. It then narrows the value to 32 bits without
    /// overflow checking, so 2^32 + 5 becomes 5, and pushes it back. Returning 1 tells Lua there is
    /// one result.
    /// </summary>
    internal static unsafe int LuaCheckIntegerPassThrough(lua_State* L)
    {
        int code = ((int)(luaL_checkinteger(L, 1)));
        code = PassThroughCode(code);
        lua_pushinteger(L, code);
        return 1;
    }

    /// <summary>
    /// Releases the fault's byte storage, read at the same address as a span.
    /// </summary>
    internal static unsafe void ReleaseHtlFault(HtlCore.err.HtlFault* a)
    {
        ReleaseSpan(((HtlCore.HtlSpan*)(a)));
    }

    internal static unsafe void NoOpCheckLuaStack(nixlatorlua.CheckLuaStack* a)
    {
    }

    /// <summary>
    /// Closes the Lua state only when the pointer is non-null. The field itself is left set, so
    /// CloseSession nulls session-&gt;lua afterwards.
    /// </summary>
    internal static unsafe void AutoDestroyLuaClose(nixlatorlua.w.__l2.AutoDestroyLua* a)
    {
        if ((*((void**)(a))) != ((void*)(0)))
        {
            lua_close(((lua_State*)(*((void**)(a)))));
        }
    }

    internal static unsafe void NoOpErrno(nierr.CErrno* a)
    {
    }

    /// <summary>
    /// Hands the directory to tinydir_close, which returns at once for null.
    /// </summary>
    internal static unsafe void CloseTinyDir(nixlator.AutoTinyDir* a)
    {
        nixlator.tinydir_s* pResource = *((nixlator.tinydir_s**)(a));
        tinydir_close(pResource);
    }

    /// <summary>
    /// Calls fclose on the stored file without a null check, so the holder must hold an open file.
    /// </summary>
    internal static unsafe void CloseFileHandle(nixlator.o.__l2.FileAutoPtr* a)
    {
        fclose(((_iobuf*)(*((void**)(a)))));
    }

    /// <summary>
    /// Passes the stored pointer to the two-argument delete, which is bound to free, so the edge
    /// must have been allocated on the C runtime heap.
    /// </summary>
    internal static unsafe void DeleteXlatorEdge(nixlator.XlatorEdge* a)
    {
        void* pVoid = *((void**)(a));
        delete(pVoid, 4368);
    }

    /// <summary>
    /// Released the same way as an edge, through the two-argument delete bound to free.
    /// </summary>
    internal static unsafe void DeleteXlatorNode(nixlator.XlatorNode* a)
    {
        void* pVoid = *((void**)(a));
        delete(pVoid, 4720);
    }

    internal static unsafe void delete(void* A_0, void* A_1)
    {
    }

    /// <summary>
    /// True for any character that isspace does not count as whitespace.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsNotSpace(sbyte c)
    {
        return isspace(c) == 0;
    }

    /// <summary>
    /// Tells whether a character may appear in a token. It is false for whitespace, the NUL
    /// terminator and the backslash (92), and true for everything else, quotes included.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsJsonTokenChar(sbyte c)
    {
        int t;
        if (isspace(c) != 0 || c == 0 || c == 92)
        {
            t = 0;
        }
        else
        {
            t = 1;
        }
        return t != 0;
    }

    /// <summary>
    /// Unloads the library only when the slot is non-null and then nulls the slot, so a second call
    /// does nothing.
    /// </summary>
    internal static unsafe void UnloadDynamicLibrary(nidynlib.AutoLib* a)
    {
        void* dynlib = *((void**)(a));
        if (dynlib != null)
        {
            nidynlib_unload(((HINSTANCE__*)(dynlib)));
            *((void**)(a)) = null;
        }
    }

    internal static unsafe void NoOpXlator(nixlator_Xlator* A_0)
    {
    }

    /// <summary>
    /// Releases the error info as a queue of spans: each span's storage first, then the span array.
    /// </summary>
    internal static unsafe void ReleaseHtlErrorInfo(HtlCore.err.HtlErrorInfo* a)
    {
        ReleaseQueue(((HtlCore.HtlQueue*)(a)));
    }

    /// <summary>
    /// A null session is ignored. Otherwise CloseSession releases the Lua state and the buffer
    /// before the 120-byte session block itself is freed, so the session must not be used after
    /// this call.
    /// </summary>
    internal static unsafe void DestroySession(nixlator.Session* session)
    {
        if (session != ((void*)(0)))
        {
            CloseSession(session);
            delete(session, 120);
        }
    }

    internal static unsafe void NoOpIni(ItlCore.ItlMarker* a)
    {
    }

    internal static unsafe void NoOpHbError(HtlCore.err.hb* a)
    {
    }

    internal static unsafe void NoOpHcError(HtlCore.err.hc* a)
    {
    }

    /// <summary>
    /// Passing size 0 makes ReallocateXlatorBuffer free the buffer. The holder's pointer is not
    /// cleared here.
    /// </summary>
    internal static unsafe void FreeXlatorBuffer(nixlator.json1.q.__l2.AutoFreeXlatorBuf* a)
    {
        sbyte* pXlatorBuf = *((sbyte**)(a));
        ReallocateXlatorBuffer(pXlatorBuf, 0, ((void*)(0)), ((void*)(0)));
    }

    internal static unsafe void NoOpHm(HtlCore.hm* a)
    {
    }

    /// <summary>
    /// Calls free on the stored pointer. free of a null pointer does nothing, so an empty holder is
    /// accepted.
    /// </summary>
    internal static unsafe void FreeCharPtr(j.__l2.AutoFreeCharPtr* a)
    {
        void* _P = ((void*)(*((sbyte**)(a))));
        free(_P);
    }

    internal static unsafe void NoOpHresultError(nierr.HRESULTError* a)
    {
    }

    internal static unsafe void NoOpHx(HtlCore.hx* a)
    {
    }

    /// <summary>
    /// Counts leading zero bits by testing the top 16, 8, 4, 2 and 1 bits in turn and shifting the
    /// value left past each empty part. For x = 1 it adds 16, 8, 4, 2 and 1 to reach 31, finds bit
    /// 30 set and returns 31. For x = 0 it reaches 31 with bit 30 still clear and returns 32, and
    /// 0x80000000 passes every test and returns 0.
    /// </summary>
    internal static int CountLeadingZeros(uint x)
    {
        int i = 0;
        if ((x & 4294901760) == 0)
        {
            i = i + 16;
            x = x << 16;
        }
        if ((x & 4278190080) == 0)
        {
            i = i + 8;
            x = x << 8;
        }
        if ((x & 4026531840) == 0)
        {
            i = i + 4;
            x = x << 4;
        }
        if ((x & 3221225472) == 0)
        {
            i = i + 2;
            x = x << 2;
        }
        // After the earlier shifts, the top two bits can both be clear only if x was 0, which is
        // the case that returns 32.
        if ((x & 2147483648) == 0)
        {
            i = i + 1;
            if ((x & 1073741824) == 0)
            {
                return 32;
            }
        }
        return i;
    }

    /// <summary>
    /// Counts the trailing zero bits of *y and shifts *y right by that many, so on return *y is
    /// odd. The low three bits are tried first: 6 gives 1 with *y = 3, 4 gives 2 with *y = 1, and
    /// an odd value gives 0 with *y unchanged. Other values go through the 16, 8, 4, 2 and 1-bit
    /// tests, so 8 gives 3 with *y = 1. Zero returns 32 and *y stays 0.
    /// </summary>
    internal static unsafe int CountTrailingZeros(uint* y)
    {
        uint x = ((uint)(*((int*)(y))));
        if ((x & 7) != 0)
        {
            if ((x & 1) != 0)
            {
                return 0;
            }
            if ((x & 2) != 0)
            {
                *((uint*)(y)) = x >> 1;
                return 1;
            }
            *((uint*)(y)) = x >> 2;
            return 2;
        }
        int n = 0;
        if ((x & 65535) == 0)
        {
            n = 16;
            x = x >> 16;
        }
        if ((x & 255) == 0)
        {
            n = n + 8;
            x = x >> 8;
        }
        if ((x & 15) == 0)
        {
            n = n + 4;
            x = x >> 4;
        }
        if ((x & 3) == 0)
        {
            n = n + 2;
            x = x >> 2;
        }
        if ((x & 1) == 0)
        {
            n = n + 1;
            x = x >> 1;
            if (x == 0)
            {
                return 32;
            }
        }
        *((uint*)(y)) = x;
        return n;
    }

    /// <summary>
    /// Returns 1 for characters that may occur in a number token: digits, '+', '-', '.' and
    /// letters. ch + 208 wraps '0' (48) to 0 and '9' (57) to 9. OR-ing with 32 folds upper case to
    /// lower, and b + 159 wraps 'a' (97) to 0. Values up to 24 are accepted, which means 'a' to 'y'
    /// in either case; 'z' gives 25 and is rejected.
    /// </summary>
    internal static int IsNumberChar(sbyte ch)
    {
        if (((byte)((((byte)(ch)) + 208))) <= 9)
        {
            return 1;
        }
        switch (ch)
        {
        case 43:
        case 45:
        case 46:
            return 1;
        }
        sbyte b = ((sbyte)((((byte)(ch)) | 32)));
        int r;
        if (((byte)((((byte)(b)) + 159))) > 24)
        {
            r = 0;
        }
        else
        {
            r = 1;
        }
        return r;
    }

    /// <summary>
    /// Must run before any JSON number is written. Until then jsonNumberFormat is null, and
    /// ToString then falls back to the current culture, which may use a comma as the decimal point.
    /// </summary>
    internal static void fpconv_init()
    {
        InitializeJsonNumberFormat();
    }

    /// <summary>
    /// Writes elements 1 to array_length in order, with the comma flag putting a separator before
    /// every element except the first. A length of 0 writes "[]". The table must be on top of the
    /// stack when this is called.
    /// </summary>
    internal static unsafe void EncodeJsonArray(lua_State* l, json_config_t* cfg, int current_depth, strbuf_t* json, int array_length)
    {
        AppendJsonChar(json, ((sbyte)('[')));
        int comma = 0;
        for (int i = 1; i <= array_length; i++)
        {
            if (comma != 0)
            {
                AppendJsonChar(json, ((sbyte)(',')));
            }
            else
            {
                comma = 1;
            }
            // rawgeti pushes element i without running metamethods, and settop(l, -2) pops it
            // after encoding, so the table is back on top for the next index.
            lua_rawgeti(l, -1, i);
            EncodeJsonValue(l, cfg, current_depth, json);
            lua_settop(l, -2);
        }
        AppendJsonChar(json, ((sbyte)(']')));
    }

    /// <summary>
    /// Gives the value of one hex digit, or -1 for anything else. '0' to '9' give 0 to 9. After
    /// OR-ing with 32 folds case, 'a' to 'f' give 10 to 15, for example 'B' becomes 'b' (98) and 98
    /// - 87 = 11.
    /// </summary>
    internal static int HexDigitValue(sbyte hex)
    {
        if (((byte)((((byte)(hex)) + 208))) <= 9)
        {
            return (hex - 48);
        }
        hex = ((sbyte)((((byte)(hex)) | 32)));
        if (((byte)((((byte)(hex)) + 159))) <= 5)
        {
            return (hex - 87);
        }
        return -1;
    }

    /// <summary>
    /// Compares both arguments as 64-bit integers read by luaL_checkinteger, which raises a Lua
    /// error for a non-number. It pushes one boolean result.
    /// </summary>
    internal static unsafe int LuaEquals(lua_State* L)
    {
        int r = ((CheckIntegerArgument(L, 1) == CheckIntegerArgument(L, 2))) ? 1 : 0;
        lua_pushboolean(L, r);
        return 1;
    }

    /// <summary>
    /// Same argument rules as LuaEquals, but the boolean pushed is whether argument 1 is below
    /// argument 2.
    /// </summary>
    internal static unsafe int LuaLessThan(lua_State* L)
    {
        int r = ((CheckIntegerArgument(L, 1) < CheckIntegerArgument(L, 2))) ? 1 : 0;
        lua_pushboolean(L, r);
        return 1;
    }

    /// <summary>
    /// lua_tonumber returns 0 for a value that is neither a number nor a numeric string, so no
    /// error is raised and "x" compared with 0 counts as equal.
    /// </summary>
    internal static unsafe int LuaEqualsFloat(lua_State* L)
    {
        int r = ((GetNumberArgument(L, 1) == GetNumberArgument(L, 2))) ? 1 : 0;
        lua_pushboolean(L, r);
        return 1;
    }

    internal static unsafe int LuaLessThanFloat(lua_State* L)
    {
        int r = ((GetNumberArgument(L, 1) < GetNumberArgument(L, 2))) ? 1 : 0;
        lua_pushboolean(L, r);
        return 1;
    }

    internal static unsafe void nidynlib_unload(HINSTANCE__* dynlib)
    {
        FreeLibrary(dynlib);
    }

    /// <summary>
    /// The overloads pick the member writer by the type of the value: a string, an int or a uint.
    /// Each writer reserves room in the status JSON before it writes.
    /// </summary>
    internal static unsafe sbyte* AddJsonValue(sbyte* ins, sbyte* key, sbyte* val, JsonCore.GrowSpec* growSpec)
    {
        return AddJsonStringMember(ins, key, val, growSpec);
    }

    internal static unsafe sbyte* AddJsonValue(sbyte* ins, sbyte* key, int val, JsonCore.GrowSpec* growSpec)
    {
        return AddJsonInt32Member(ins, key, val, growSpec);
    }

    internal unsafe static sbyte* AddJsonInt(sbyte* ins, sbyte* key, int val, JsonCore.GrowSpec* growSpec)
    {
        return AddJsonInt32Member(ins, key, val, growSpec);
    }

    internal static unsafe sbyte* AddJsonValue(sbyte* ins, sbyte* key, uint val, JsonCore.GrowSpec* growSpec)
    {
        return AddJsonUInt32Member(ins, key, val, growSpec);
    }

    /// <summary>
    /// Used when cleanup after a failed load fails too. The new exception keeps both the first
    /// exception and the one from cleanup, and nestedException may be null when the cleanup error
    /// was not a System.Exception.
    /// </summary>
    internal static void ThrowNestedLoadException(System.Exception innerException, System.Exception nestedException)
    {
        string text = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
        System.Exception ex = new ManagedBridge.ModuleLoadExceptionHandlerException(text, innerException, nestedException);
        throw ex;
    }

    internal static void ThrowLoadException(string errorMessage)
    {
        ManagedBridge.ModuleLoadException innerException = new ManagedBridge.ModuleLoadException(errorMessage);
        throw innerException;
    }

    internal static void ThrowLoadException(string errorMessage, System.Exception innerException)
    {
        System.Exception ex = new ManagedBridge.ModuleLoadException(errorMessage, innerException);
        throw ex;
    }

    /// <summary>
    /// Adds the handler to the module uninitializer's list; RegisterUnloadEventsFailed uses this
    /// for OnProcessExit.
    /// </summary>
    internal static void RegisterUnloadHandler(System.EventHandler handler)
    {
        ManagedBridge.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// True when the recorded native entry reason is above 1. With the starting value uint.MaxValue
    /// this gives true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint r = ((uint)(__scrt_native_dllmain_reason));
        int l;
        if (r > 1)
        {
            l = 1;
        }
        else
        {
            l = 0;
        }
        return l != 0;
    }

    [System.Security.SecuritySafeCritical()]
    internal static unsafe int KeepAliveCookie(void* cookie)
    {
        System.GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when exit work is left. That means the app-domain list when it exists and is not
    /// skipped, or the process list when it exists, is not skipped and the native start-up state
    /// reads uninitialized. RunExitList nulls the app-domain list after running it, so after
    /// RunAppExitCallback only the process-list test can make this true.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool ShouldRunExitCallbacks()
    {
        return (HasAppDomainExitList() && !skipAppDomainExit) || (HasProcessExitList() && !skipProcessExit && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
    }

    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsShutdownFlagSet()
    {
        return shutdownFlag;
    }

    internal static void ResetShutdownRequested()
    {
        shutdownRequested = 0;
    }

    internal static void ResetModuleProgress()
    {
        exitCallbackRan = 0;
    }

    internal static void ResetStartupSucceeded()
    {
        startupSucceeded = false;
    }

    internal static void ResetUnloadProgress()
    {
        unloadProgress = ((ManagedBridge.Progress)(0));
    }

    internal static void ResetLoadProgress()
    {
        moduleProgress = ((ManagedBridge.Progress)(0));
    }

    internal static void ResetExitProgress()
    {
        exitProgress = ((ManagedBridge.Progress)(0));
    }

    internal static void ResetAppDomainProgress()
    {
        appDomainProgress = ((ManagedBridge.Progress)(0));
    }

    /// <summary>
    /// Sets this stage's load-error text before making the app-domain exit list. If making the list
    /// throws, InitializeLanguageSupport reports this text.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe void InitializeAppDomainFailed(ManagedBridge.LanguageSupport* a)
    {
        string errorMessage = "The C++ module failed to load while attempting to initialize the default appdomain.\n";
        SetLoadErrorMessage(((LanguageSupportHandle*)(a)), errorMessage);
        InitializeDefaultAppDomain();
    }

    /// <summary>
    /// Sets this stage's load-error text before registering OnProcessExit, so a failure while
    /// registering is reported with this text.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal static unsafe void RegisterUnloadEventsFailed(ManagedBridge.LanguageSupport* a)
    {
        string errorMessage = "The C++ module failed to load during registration for the unload events.\n";
        SetLoadErrorMessage(((LanguageSupportHandle*)(a)), errorMessage);
        RegisterUnloadHandler(new System.EventHandler(OnProcessExit));
    }

    [System.Security.SecurityCritical()]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs the process exit list, which holds ResetModuleState from RegisterAtExit, and clears
    /// skipAppDomainExit and skipProcessExit. _cexit is called at most once, because
    /// nativeRuntimeStarted is cleared next to resetting the start-up state to 0. The cookie is not
    /// used, and 0 is returned.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe int RunExitCleanup(void* cookie)
    {
        _exit_callback();
        skipAppDomainExit = false;
        if (nativeRuntimeStarted)
        {
            _cexit();
            __scrt_current_native_startup_state = ((__scrt_native_startup_state)(0));
            nativeRuntimeStarted = false;
        }
        skipProcessExit = false;
        return 0;
    }

    /// <summary>
    /// Does nothing until a full load has set shutdownRequested to 1, and Interlocked.Exchange then
    /// lets one caller through. lockRequestCount is decremented and tested before the app-domain
    /// list runs, and the process list is torn down only when that decrement reached 0. For
    /// example, one load gives 1 → 0, so both lists run.
    /// </summary>
    [System.Security.SecurityCritical()]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    [System.Runtime.ConstrainedExecution.PrePrepareMethod()]
    internal static void OnProcessExit(object sender, System.EventArgs e)
    {
        if (shutdownRequested != 0)
        {
            if (System.Threading.Interlocked.Exchange(ref exitCallbackRan, 1) == 0)
            {
                bool lock_req_count_is_zero = System.Threading.Interlocked.Decrement(ref lockRequestCount) == 0;
                RunAppExitCallback();
                if (lock_req_count_is_zero)
                {
                    TeardownModule();
                }
            }
        }
    }

    /// <summary>
    /// Undoes a load that threw after lockRequestCount was taken. It does the same decrement,
    /// app-domain list and possible teardown as OnProcessExit, without the once-only guard. An
    /// exception from this cleanup is turned into a nested load exception that carries the first
    /// error, so the caller never sees the cleanup error alone.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void AbortLoadCleanup(ManagedBridge.LanguageSupport* a, System.Exception innerException)
    {
        try
        {
            bool lock_req_count_is_zero = System.Threading.Interlocked.Decrement(ref lockRequestCount) == 0;
            RunAppExitCallback();
            if (lock_req_count_is_zero)
            {
                TeardownModule();
            }
        }
        catch (System.Exception exception)
        {
            ThrowNestedLoadException(innerException, exception);
        }
        catch
        {
            ThrowNestedLoadException(innerException, null);
        }
    }

    /// <summary>
    /// Gives the support structure a GCHandle with no target, which SetLoadErrorMessage later
    /// points at the current text.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe ManagedBridge.LanguageSupport* AllocateLanguageSupport(ManagedBridge.LanguageSupport* a)
    {
        AllocateLanguageSupportHandle(((LanguageSupportHandle*)(a)));
        return a;
    }

    /// <summary>
    /// Frees the support structure's GCHandle. The static constructor calls this in a finally
    /// block, so it runs whether loading succeeded or threw.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe void ReleaseLanguageSupport(ManagedBridge.LanguageSupport* a)
    {
        FreeLanguageSupportHandle(((LanguageSupportHandle*)(a)));
    }

    /// <summary>
    /// The load-error text acts as a record of which stage was running, since each stage sets it
    /// before doing its work. On failure the last text set becomes the message of the
    /// ModuleLoadException, and the caught exception becomes its inner exception.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    [System.Runtime.ConstrainedExecution.ReliabilityContract(System.Runtime.ConstrainedExecution.Consistency.WillNotCorruptState, System.Runtime.ConstrainedExecution.Cer.Success)]
    internal static unsafe void InitializeLanguageSupport(ManagedBridge.LanguageSupport* a)
    {
        // Tells the catch blocks whether lockRequestCount was incremented, so that cleanup undoes
        // only a count that was actually taken.
        bool log_thread_as_taking_lock_req = false;
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            string errorMessage = "The C++ module failed to load.\n";
            SetLoadErrorMessage(((LanguageSupportHandle*)(a)), errorMessage);
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            // The increment and the flag are set in the finally block of a constrained region,
            // where a thread abort cannot fall between them, so the count and the flag stay in
            // step.
            try
            {
            }
            finally
            {
                System.Threading.Interlocked.Increment(ref lockRequestCount);
                log_thread_as_taking_lock_req = true;
            }
            RunLoadStages(a);
        }
        catch (System.Exception exception)
        {
            if (log_thread_as_taking_lock_req)
            {
                AbortLoadCleanup(a, exception);
            }
            string errorMessage = GetLoadErrorMessage(((LanguageSupportHandle*)(a)));
            ThrowLoadException(errorMessage, exception);
        }
        catch
        {
            if (log_thread_as_taking_lock_req)
            {
                AbortLoadCleanup(a, null);
            }
            string errorMessage = GetLoadErrorMessage(((LanguageSupportHandle*)(a)));
            ThrowLoadException(errorMessage, null);
        }
    }

    /// <summary>
    /// Reads the message back from the GCHandle in the support handle. The result is null until
    /// SetLoadErrorMessage has run.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    internal static unsafe string GetLoadErrorMessage(LanguageSupportHandle* a)
    {
        global::System.IntPtr gch = new System.IntPtr(*((void**)a));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)gch;
        return (string)gcHandle.Target;
    }

    /// <summary>
    /// Points the same handle at the new text, replacing the previous stage's message.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe LanguageSupportHandle* SetLoadErrorMessage(LanguageSupportHandle* a, string t)
    {
        global::System.IntPtr gch = new System.IntPtr(*((void**)a));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)gch;
        gcHandle.Target = t;
        return a;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeLanguageSupportHandle(LanguageSupportHandle* a)
    {
        global::System.IntPtr gch = new System.IntPtr(*((void**)a));
        System.Runtime.InteropServices.GCHandle gcHandle = (System.Runtime.InteropServices.GCHandle)gch;
        gcHandle.Free();
        *((void**)a) = null;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecuritySafeCritical()]
    internal static unsafe LanguageSupportHandle* AllocateLanguageSupportHandle(LanguageSupportHandle* a)
    {
        global::System.IntPtr value = (global::System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null);
        *((void**)a) = value.ToPointer();
        return a;
    }

    /// <summary>
    /// Puts ResetModuleState at the end of the process exit list, so it runs first when RunExitList
    /// walks the list backwards. Its -1 result for a missing list is ignored, which is why this
    /// must follow _initatexit_m.
    /// </summary>
    internal static unsafe void RegisterAtExit()
    {
        _atexit_m((delegate*<void>)(&ResetModuleState));
    }

    /// <summary>
    /// Rebuilds the GCHandle from gcHandleCookie and returns it boxed, so null can stand for no
    /// handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe System.ValueType GetThreadValue()
    {
        if (gcHandleCookie != null)
        {
            global::System.IntPtr gch = new System.IntPtr(gcHandleCookie);
            return (System.ValueType)System.Runtime.InteropServices.GCHandle.FromIntPtr(gch);
        }
        return null;
    }

    /// <summary>
    /// Clears the cookie and stores a new handle to value. IncrementInitCount calls this only when
    /// HasThreadValue is false.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void SetThreadValue(object value)
    {
        gcHandleCookie = null;
        StoreThreadValue(value);
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool HasThreadValue()
    {
        return GetThreadValueObject() != null;
    }

    /// <summary>
    /// The first caller creates the lock object and starts the count at 0 before adding 1, and
    /// later callers only add 1. For example, making two exit lists gives a count of 2. The first
    /// RunExitList then leaves 1, and the second reaches 0 and frees the handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void IncrementInitCount()
    {
        bool flag = HasThreadValue();
        if (!flag)
        {
            SetThreadValue(new object());
            initRefCount = 0;
        }
        initRefCount = initRefCount + 1;
    }

    /// <summary>
    /// At 0 the handle is freed and the cookie nulled, so HasThreadValue turns false and the Try
    /// lock methods stop locking.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void DecrementInitCount()
    {
        initRefCount = initRefCount - 1;
        int l = initRefCount;
        if (l == 0)
        {
            FreeThreadValue();
        }
    }

    /// <summary>
    /// Monitor.Enter throws ArgumentNullException for a null object, so this must only run while
    /// the lock object exists; TryEnterThreadLock checks that first.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void EnterThreadLock()
    {
        object obj = GetThreadValueObject();
        System.Threading.Monitor.Enter(obj);
    }

    /// <summary>
    /// Must be paired with an earlier EnterThreadLock on the same thread, because Monitor.Exit
    /// throws when the lock is not held.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void ExitThreadLock()
    {
        object obj = GetThreadValueObject();
        System.Threading.Monitor.Exit(obj);
    }

    /// <summary>
    /// Locks only when the lock object exists and reports whether it did, so the caller calls
    /// TryExitThreadLock only when this returned true.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryEnterThreadLock()
    {
        bool hold = false;
        if (HasThreadValue())
        {
            EnterThreadLock();
            hold = true;
        }
        return hold;
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool TryExitThreadLock()
    {
        bool hold = false;
        if (HasThreadValue())
        {
            ExitThreadLock();
            hold = true;
        }
        return hold;
    }

    /// <summary>
    /// Takes one init count and reports whether the lock object exists afterwards; each count taken
    /// here is given back by ReleaseInitCount.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EnsureInitialized()
    {
        IncrementInitCount();
        return HasThreadValue();
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe void ReleaseInitCount()
    {
        DecrementInitCount();
    }

    /// <summary>
    /// Makes the process exit list. 256 bytes give 32 slots of 8 bytes for function pointers, and
    /// begin and end start equal and encoded, so the list starts empty. It returns 1 when the list
    /// was made and 0 otherwise.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (EnsureInitialized())
        {
            global::System.IntPtr memory = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_m = ((void**)(EncodePointer(memory.ToPointer())));
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32;
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Makes the app-domain list the same way as _initatexit_m, but it returns 1 whether or not the
    /// list was made.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe int _initatexit_app_domain()
    {
        if (EnsureInitialized())
        {
            global::System.IntPtr memory = System.Runtime.InteropServices.Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = ((void**)(EncodePointer(memory.ToPointer())));
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }

    /// <summary>
    /// Finds this module through a marker type that it contains.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    internal static System.ModuleHandle GetThisModuleHandle()
    {
        return typeof(ManagedBridge.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer's numeric value as a metadata method token in this module, resolves it,
    /// and returns that method's native entry point as a function pointer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.Security.SecurityCritical()]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        global::System.IntPtr functionPointer;
        System.ModuleHandle module = GetThisModuleHandle();
        System.RuntimeMethodHandle method = module.ResolveMethodHandle(((int)((nint)(methodToken))));
        functionPointer = method.GetFunctionPointer();
        return (delegate*<void*>)(functionPointer.ToPointer());
    }

    /// <summary>
    /// EncodePointer form of the first slot of the process exit list. It is null before
    /// _initatexit_m has run and after RunExitList has run the list.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void** __onexitbegin_m;
    /// <summary>
    /// EncodePointer form of the slot one past the last entry of the process list. _atexit_m moves
    /// it forward by one slot for each entry added.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe void** __onexitend_m;
    /// <summary>
    /// Capacity of the process list in slots: 32 at creation, doubled by _atexit_m each time the
    /// list is full.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static ulong __exit_list_size_m;
    /// <summary>
    /// Value returned by IsShutdownFlagSet.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool shutdownFlag;
    /// <summary>
    /// While true, ShouldRunExitCallbacks ignores the app-domain list; RunExitCleanup clears it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool skipAppDomainExit;
    /// <summary>
    /// Set by RunLoadStages once the process exit list exists. RunExitCleanup calls _cexit only
    /// while it is true and clears it afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool nativeRuntimeStarted;
    /// <summary>
    /// Same as skipAppDomainExit, but for the process list.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool skipProcessExit;
    /// <summary>
    /// Count of module loads that may still tear the module down. InitializeLanguageSupport
    /// increments it, OnProcessExit or AbortLoadCleanup decrements it, and TeardownModule runs only
    /// when a decrement reaches 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int lockRequestCount;
    /// <summary>
    /// Start-up state tested by ShouldRunExitCallbacks; RunExitCleanup resets it to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;
    // No native DllMain runs in a managed host, so the reason never reads as attach or detach.
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;
    /// <summary>
    /// Number format used for every JSON number the encoder writes; InitializeJsonNumberFormat sets
    /// it.
    /// </summary>
    internal static System.Globalization.NumberFormatInfo jsonNumberFormat;

    // E_FAIL, for an exception whose HResult is not a failure code.
    private const int kGenericFailureCode = unchecked((int)0x80004005);

    /// <summary>
    /// The module load, run on the first use of Module1.
    /// </summary>
    [System.Security.SecuritySafeCritical()]
    static unsafe Module1()
    {
        ManagedBridge.LanguageSupport languageSupport;
        // The support handle lives in this frame and holds the load-error text. The finally block
        // frees it even when InitializeLanguageSupport throws.
        AllocateLanguageSupport(&languageSupport);
        try
        {
            InitializeLanguageSupport(&languageSupport);
        }
        finally
        {
            ReleaseLanguageSupport(&languageSupport);
        }
    }

    /// <summary>
    /// The status gets a failure code (the exception's HResult when that is negative) and, as its
    /// JSON, an object whose "message" member is the exception's message. An earlier failure is kept
    /// as it is.
    /// </summary>
    internal static unsafe void convertExceptionToNierrStatus(System.Exception ex, nierr.Status* rStatus)
    {
        // A negative HResult such as -5 is kept as it is, while an HResult of 0 or any positive
        // value is replaced by E_FAIL.
        int code = (ex.HResult < 0) ? ex.HResult : kGenericFailureCode;
        if (SetErrorStatusCode(rStatus, code))
        {
            // GetBytes adds no terminator, so "\0" is appended to each text for the native JSON
            // calls, which read up to the NUL.
            byte[] message = System.Text.Encoding.UTF8.GetBytes(ex.Message + "\0");
            byte[] key = System.Text.Encoding.UTF8.GetBytes("message\0");
            byte[] emptyObject = System.Text.Encoding.UTF8.GetBytes("{}\0");
            // The three arrays stay pinned only while the JSON calls run.
            fixed (byte* text = message, name = key, json = emptyObject)
            {
                JsonCore.GrowSpec growSpec;
                growSpec.status = ((nierr_Status*)(rStatus));
                // The JSON is reset to "{}", and adding 1 to the returned text pointer puts the
                // insert point just after '{', so the member lands inside the braces. growSpec
                // carries the status so that ReserveJson can grow this same text.
                sbyte* ins = nierr_Status_jsonSet(growSpec.status, ((sbyte*)(json))) + 1;
                AddJsonValue(ins, ((sbyte*)(name)), ((sbyte*)(text)), &growSpec);
            }
        }
    }

    /// <summary>
    /// Writes the driver's text for errorCode, read from the new session, into errorBuffer; the text
    /// is empty when the code is 0.
    /// </summary>
    internal static unsafe void WriteSessionErrorText(int errorCode, uint* pNewSessionPtr, int errorBufferSize, sbyte* errorBuffer)
    {
        // The empty string is written first so that the buffer holds valid text even when no error
        // text is fetched. With a size of 0 nothing is written.
        if (errorBufferSize > 0)
        {
            *errorBuffer = 0;
        }
        if (errorCode != 0)
        {
            int code;
            // The code read back is not used; only the text in errorBuffer matters, and
            // errorBufferSize limits its length.
            niVNACalibration_GetError(*pNewSessionPtr, &code, errorBufferSize, errorBuffer);
        }
    }

    // Each byte of a key or string may take six when escaped (\u00XX); a member also takes its
    // quotes, a colon and a comma.
    internal static unsafe sbyte* AddJsonStringMember(sbyte* ins, sbyte* key, sbyte* val, JsonCore.GrowSpec* growSpec)
    {
        // For example, the key "message" (7 bytes) with the value "bad" (3 bytes) reserves 6 × 10
        // + 6 = 66 bytes.
        ins = ReserveJson(ins, 6 * (TextLength(key) + TextLength(val)) + 6, growSpec);
        return jsonz_addString(ins, key, val);
    }

    internal static unsafe sbyte* AddJsonInt32Member(sbyte* ins, sbyte* key, int val, JsonCore.GrowSpec* growSpec)
    {
        // The 4 covers the key's two quotes, the colon and the comma, and 11 is the length of the
        // longest int32 text, "-2147483648". For example, the key "code" reserves 6 × 4 + 15 = 39
        // bytes.
        ins = ReserveJson(ins, 6 * TextLength(key) + 4 + 11, growSpec);
        return jsonz_addInt32(ins, key, val);
    }

    internal static unsafe sbyte* AddJsonUInt32Member(sbyte* ins, sbyte* key, uint val, JsonCore.GrowSpec* growSpec)
    {
        // Same as the int32 case, but with 10 digits, the length of 4294967295, the largest uint.
        ins = ReserveJson(ins, 6 * TextLength(key) + 4 + 10, growSpec);
        return jsonz_addUInt32(ins, key, val);
    }

    /// <summary>
    /// Grows the status JSON that ins points into by extra bytes; returns ins at the same offset in
    /// the grown text.
    /// </summary>
    internal static unsafe sbyte* ReserveJson(sbyte* ins, int extra, JsonCore.GrowSpec* growSpec)
    {
        // ins is turned into an offset before the reserve call, because growing may move the text,
        // and the offset is then applied to the returned pointer. An ins one byte past the start
        // stays one byte past the start of the new text. The size asked for is the current length
        // plus one byte for the terminator plus extra.
        nierr_Status* status = growSpec->status;
        long offset = ins - status->json;
        sbyte* json = nierr_Status_jsonReserve(status, ((uint)(TextLength(status->json) + 1 + extra)));
        return json + offset;
    }

    /// <summary>
    /// Counts the bytes before the first NUL; text must not be null.
    /// </summary>
    internal static unsafe int TextLength(sbyte* text)
    {
        int length = 0;
        while (text[length] != 0)
        {
            length++;
        }
        return length;
    }

    internal static unsafe long CheckIntegerArgument(lua_State* L, int i)
    {
        return luaL_checkinteger(L, i);
    }

    /// <summary>
    /// Unlike CheckIntegerArgument, this raises no error: a value that is not a number reads as 0.
    /// </summary>
    internal static unsafe double GetNumberArgument(lua_State* L, int i)
    {
        return lua_tonumber(L, i);
    }

    /// <summary>
    /// Grows the buffer before writing when it is full, to twice its size plus 16, so the size goes
    /// 0 → 16 → 48 → 112. No NUL terminator is written, and length counts only the bytes written.
    /// </summary>
    internal static unsafe void AppendJsonChar(strbuf_t* s, sbyte c)
    {
        if (s->length >= s->size)
        {
            s->size = s->size * 2 + 16;
            s->buf = ((sbyte*)(realloc(((void*)(s->buf)), ((ulong)(s->size)))));
        }
        s->buf[s->length++] = c;
    }

    internal static void InitializeJsonNumberFormat()
    {
        // InvariantInfo always uses '.' as the decimal separator, so numbers come out the same on
        // every machine.
        jsonNumberFormat = System.Globalization.NumberFormatInfo.InvariantInfo;
    }

    /// <summary>
    /// Appends the JSON of the value on top of the stack. A table whose keys are 1..n is an array,
    /// any other table an object. Nesting past cfg's depth, and values JSON cannot hold, raise a Lua
    /// error.
    /// </summary>
    internal static unsafe void EncodeJsonValue(lua_State* l, json_config_t* cfg, int current_depth, strbuf_t* json)
    {
        // Any type code not handled below, such as functions or userdata, goes to the default
        // branch and raises a Lua error.
        int type = lua_type(l, -1);
        switch (type)
        {
        // nil, boolean, number, string, table
        case 0:
            AppendJsonText(json, "null");
            break;
        case 1:
            AppendJsonText(json, (lua_toboolean(l, -1) != 0) ? "true" : "false");
            break;
        case 3:
            // G14 keeps 14 significant digits, so 0.1 gives "0.1", 1/3 gives "0.33333333333333"
            // and 1e20 gives "1E+20". NaN and the infinities are rejected first, because JSON has
            // no text for them.
            double number = lua_tonumber(l, -1);
            if (double.IsNaN(number) || double.IsInfinity(number))
            {
                RaiseLuaError(l, "Cannot serialise number: must not be NaN or Infinity");
            }
            AppendJsonText(json, number.ToString("G14", jsonNumberFormat));
            break;
        case 4:
            AppendJsonString(l, -1, json);
            break;
        case 5:
            // Depth counts tables on the way down, so the top table is depth 1 when the call
            // starts at 0. With encode_max_depth 2, for example, {{}} encodes but {{{}}} raises
            // "excessive nesting (3)".
            current_depth++;
            if (current_depth > cfg->encode_max_depth)
            {
                RaiseLuaError(l, "Cannot serialise, excessive nesting (" + current_depth + ")");
            }
            // An empty table gives a length of 0 and so encodes as "[]", not "{}".
            int array_length = JsonArrayLength(l);
            if (array_length >= 0)
            {
                EncodeJsonArray(l, cfg, current_depth, json, array_length);
            }
            else
            {
                EncodeJsonObject(l, cfg, current_depth, json);
            }
            break;
        default:
            RaiseLuaError(l, "Cannot serialise " + new string(lua_typename(l, type)) + ": type not supported");
            break;
        }
    }

    /// <summary>
    /// The length n of the table on top of the stack when its keys are exactly 1..n, else -1.
    /// </summary>
    internal static unsafe int JsonArrayLength(lua_State* l)
    {
        // Counts the keys and tracks the largest one. A table counts as an array only when every
        // key is a whole number of at least 1 and the largest key equals the count, so keys 1 to n
        // have no gaps. For example, {10, 20, 30} gives 3, while keys 1 and 3 give max 3 and count
        // 2, so -1.
        int count = 0;
        double max = 0;
        lua_pushnil(l);
        while (lua_next(l, -2) != 0)
        {
            // lua_next leaves the key and the value on the stack; popping the value keeps the key
            // on top for the next lua_next call.
            lua_settop(l, -2);
            // A key that is not a number reads as 0, which fails the key < 1 test.
            double key = (lua_type(l, -1) == 3) ? lua_tonumber(l, -1) : 0;
            if (key < 1 || key != System.Math.Floor(key))
            {
                // An early exit must pop the key too, so the table is back on top as the caller
                // expects. After a normal end, lua_next has already popped the last key.
                lua_settop(l, -2);
                return -1;
            }
            max = System.Math.Max(max, key);
            count++;
        }
        return (max == count) ? count : -1;
    }

    /// <summary>
    /// Each pair is written as key, ':' and then the value. A string key goes through the same
    /// escaping as a string value, a number key is written in G14 inside quotes (so key 2 becomes
    /// "2"), and any other key type raises a Lua error. Pairs come in lua_next order, which Lua
    /// does not define.
    /// </summary>
    internal static unsafe void EncodeJsonObject(lua_State* l, json_config_t* cfg, int current_depth, strbuf_t* json)
    {
        AppendJsonChar(json, ((sbyte)('{')));
        int comma = 0;
        lua_pushnil(l);
        while (lua_next(l, -2) != 0)
        {
            if (comma != 0)
            {
                AppendJsonChar(json, ((sbyte)(',')));
            }
            else
            {
                comma = 1;
            }
            // Keys are read in place: converting a key on the stack would break lua_next.
            int key_type = lua_type(l, -2);
            if (key_type == 4)
            {
                AppendJsonString(l, -2, json);
            }
            else if (key_type == 3)
            {
                AppendJsonText(json, "\"" + lua_tonumber(l, -2).ToString("G14", jsonNumberFormat) + "\"");
            }
            else
            {
                RaiseLuaError(l, "Cannot serialise " + new string(lua_typename(l, key_type)) + ": table key must be a number or string");
            }
            AppendJsonChar(json, ((sbyte)(':')));
            EncodeJsonValue(l, cfg, current_depth, json);
            // Pops the value and keeps the key for the next lua_next call.
            lua_settop(l, -2);
        }
        AppendJsonChar(json, ((sbyte)('}')));
    }

    internal static unsafe void AppendJsonString(lua_State* l, int index, strbuf_t* json)
    {
        ulong length;
        sbyte* text = lua_tolstring(l, index, &length);
        AppendJsonChar(json, ((sbyte)('"')));
        for (ulong i = 0; i < length; i++)
        {
            sbyte c = text[i];
            if (c == '"' || c == '\\')
            {
                AppendJsonChar(json, ((sbyte)('\\')));
                AppendJsonChar(json, c);
            }
            else if (((byte)(c)) < 32)
            {
                AppendJsonText(json, "\\u" + ((int)(c)).ToString("x4", jsonNumberFormat));
            }
            else
            {
                AppendJsonChar(json, c);
            }
        }
        AppendJsonChar(json, ((sbyte)('"')));
    }

    /// <summary>
    /// Each char is narrowed to one byte, so the text is expected to be ASCII; a char above 127
    /// would keep only its low 8 bits.
    /// </summary>
    internal static unsafe void AppendJsonText(strbuf_t* json, string text)
    {
        foreach (char c in text)
        {
            AppendJsonChar(json, ((sbyte)(c)));
        }
    }

    /// <summary>
    /// Raises a Lua error with the message; it does not return.
    /// </summary>
    internal static unsafe void RaiseLuaError(lua_State* l, string message)
    {
        // lua_pushstring copies the text into Lua, so the pinned array may be released before
        // lua_error raises the error.
        byte[] text = System.Text.Encoding.UTF8.GetBytes(message + "\0");
        fixed (byte* p = text)
        {
            lua_pushstring(l, ((sbyte*)(p)));
        }
        lua_error(l);
    }

    /// <summary>
    /// Element size 16, one complex number of two doubles.
    /// </summary>
    internal static unsafe void ReleaseComplexVector(std.ComplexVector* a)
    {
        ReleaseVectorStorage(((void**)(a)), 16);
    }

    /// <summary>
    /// Element size 8, one double.
    /// </summary>
    internal static unsafe void ReleaseDoubleVector(std.DoubleVector* a)
    {
        ReleaseVectorStorage(((void**)(a)), 8);
    }

    internal static unsafe void ReleaseNodeVector(std.NodeVector* a)
    {
        ReleaseVectorStorage(((void**)(a)), 8);
    }

    internal static unsafe void ReleaseEdgeVector(std.EdgeVector* a)
    {
        ReleaseVectorStorage(((void**)(a)), 8);
    }

    /// <summary>
    /// Element size 2.
    /// </summary>
    internal static unsafe void ReleaseWordVector(std.WordVector* a)
    {
        ReleaseVectorStorage(((void**)(a)), 2);
    }

    /// <summary>
    /// Element size 1, so the span's byte range is freed as it is.
    /// </summary>
    internal static unsafe void ReleaseSpan(HtlCore.HtlSpan* a)
    {
        ReleaseVectorStorage(((void**)(a)), 1);
    }

    /// <summary>
    /// Releases every span from first up to but not including last, and then the span array itself,
    /// using the span size as the element size. The queue is read through first, last and its third
    /// pointer in the same way as a vector.
    /// </summary>
    internal static unsafe void ReleaseQueue(HtlCore.HtlQueue* a)
    {
        for (HtlCore.HtlSpan* span = a->first; span != a->last; span++)
        {
            ReleaseSpan(span);
        }
        ReleaseVectorStorage(((void**)(a)), ((ulong)(sizeof(HtlCore.HtlSpan))));
    }

    /// <summary>
    /// Frees the storage of a { first, last, end } vector of size-byte elements, from first to end,
    /// and nulls its three pointers.
    /// </summary>
    internal static unsafe void ReleaseVectorStorage(void** vector, ulong size)
    {
        // The count is (end - first) / size, and DeleteElements multiplies it back, so the size
        // passed is end - first in bytes. For example, a vector of 16-byte elements with room for
        // 4 passes 64.
        if (vector[0] != null)
        {
            DeleteElements(vector[0], ((ulong)((byte*)(vector[2]) - (byte*)(vector[0]))) / size, size);
        }
        // Nulling all three pointers means a second release finds first null and frees nothing.
        vector[0] = null;
        vector[1] = null;
        vector[2] = null;
    }

    /// <summary>
    /// Passes count × size as the byte size to the two-argument delete.
    /// </summary>
    internal static unsafe void DeleteElements(void* p, ulong count, ulong size)
    {
        delete(p, count * size);
    }

    /// <summary>
    /// Closes the Lua state and frees the buffer, nulling each field afterwards, so a second call
    /// releases nothing.
    /// </summary>
    internal static unsafe void CloseSession(nixlator.Session* session)
    {
        AutoDestroyLuaClose(((nixlatorlua.w.__l2.AutoDestroyLua*)(&session->lua)));
        session->lua = null;
        FreeXlatorBuffer(((nixlator.json1.q.__l2.AutoFreeXlatorBuf*)(&session->xlatorBuffer)));
        session->xlatorBuffer = null;
    }

    /// <summary>
    /// The xlator buffer allocator: size 0 frees buf and returns null, any other size reallocates it.
    /// </summary>
    internal static unsafe sbyte* ReallocateXlatorBuffer(sbyte* buf, ulong size, void* A_2, void* A_3)
    {
        // A size of 0 frees buf and returns null. Any other size goes to realloc, which allocates
        // a new block when buf is null. A_2 and A_3 are not used.
        if (size == 0)
        {
            free(((void*)(buf)));
            return null;
        }
        return ((sbyte*)(realloc(((void*)(buf)), size)));
    }

    /// <summary>
    /// Null is ignored. Afterwards the directory holds no file list and no find handle, so closing
    /// it again frees nothing.
    /// </summary>
    internal static unsafe void tinydir_close(nixlator.tinydir_s* dir)
    {
        if (dir == null)
        {
            return;
        }
        free(dir->_files);
        // INVALID_HANDLE_VALUE (-1) marks a directory with no find handle open.
        if (dir->_h != ((void*)(-1)))
        {
            FindClose(dir->_h);
        }
        dir->has_next = 0;
        dir->n_files = 0;
        dir->_files = null;
        dir->_h = ((void*)(-1));
    }

    /// <summary>
    /// The load stages, each setting its own load-error text first: the app-domain exit list, the
    /// process exit list, then the unload events.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe void RunLoadStages(ManagedBridge.LanguageSupport* a)
    {
        // Each stage depends on the one before it: the app-domain list comes first, then the
        // process list with ResetModuleState on it, then the unload handler. The progress markers
        // and shutdownRequested are set only after all three have succeeded, so a throw part way
        // leaves shutdownRequested as it was and OnProcessExit inactive.
        InitializeAppDomainFailed(a);
        // This stage sets its text directly, because _initatexit_m and RegisterAtExit have no
        // wrapper that does it.
        SetLoadErrorMessage(((LanguageSupportHandle*)(a)), "The C++ module failed to load while attempting to initialize the process exit list.\n");
        _initatexit_m();
        RegisterAtExit();
        // The process list is this module's C runtime start-up, which RunExitCleanup shuts down.
        nativeRuntimeStarted = true;
        RegisterUnloadEventsFailed(a);
        moduleProgress = ManagedBridge.Progress.Finished;
        appDomainProgress = ManagedBridge.Progress.Finished;
        unloadProgress = ManagedBridge.Progress.Finished;
        exitProgress = ManagedBridge.Progress.Finished;
        shutdownRequested = 1;
        startupSucceeded = true;
    }

    /// <summary>
    /// Makes the app-domain exit list; the 1 that _initatexit_app_domain returns is not checked
    /// here.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static void InitializeDefaultAppDomain()
    {
        _initatexit_app_domain();
    }

    /// <summary>
    /// Whether the app-domain exit list exists.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasAppDomainExitList()
    {
        return __onexitbegin_app_domain != null;
    }

    /// <summary>
    /// Whether the process exit list exists.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasProcessExitList()
    {
        return __onexitbegin_m != null;
    }

    /// <summary>
    /// Calls RunExitCleanup only when ShouldRunExitCallbacks finds exit work left, so a second
    /// teardown with both lists already gone does nothing.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe void TeardownModule()
    {
        if (ShouldRunExitCallbacks())
        {
            RunExitCleanup(null);
        }
    }

    /// <summary>
    /// Put on the process exit list at load: puts the module state back to unloaded.
    /// </summary>
    internal static void ResetModuleState()
    {
        ResetShutdownRequested();
        ResetModuleProgress();
        ResetStartupSucceeded();
        ResetUnloadProgress();
        ResetLoadProgress();
        ResetExitProgress();
        ResetAppDomainProgress();
    }

    /// <summary>
    /// Allocates a normal GCHandle, which keeps value alive until FreeThreadValue, and stores its
    /// IntPtr form as the cookie.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe void StoreThreadValue(object value)
    {
        gcHandleCookie = System.Runtime.InteropServices.GCHandle.ToIntPtr(System.Runtime.InteropServices.GCHandle.Alloc(value)).ToPointer();
    }

    /// <summary>
    /// Returns null when no handle exists; otherwise it returns the lock object held by the handle.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static object GetThreadValueObject()
    {
        System.ValueType handle = GetThreadValue();
        return (handle == null) ? null : ((System.Runtime.InteropServices.GCHandle)(handle)).Target;
    }

    /// <summary>
    /// Frees the handle if there is one and nulls the cookie, so a second call does nothing.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe void FreeThreadValue()
    {
        System.ValueType handle = GetThreadValue();
        if (handle != null)
        {
            ((System.Runtime.InteropServices.GCHandle)(handle)).Free();
        }
        gcHandleCookie = null;
    }

    /// <summary>
    /// Appends func to the process exit list, doubling the list when it is full. Returns 0, or -1
    /// when there is no list.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        // The lock is taken only when the lock object exists; when there is none, the list is
        // changed without locking.
        int result = -1;
        bool hold = TryEnterThreadLock();
        try
        {
            if (__onexitbegin_m != null)
            {
                void** begin = (void**)(DecodePointer(__onexitbegin_m));
                void** end = (void**)(DecodePointer(__onexitend_m));
                ulong used = (ulong)(end - begin);
                // When the list is full, for example 32 slots used out of 32, the capacity becomes
                // 64 and the block is reallocated to 64 × 8 = 512 bytes. end is rebuilt from the
                // used count because the block may move.
                if (used == __exit_list_size_m)
                {
                    __exit_list_size_m = __exit_list_size_m * 2;
                    begin = (void**)(System.Runtime.InteropServices.Marshal.ReAllocHGlobal((global::System.IntPtr)(begin), (global::System.IntPtr)((long)(__exit_list_size_m * 8))).ToPointer());
                    end = begin + used;
                    __onexitbegin_m = (void**)(EncodePointer(begin));
                }
                *end = (void*)(func);
                __onexitend_m = (void**)(EncodePointer(end + 1));
                result = 0;
            }
        }
        finally
        {
            if (hold)
            {
                TryExitThreadLock();
            }
        }
        return result;
    }

    /// <summary>
    /// Runs and frees the app-domain list; a second call finds the list null and does nothing.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe void _app_exit_callback()
    {
        RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    /// <summary>
    /// Runs and frees the process list, which includes ResetModuleState when RegisterAtExit has
    /// run.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe void _exit_callback()
    {
        RunExitList(ref __onexitbegin_m, ref __onexitend_m);
    }

    /// <summary>
    /// Runs an exit list, stored as encoded begin and end pointers, last to first; then frees it and
    /// releases the init count taken when it was made.
    /// </summary>
    [System.Security.SecurityCritical()]
    internal static unsafe void RunExitList(ref void** begin, ref void** end)
    {
        // A null begin means the list is missing or has already run, so each list runs at most
        // once.
        if (begin != null)
        {
            void** first = (void**)(DecodePointer(begin));
            // Walking from end down to begin runs the entries in reverse order of registration, so
            // if A and then B were registered, B runs first.
            for (void** entry = (void**)(DecodePointer(end)); entry != first; )
            {
                entry--;
                ((delegate*<void>)(*entry))();
            }
            // Frees the decoded block. begin and end are nulled through their refs, which clears
            // the static fields themselves.
            System.Runtime.InteropServices.Marshal.FreeHGlobal((global::System.IntPtr)(first));
            begin = null;
            end = null;
            // Gives back the init count taken by _initatexit_m or _initatexit_app_domain when the
            // list was made.
            ReleaseInitCount();
        }
    }
}
