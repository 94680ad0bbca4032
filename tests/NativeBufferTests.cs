/*
 * Exercises helpers that read or release native resources: a complex vector, a critical section
 * holder, a C FILE, a loaded library, a tinydir, and a translator session with its Lua state and
 * buffer. Each test makes the resource itself through libc or Module1. It then hands the
 * resource's address to the helper under the pointer type the helper takes. Finally it checks the
 * fields, or what the system reports, afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

public class NativeBufferTests
{
    /// <summary>
    /// These libc calls create the native resources that the helpers then read or release.
    /// </summary>
    [DllImport("libc")]
    private static extern unsafe void* fopen(string path, string mode);

    [DllImport("libc")]
    private static extern unsafe int fputs(string text, void* file);

    [DllImport("libc")]
    private static extern unsafe void* opendir(string path);

    [DllImport("libc")]
    private static extern long readlink(string path, byte[] target, long size);

    [DllImport("libc")]
    private static extern unsafe void* dlopen(string file, int mode);

    [Fact]
    public unsafe void ComplexVectorsAreReadAndReleased()
    {
        // The 32 bytes hold two complex values of two doubles each.
        var vector = new std.ComplexVector { first = (NIComplexNumber_struct*)Module1.malloc(32) };
        // last and end both sit two items past first, so both items are in use and there is no
        // spare capacity.
        vector.last = vector.end = vector.first + 2;
        *Module1.GetComplexAt(&vector, 1) = new NIComplexNumber_struct { real = 2, imaginary = -3 };

        NIComplexNumber_struct* item = Module1.GetVectorItem((std.NumpunctTag*)&vector, 1);
        Assert.Equal(2, item->real);
        Assert.Equal(-3, item->imaginary);

        // Releasing frees the storage and nulls all three pointers.
        Module1.ReleaseComplexBuffer(&vector);
        Assert.True(vector.first == null && vector.last == null && vector.end == null);
    }

    [Fact]
    public unsafe void CriticalSectionHolderTakesAndGivesBackTheLock()
    {
        // The section lives in unmanaged memory, so it stays put while another thread waits on it.
        var section = (_RTL_CRITICAL_SECTION*)Marshal.AllocHGlobal(sizeof(_RTL_CRITICAL_SECTION));
        Module1.InitializeCriticalSection(section);
        void* holder;
        // The holder records the section's address and enters it once.
        Module1.EnterCriticalSectionHolder((nVNACALIBRATION1450.nNIAPAL000.TraceSink*)&holder, (nVNACALIBRATION1450.nNIAPAL000.tFastMutex*)section);
        Assert.True(holder == section);
        Assert.Equal(1, section->RecursionCount);
        Assert.True(section->OwningThread != null);

        // The owner enters again by counting; another thread waits until the holder leaves.
        Module1.EnterCriticalSection(section);
        Assert.Equal(2, section->RecursionCount);
        Module1.LeaveCriticalSection(section);
        // The other thread blocks on the section, so Join timing out shows it is still waiting.
        var other = new Thread(() => { Module1.EnterCriticalSection(section); Module1.LeaveCriticalSection(section); });
        other.Start();
        Assert.False(other.Join(200));
        // Leaving through the holder drops the last count and lets the waiting thread in.
        Module1.LeaveCriticalSectionHolder((nVNACALIBRATION1450.nNIAPAL000.TraceSink*)&holder);
        Assert.True(other.Join(5000));
        // The other thread entered and left again, so the count is back to zero and there is no
        // owner.
        Assert.Equal(0, section->RecursionCount);
        Assert.True(section->OwningThread == null);

        // The section is deleted before its memory is freed.
        Module1.DeleteCriticalSection(section);
        Marshal.FreeHGlobal((IntPtr)section);
    }

    [Fact]
    public unsafe void ClosingAFileWritesItsText()
    {
        string path = Path.GetTempFileName();
        void* file = fopen(path, "w");
        // The text may still sit in the stdio buffer, so reading it back after closing shows the
        // close wrote it out.
        fputs("calibration", file);
        Module1.CloseFileHandle((nixlator.o.__l2.FileAutoPtr*)&file);
        Assert.Equal("calibration", File.ReadAllText(path));
        File.Delete(path);
    }

    [Fact]
    public unsafe void UnloadingALibraryNullsItsHandleOnce()
    {
        void* library = dlopen("liblua5.1.so.0", 2);
        Assert.True(library != null);
        Module1.UnloadDynamicLibrary((nidynlib.AutoLib*)&library);
        Assert.True(library == null);
        // A second call on a handle that is already null leaves it null.
        Module1.UnloadDynamicLibrary((nidynlib.AutoLib*)&library);
        Assert.True(library == null);
    }

    [Fact]
    public unsafe void ClosingATinyDirFreesAndClosesEverything()
    {
        string directory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        // On Linux, an open descriptor on the directory appears as a /proc/self/fd link to its
        // path.
        Func<bool> isOpen = () => Directory.GetFileSystemEntries("/proc/self/fd").Any(fd => Readlink(fd) == directory);
        // _files comes from malloc so the close can free it. has_next and n_files start nonzero so
        // their reset can be seen.
        var dir = new nixlator.tinydir_s { has_next = 1, n_files = 2, _files = Module1.malloc(64), _h = opendir(directory) };
        Assert.True(isOpen());

        nixlator.tinydir_s* pDir = &dir;
        // The helper takes a pointer to the tinydir pointer.
        Module1.CloseTinyDir((nixlator.AutoTinyDir*)&pDir);
        Assert.False(isOpen());
        Assert.Equal(0, dir.has_next);
        Assert.Equal(0, dir.n_files);
        Assert.True(dir._files == null);
        Assert.True(dir._h == (void*)-1);
        Directory.Delete(directory);
    }

    /// <summary>
    /// The Lua finaliser sets this flag through a native call into OnLuaClose.
    /// </summary>
    private static bool luaClosed;

    private static unsafe int OnLuaClose(lua_State* L)
    {
        luaClosed = true;
        return 0;
    }

    private static readonly unsafe LuaJsonTests.LuaFunction OnLuaCloseFunction = OnLuaClose;

    [Fact]
    public unsafe void ReleasingATranslatorClosesItsSession()
    {
        // Only the lua and xlatorBuffer members of the malloc'd session are filled in.
        var session = (nixlator.Session*)Module1.malloc(120);
        session->lua = LuaJsonTests.NewState("probe", "closed", OnLuaCloseFunction);
        // A value whose collection, when the state closes, calls probe.closed.
        Assert.Equal(0, LuaJsonTests.Run(session->lua, "keep = newproxy(true) getmetatable(keep).__gc = probe.closed"));
        // A null first argument makes it return a new buffer of 64.
        session->xlatorBuffer = Module1.ReallocateXlatorBuffer(null, 64, null, null);
        Assert.True(session->xlatorBuffer != null);

        Module1.ReleaseAutoTranslator((MxlCore.AutoTranslator*)&session);
        // lua_close collects every object and runs its __gc, so the flag proves the state was
        // closed.
        Assert.True(luaClosed);
    }

    private static string Readlink(string path)
    {
        var target = new byte[4096];
        // readlink does not terminate the target and returns −1 on failure, so the returned length
        // bounds the decode.
        long length = readlink(path, target, target.Length);
        return length < 0 ? null : System.Text.Encoding.UTF8.GetString(target, 0, (int)length);
    }
}
