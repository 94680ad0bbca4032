/*
 * Tests helpers that work on a Lua stack: integer versus number argument reading, JSON encoding of
 * Lua arrays, and the Lua errors raised past the nesting limit or on NaN. It also tests scanning
 * helpers for UTF-8 lead bytes, hex digits, number and token characters, and bit counts. NewState
 * and Run are shared with NativeBufferTests. NewState registers one C-callable function under a
 * global table. Run loads a chunk and calls it in protected mode. Encode always reads the value at
 * stack index 1, so it relies on Run leaving its result there on a fresh state.
 */
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using Xunit;

public class LuaJsonTests
{
    /// <summary>
    /// These Lua entry points are imported directly from the Lua library.
    /// </summary>
    [DllImport("liblua5.1.so.0")]
    private static extern unsafe int luaL_loadstring(lua_State* L, string chunk);

    [DllImport("liblua5.1.so.0")]
    private static extern unsafe void luaL_openlibs(lua_State* L);

    /// <summary>
    /// Cdecl matches the C calling convention that Lua uses to call the registered function
    /// pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal unsafe delegate int LuaFunction(lua_State* L);

    /// <summary>A Lua state with the standard libraries and the global table.function.</summary>
    internal static unsafe lua_State* NewState(string table, string function, LuaFunction implementation)
    {
        lua_State* L = Module1.luaL_newstate();
        luaL_openlibs(L);
        // The second entry stays zeroed, because luaL_register stops at an entry whose name is
        // null.
        var functions = new luaL_Reg[2];
        // The delegate must outlive every call Lua makes through this pointer. Callers keep it in
        // a static readonly field.
        functions[0] = new luaL_Reg { name = NativeText.Of(function), func = (void*)Marshal.GetFunctionPointerForDelegate(implementation) };
        fixed (luaL_Reg* reg = functions)
        {
            // The array is pinned only for the duration of registration, while luaL_register
            // copies the entries into the table.
            Module1.luaL_register(L, NativeText.Of(table), reg);
        }
        // luaL_register leaves the table on the stack, so emptying the stack makes later results
        // start at index 1.
        Module1.lua_settop(L, 0);
        return L;
    }

    /// <summary>Runs chunk in protected mode, leaving its first result on the stack.</summary>
    internal static unsafe int Run(lua_State* L, string chunk)
    {
        // A load error fails the test here. pcall then runs the chunk with no arguments, one
        // result and no message handler, and returns 0 or a Lua error code.
        Assert.Equal(0, luaL_loadstring(L, chunk));
        return Module1.lua_pcall(L, 0, 1, 0);
    }

    /// <summary>
    /// Pushes a and b at indexes 1 and 2, then calls the helper directly. The helper must push
    /// exactly one result, which is read from the top as a boolean.
    /// </summary>
    private static unsafe bool Compare(lua_State* L, delegate*<lua_State*, int> compare, double a, double b)
    {
        Module1.lua_settop(L, 0);
        Module1.lua_pushnumber(L, a);
        Module1.lua_pushnumber(L, b);
        Assert.Equal(1, compare(L));
        return Module1.lua_toboolean(L, -1) != 0;
    }

    [Fact]
    public unsafe void IntegerAndNumberArgumentsAreReadAsTheirNamesSay()
    {
        // No standard libraries are opened, because only helpers are called directly on this
        // state.
        lua_State* L = Module1.luaL_newstate();
        // The integer is cut to 32 bits on its way back: 2^32 + 5 comes back as 5.
        Module1.lua_pushnumber(L, 4294967301.0);
        Assert.Equal(1, Module1.LuaCheckIntegerPassThrough(L));
        Assert.Equal(5.0, Module1.lua_tonumber(L, -1));

        // Read as integers, 1.5 and 1.2 compare equal. The Float variants keep the fractions.
        Assert.True(Compare(L, &Module1.LuaEquals, 1.5, 1.2));
        Assert.False(Compare(L, &Module1.LuaEqualsFloat, 1.5, 1.2));
        // In the same way, 1.2 < 1.5 is false on integers and true on floats.
        Assert.False(Compare(L, &Module1.LuaLessThan, 1.2, 1.5));
        Assert.True(Compare(L, &Module1.LuaLessThanFloat, 1.2, 1.5));
        Module1.lua_close(L);
    }

    private static unsafe string Encode(lua_State* L, int arrayLength)
    {
        var cfg = new json_config_t { encode_max_depth = 100 };
        var json = new strbuf_t();
        // Number formatting is set up before anything is encoded.
        Module1.fpconv_init();
        // Encodes the table at stack index 1 as an array of arrayLength elements into the string
        // buffer.
        Module1.EncodeJsonArray(L, &cfg, 1, &json, arrayLength);
        // The buffer's length bounds the copy. The native buffer is then freed with the native
        // free.
        string text = new string(json.buf, 0, json.length);
        Module1.free(json.buf);
        return text;
    }

    [Fact]
    public unsafe void ArraysAreEncodedAsJson()
    {
        lua_State* L = Module1.luaL_newstate();
        Assert.Equal(0, Run(L, "return {1, 'a\"b', true, {2, 3.5}, {k = 'v'}}"));
        // Numbers are written the same under a culture with a decimal comma.
        var culture = Thread.CurrentThread.CurrentCulture;
        // Culture-sensitive formatting under de-DE writes 3,5, but the encoder must still write
        // 3.5.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            // Strings keep their quotes escaped, true stays lowercase, a nested array nests, and a
            // table with only string keys becomes an object.
            Assert.Equal("[1,\"a\\\"b\",true,[2,3.5],{\"k\":\"v\"}]", Encode(L, 5));
        }
        finally
        {
            // Restoring the culture in finally keeps a failed assertion from leaving de-DE on the
            // thread for later tests.
            Thread.CurrentThread.CurrentCulture = culture;
        }
        Assert.Equal(0, Run(L, "return {}"));
        Assert.Equal("[]", Encode(L, 0));
        Module1.lua_close(L);
    }

    /// <summary>
    /// Runs as a Lua C function that encodes its first argument with a maximum depth of 1 and
    /// returns no results. Errors reach Lua as raised errors and not as return values.
    /// </summary>
    private static unsafe int EncodeWithDepthOne(lua_State* L)
    {
        var cfg = new json_config_t { encode_max_depth = 1 };
        var json = new strbuf_t();
        Module1.EncodeJsonArray(L, &cfg, 1, &json, 1);
        return 0;
    }

    /// <summary>
    /// The static field keeps the delegate alive while Lua holds its pointer.
    /// </summary>
    private static readonly unsafe LuaFunction EncodeWithDepthOneFunction = EncodeWithDepthOne;

    [Fact]
    public unsafe void NestingPastTheDepthLimitRaisesALuaError()
    {
        lua_State* L = NewState("json", "encode", EncodeWithDepthOneFunction);
        // LUA_ERRRUN, with the message on top of the stack.
        Assert.Equal(2, Run(L, "json.encode({{1}})"));
        Assert.Equal("Cannot serialise, excessive nesting (2)", new string(Module1.lua_tolstring(L, -1, null)));
        // In Lua, 0/0 evaluates to NaN.
        Assert.Equal(2, Run(L, "json.encode({0/0})"));
        Assert.Equal("Cannot serialise number: must not be NaN or Infinity", new string(Module1.lua_tolstring(L, -1, null)));
        // One level of nesting stays within the limit.
        Assert.Equal(0, Run(L, "return json.encode({1})"));
        Module1.lua_close(L);
    }

    [Fact]
    public unsafe void ScanningRules()
    {
        // UTF-8 lead bytes: ASCII, two-, three- and four-byte leads, and a continuation byte.
        byte[] leads = { 0x41, 0xC3, 0xE2, 0xF0, 0x80 };
        for (var i = 0; i < leads.Length; i++)
        {
            fixed (byte* lead = &leads[i])
            {
                // A continuation byte cannot start a sequence, so it gives 0.
                Assert.Equal(new long[] { 1, 2, 3, 4, 0 }[i], Module1.Utf8SequenceLength((sbyte*)lead));
            }
        }

        Assert.Equal(7, Module1.HexDigitValue((sbyte)'7'));
        Assert.Equal(10, Module1.HexDigitValue((sbyte)'a'));
        Assert.Equal(15, Module1.HexDigitValue((sbyte)'F'));
        // A character that is not a hex digit gives −1.
        Assert.Equal(-1, Module1.HexDigitValue((sbyte)'g'));

        foreach (var c in "09+-.eE")
        {
            // Every character that can occur in a JSON number counts.
            Assert.Equal(1, Module1.IsNumberChar((sbyte)c));
        }
        foreach (var c in " ,}]\"")
        {
            Assert.Equal(0, Module1.IsNumberChar((sbyte)c));
        }

        Assert.True(Module1.IsJsonTokenChar((sbyte)'a'));
        Assert.False(Module1.IsJsonTokenChar((sbyte)' '));
        // NUL, space and backslash all end a token.
        Assert.False(Module1.IsJsonTokenChar(0));
        Assert.False(Module1.IsJsonTokenChar((sbyte)'\\'));
        Assert.True(Module1.IsNotSpace((sbyte)'a'));
        Assert.False(Module1.IsNotSpace((sbyte)'\t'));

        // Zero counts all 32 bits. For 0x00F00000 the highest set bit is 23, so 31 − 23 = 8.
        Assert.Equal(32, Module1.CountLeadingZeros(0));
        Assert.Equal(31, Module1.CountLeadingZeros(1));
        Assert.Equal(8, Module1.CountLeadingZeros(0x00F00000));
        Assert.Equal(0, Module1.CountLeadingZeros(0x80000000));

        // The count comes back and the value is shifted down in place; zero stays as it is.
        uint[] values = { 1, 12, 0x100, 0 };
        int[] counts = { 0, 2, 8, 32 };
        uint[] shifted = { 1, 3, 1, 0 };
        // 12 is binary 1100, so it counts 2 and shifts to 3. 0x100 counts 8 and becomes 1. Zero
        // counts 32.
        for (var i = 0; i < values.Length; i++)
        {
            uint y = values[i];
            Assert.Equal(counts[i], Module1.CountTrailingZeros(&y));
            Assert.Equal(shifted[i], y);
        }
    }
}
