/*
 * Connects one native-platform service object to an xLua state. __Register runs first. It fills
 * the object metatable with 33 named method stubs and installs __CreateInstance as the constructor
 * of the class table, so Lua can create the object and call methods on it with colon syntax. At
 * call time every stub does the same thing: find the ObjectTranslator for the calling state, take
 * the C# target from stack slot 1, convert the later slots, call the method and push any result.
 * For overloaded methods the stub picks the overload from the exact stack height plus Lua type
 * checks; single-signature stubs convert their slots without checking them. This class holds no
 * state of its own, because everything lives in the translator and the target object.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;
using TORVILOR;
using UnityEngine;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes the instance methods of TORVILOR.LBNative_IOS to Lua. Each stub reads arguments from
    /// the Lua stack, calls the C# method, and returns how many results it pushed.
    /// </summary>
    public class LIBIILBNative_IOSWrap
    {
        /// <summary>
        /// Has to run on a state before Lua code uses this type. It opens object registration, adds
        /// every stub under its Lua-visible name, closes the metatable and then sets up the class
        /// table with its constructor. The method count of 33 given to BeginObjectRegister equals
        /// the RegisterFunc calls below and sizes the method table, so keep it in step when you add
        /// or remove a stub.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// Each Lua state has its own translator, so it is looked up from L instead of being
			// stored. That lets the same static stubs serve any state they are registered in.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(TORVILOR.LBNative_IOS);
			// The arguments after the translator are the metamethod, method, getter and setter
			// counts. The type gets no metamethods, 33 methods and no properties.
			Utils.BeginObjectRegister(type, L, translator, 0, 33, 0, 0);
			
			// Each string is the key Lua looks up after the colon. For example, obj:Start(...)
			// finds "Start" in the method table and runs _m_Start, so renaming a string changes
			// the Lua-side name without touching the C# call inside the stub.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Start", _m_Start);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckAppSignature", _m_CheckAppSignature);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetTorvilorNativeAndroidVersion", _m_SetTorvilorNativeAndroidVersion);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsUseNewAndroidAdRule", _m_IsUseNewAndroidAdRule);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckIapPurchaseFinish", _m_CheckIapPurchaseFinish);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetThisAppVerName", _m_GetThisAppVerName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallAction_Void", _m_CallAction_Void);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallAction_Void_Callback", _m_CallAction_Void_Callback);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CallAction_Retstr", _m_CallAction_Retstr);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InAppPurchase", _m_InAppPurchase);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncHuaWeiStorePlist", _m_SyncHuaWeiStorePlist);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowMessageBox", _m_ShowMessageBox);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowMessageBoxYesNo", _m_ShowMessageBoxYesNo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveTextureToSystemAlbum", _m_SaveTextureToSystemAlbum);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveLastScreenshotToSystemAlbum", _m_SaveLastScreenshotToSystemAlbum);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StartBanner", _m_StartBanner);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowBanner", _m_ShowBanner);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBannerRealSize", _m_GetBannerRealSize);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsInterstitialReady", _m_IsInterstitialReady);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShowInterstitialOnPlayButton", _m_ShowInterstitialOnPlayButton);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FirstTimeRating", _m_FirstTimeRating);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDeviceType", _m_GetDeviceType);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlatformStoreName", _m_GetPlatformStoreName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetChannelName", _m_GetChannelName);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetCompassBIStyleDeviceType", _m_GetCompassBIStyleDeviceType);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDeviceOSFullname", _m_GetDeviceOSFullname);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDeviceUID", _m_GetDeviceUID);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasIDFA", _m_HasIDFA);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsGetFreeRewardVideoReady", _m_IsGetFreeRewardVideoReady);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayGetFreeRewardVideo", _m_PlayGetFreeRewardVideo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetGDPRAdsConsent", _m_SetGDPRAdsConsent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGDPRAdsConsent", _m_GetGDPRAdsConsent);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PlayUIImpactFeedback", _m_PlayUIImpactFeedback);
			
			
            // Closes object registration. The null arguments mean no indexer, new-indexer,
            // base-type or array fallbacks are given for this type.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Installs __CreateInstance as the function used when Lua calls the class table, so
            // CS.TORVILOR.LBNative_IOS() in Lua reaches it.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
            // Nothing is added to the class table between the begin and end calls here, so this
            // wrapper adds no static fields, getters or setters.
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Calling a table through its __call metamethod passes the table itself as the first
        /// argument, so a stack height of exactly 1 means no constructor arguments.
        /// CS.TORVILOR.LBNative_IOS() gives height 1 and creates a new object.
        /// CS.TORVILOR.LBNative_IOS(5) gives height 2, skips the branch and ends in the
        /// invalid-arguments error below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // The new object is handed to the translator, which pushes it onto the Lua
                    // stack as the single value this constructor returns.
                    TORVILOR.LBNative_IOS gen_ret = new TORVILOR.LBNative_IOS();
					if (translator != null)
					{
						translator.Push(L, gen_ret);
					}
					else
					{
						translator.Push(L, gen_ret);
					}
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Any C# exception from construction or from the push becomes a Lua error that
                // carries the exception text. The failure then surfaces in Lua instead of leaving
                // through the native callback.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the stack height was not 1, that is, when any constructor argument
            // was passed.
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS constructor!");
            
        }
        
		
        /// <summary>
        /// Picks one of two Start overloads from the stack height. Slot 1 holds the target, so
        /// obj:Start(a, b) gives height 3 and obj:Start(a, b, true) gives height 4. Either URL may
        /// be nil, but the flag in slot 4 must be a real boolean. obj:Start(a, b, nil) has height
        /// 4, fails the boolean check, cannot match the height-3 branch and ends in the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Start(RealStatePtr L)
        {
			
			// The height counts the target object, so a call with n arguments after the colon
			// gives n + 1. Every branch below compares against that total.
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the object the method was called on. If it holds a C# object of
                // another type, the cast throws, and the catch below reports that to Lua as an
                // error.
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                // Tested before the height-3 branch. The heights differ, so at most one branch can
                // match any call.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 4))
                {
                    // lua_tostring gives null for a nil slot, so a nil URL reaches Start as a null
                    // string.
                    string _appRateUrl = LuaAPI.lua_tostring(L, 2);
                    string _moreGameUrl = LuaAPI.lua_tostring(L, 3);
                    // Safe to read without conversion doubts: the condition above required slot 4
                    // to be LUA_TBOOLEAN.
                    bool _isChina = LuaAPI.lua_toboolean(L, 4);
                    
                    gen_to_be_invoked.Start( _appRateUrl, _moreGameUrl, _isChina );
                    
                    // Start returns nothing, so the stub leaves no values for Lua.
                    return 0;
                }
                // The two-string form, chosen when Lua passes no flag at all. For example
                // obj:Start("u1", "u2") reads "u1" and "u2" from slots 2 and 3.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)))
                {
                    string _appRateUrl = LuaAPI.lua_tostring(L, 2);
                    string _moreGameUrl = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.Start( _appRateUrl, _moreGameUrl );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no branch matched, for example a wrong count or a table where a
            // URL string was expected.
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.Start!");
            
        }
        
        /// <summary>
        /// Has a single signature, so slot 2 is converted without any type or count check. Per the
        /// standard Lua API, lua_tostring turns a number into its text, so
        /// obj:CheckAppSignature(123) passes "123", and nil passes null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckAppSignature(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                string _expected_sha1_str = LuaAPI.lua_tostring(L, 2);
                
                bool gen_ret = gen_to_be_invoked.CheckAppSignature( _expected_sha1_str );
                // The bool result goes to Lua as a boolean, and the stub reports one result.
                LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Height 2 with a number calls the one-argument overload; height 1 calls the parameterless
        /// one. A numeric string such as "3" fails the LUA_TNUMBER check, so
        /// obj:SetTorvilorNativeAndroidVersion("3") falls through to the invalid-arguments error
        /// even though its text looks like a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetTorvilorNativeAndroidVersion(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    // xlua_tointeger narrows the Lua number in slot 2 to a C# int before the call.
                    int _ver = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.SetTorvilorNativeAndroidVersion( _ver );
                    
                    return 0;
                }
                // Only the target is on the stack, so the overload without a version argument is
                // used.
                if(gen_param_count == 1)
                {
                    
                    gen_to_be_invoked.SetTorvilorNativeAndroidVersion( );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.SetTorvilorNativeAndroidVersion!");
            
        }
        
        /// <summary>
        /// Reads nothing past slot 1 and does not check the height, so any extra values after the
        /// target are left unused.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsUseNewAndroidAdRule(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    // The boolean result is pushed as a Lua boolean, so Lua gets true or false,
                    // not a number.
                    bool gen_ret = gen_to_be_invoked.IsUseNewAndroidAdRule(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls a method with no arguments and no result, so the stub returns 0. It does not look
        /// at the stack height, so extra Lua arguments have no effect.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CheckIapPurchaseFinish(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.CheckIapPurchaseFinish(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls a getter with no arguments and turns its C# string result into a Lua string,
        /// returning one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetThisAppVerName(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetThisAppVerName(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Height 3 (a number, then a string or nil) calls the two-argument overload; height 2 (a
        /// number) calls the one-argument one. obj:CallAction_Void(7, "x") has height 3, so 7
        /// becomes _int_value and "x" becomes _str_value. obj:CallAction_Void(7) has height 2 and
        /// omits the string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CallAction_Void(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)))
                {
                    int _int_value = LuaAPI.xlua_tointeger(L, 2);
                    string _str_value = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.CallAction_Void( _int_value, _str_value );
                    
                    return 0;
                }
                // A call that gives the number as a string, such as obj:CallAction_Void("7"),
                // fails this check and the one above, so it ends in the invalid-arguments error.
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    int _int_value = LuaAPI.xlua_tointeger(L, 2);
                    
                    gen_to_be_invoked.CallAction_Void( _int_value );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.CallAction_Void!");
            
        }
        
        /// <summary>
        /// Three overloads, chosen by height 5, 4 or 3. Slots 2 and 3 must be numbers in every
        /// branch, and slot 4 must be a string or nil in the longer two. Only height 5 takes a
        /// callback. obj:CallAction_Void_Callback(1, 2, "s", function(code, text) end) has height 5
        /// and uses the four-argument overload. obj:CallAction_Void_Callback(1, 2) has height 3 and
        /// uses the two-argument one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CallAction_Void_Callback(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                // Assignable checks that slot 5 can become an Action<int, string> before the
                // branch is taken, so a value that cannot be converted sends the call to the
                // invalid-arguments error instead of a conversion exception.
                if(gen_param_count == 5&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && (LuaAPI.lua_isnil(L, 4) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4)) && translator.Assignable<System.Action<int, string>>(L, 5))
                {
                    int _int_value = LuaAPI.xlua_tointeger(L, 2);
                    int _param_int_value = LuaAPI.xlua_tointeger(L, 3);
                    string _str_value = LuaAPI.lua_tostring(L, 4);
                    // GetDelegate wraps the Lua value in slot 5 as a C# Action<int, string>. The
                    // delegate refers to the Lua function, so the callee may invoke it after this
                    // stub has returned.
                    System.Action<int, string> _callback = translator.GetDelegate<System.Action<int, string>>(L, 5);
                    
                    gen_to_be_invoked.CallAction_Void_Callback( _int_value, _param_int_value, _str_value, _callback );
                    
                    return 0;
                }
                if(gen_param_count == 4&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3) && (LuaAPI.lua_isnil(L, 4) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 4)))
                {
                    int _int_value = LuaAPI.xlua_tointeger(L, 2);
                    int _param_int_value = LuaAPI.xlua_tointeger(L, 3);
                    string _str_value = LuaAPI.lua_tostring(L, 4);
                    
                    gen_to_be_invoked.CallAction_Void_Callback( _int_value, _param_int_value, _str_value );
                    
                    return 0;
                }
                // The shortest form passes only the two integers, with no string and no callback.
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
                {
                    int _int_value = LuaAPI.xlua_tointeger(L, 2);
                    int _param_int_value = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.CallAction_Void_Callback( _int_value, _param_int_value );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.CallAction_Void_Callback!");
            
        }
        
        /// <summary>
        /// Dispatches on height 3 (number plus string or nil) or height 2 (number only). Each
        /// branch pushes the returned string and reports one result. obj:CallAction_Retstr(5) has
        /// height 2, calls the one-argument overload and gives Lua a single string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_CallAction_Retstr(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)))
                {
                    int _int_value = LuaAPI.xlua_tointeger(L, 2);
                    string _str_value = LuaAPI.lua_tostring(L, 3);
                    
                        string gen_ret = gen_to_be_invoked.CallAction_Retstr( _int_value, _str_value );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    // The count of 1 tells Lua that one value, the string pushed just above, is
                    // the result.
                    return 1;
                }
                if(gen_param_count == 2&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    int _int_value = LuaAPI.xlua_tointeger(L, 2);
                    
                        string gen_ret = gen_to_be_invoked.CallAction_Retstr( _int_value );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.CallAction_Retstr!");
            
        }
        
        /// <summary>
        /// Single signature: slots 2 to 4 are read as int, string and Action&lt;int, string&gt;
        /// with no type or count check, so callers must keep that order. For example,
        /// obj:InAppPurchase(1, "id", function(code, msg) end) passes 1, "id" and a delegate that
        /// wraps the function.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InAppPurchase(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                int _int_iap_value = LuaAPI.xlua_tointeger(L, 2);
                string _str_product_id = LuaAPI.lua_tostring(L, 3);
                // The Lua function in slot 4 becomes a C# delegate that the purchase call can
                // invoke later with an int and a string.
                System.Action<int, string> _callback = translator.GetDelegate<System.Action<int, string>>(L, 4);
                
                gen_to_be_invoked.InAppPurchase( _int_iap_value, _str_product_id, _callback );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Uses only the target in slot 1; it takes no arguments and returns none.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncHuaWeiStorePlist(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.SyncHuaWeiStorePlist(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Slot 2 is the only argument. A Lua number there is turned into its text by lua_tostring,
        /// so obj:ShowMessageBox(42) passes "42".
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowMessageBox(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                string _msg = LuaAPI.lua_tostring(L, 2);
                
                gen_to_be_invoked.ShowMessageBox( _msg );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Fixed positions: message text in slot 2, integer dialog id in slot 3, then a Lua
        /// function in slot 4 wrapped as Action&lt;int, string&gt;. None of the slots is
        /// type-checked before conversion.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowMessageBoxYesNo(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                string _msg = LuaAPI.lua_tostring(L, 2);
                int _dialogId = LuaAPI.xlua_tointeger(L, 3);
                System.Action<int, string> _callback = translator.GetDelegate<System.Action<int, string>>(L, 4);
                
                // The dialog id and the callback are passed together, so the callee gets both the
                // id and the function for this dialog.
                gen_to_be_invoked.ShowMessageBoxYesNo( _msg, _dialogId, _callback );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Slot 2 must be assignable to Texture2D in both branches. Height 3 adds a file name
        /// (string or nil) and picks the two-argument overload; height 2 picks the one-argument
        /// overload. A texture object that is not a Texture2D fails both checks and ends in the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SaveTextureToSystemAlbum(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Texture2D>(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)))
                {
                    // GetObject converts slot 2 to Texture2D; the Assignable check in the
                    // condition has already confirmed the conversion applies.
                    UnityEngine.Texture2D _tex = (UnityEngine.Texture2D)translator.GetObject(L, 2, typeof(UnityEngine.Texture2D));
                    string _filename = LuaAPI.lua_tostring(L, 3);
                    
                    gen_to_be_invoked.SaveTextureToSystemAlbum( _tex, _filename );
                    
                    return 0;
                }
                // Without a file name the one-argument overload is used, so any default name is
                // chosen inside that method.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Texture2D>(L, 2))
                {
                    UnityEngine.Texture2D _tex = (UnityEngine.Texture2D)translator.GetObject(L, 2, typeof(UnityEngine.Texture2D));
                    
                    gen_to_be_invoked.SaveTextureToSystemAlbum( _tex );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.SaveTextureToSystemAlbum!");
            
        }
        
        /// <summary>
        /// Height 2 with a string or nil passes a file name; height 1 uses the parameterless
        /// overload. An explicit nil counts toward the height, so
        /// obj:SaveLastScreenshotToSystemAlbum(nil) has height 2 and calls the one-argument
        /// overload with a null name, not the parameterless one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SaveLastScreenshotToSystemAlbum(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _filename = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SaveLastScreenshotToSystemAlbum( _filename );
                    
                    return 0;
                }
                if(gen_param_count == 1)
                {
                    
                    gen_to_be_invoked.SaveLastScreenshotToSystemAlbum( );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.SaveLastScreenshotToSystemAlbum!");
            
        }
        
        /// <summary>
        /// Calls StartBanner on the target with no arguments and returns no values to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StartBanner(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.StartBanner(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Fixed order with no type checks: id string, alignment, horizontal offset, vertical
        /// offset. The alignment in slot 3 is read as an integer and cast to char, so Lua must pass
        /// the character's numeric code. 66 arrives as 'B', and because the cast keeps only the low
        /// 16 bits, 65602 (65536 + 66) also arrives as 'B'.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowBanner(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                string _id = LuaAPI.lua_tostring(L, 2);
                char _alignment = (char)LuaAPI.xlua_tointeger(L, 3);
                // Offsets come from slots 4 and 5 in that order, width first, each narrowed to an
                // int.
                int _offset_width = LuaAPI.xlua_tointeger(L, 4);
                int _offset_height = LuaAPI.xlua_tointeger(L, 5);
                
                gen_to_be_invoked.ShowBanner( _id, _alignment, _offset_width, _offset_height );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The alignment in slot 2 goes through the same integer-to-char cast as in ShowBanner. The
        /// Vector2 result is pushed by PushUnityEngineVector2, not by the generic Push that other
        /// non-primitive results in this class use.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetBannerRealSize(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                char _alignment = (char)LuaAPI.xlua_tointeger(L, 2);
                
                    UnityEngine.Vector2 gen_ret = gen_to_be_invoked.GetBannerRealSize( _alignment );
                    translator.PushUnityEngineVector2(L, gen_ret);
                
                
                
                // One result: the Vector2 pushed just above.
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Takes no arguments and returns the target's readiness flag as a single Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsInterstitialReady(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    bool gen_ret = gen_to_be_invoked.IsInterstitialReady(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls ShowInterstitialOnPlayButton on the target with no arguments and returns no
        /// values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ShowInterstitialOnPlayButton(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                gen_to_be_invoked.ShowInterstitialOnPlayButton(  );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Three strings in fixed order: title, message, cancel label. None is type-checked, so
        /// numbers are turned into their text and nil passes as null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FirstTimeRating(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                string _title = LuaAPI.lua_tostring(L, 2);
                string _message = LuaAPI.lua_tostring(L, 3);
                string _cancel = LuaAPI.lua_tostring(L, 4);
                
                gen_to_be_invoked.FirstTimeRating( _title, _message, _cancel );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Returns the target's device type string as one Lua value. Any arguments after the target
        /// are not read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDeviceType(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetDeviceType(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Returns the store name string from the target; this stub reads no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPlatformStoreName(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetPlatformStoreName(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Returns the channel name string from the target as a single Lua value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetChannelName(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetChannelName(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Returns the device type string from the target's GetCompassBIStyleDeviceType method; no
        /// arguments are read.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetCompassBIStyleDeviceType(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetCompassBIStyleDeviceType(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Returns the operating system name string from the target as a single Lua value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDeviceOSFullname(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetDeviceOSFullname(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Returns the device identifier string from the target. It reads nothing past slot 1.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetDeviceUID(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    string gen_ret = gen_to_be_invoked.GetDeviceUID(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Calls HasIDFA on the target with no arguments and returns its result as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HasIDFA(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    bool gen_ret = gen_to_be_invoked.HasIDFA(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Three overloads, chosen by height 3, 2 or 1, each returning one boolean. Slot 2 must be
        /// a real boolean. obj:IsGetFreeRewardVideoReady(nil) has height 2, and nil is not
        /// LUA_TBOOLEAN; since height 2 matches no other branch, the call ends in the
        /// invalid-arguments error. The flag comes first and the key second.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_IsGetFreeRewardVideoReady(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                if(gen_param_count == 3&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2) && (LuaAPI.lua_isnil(L, 3) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 3)))
                {
                    bool _bShowToast = LuaAPI.lua_toboolean(L, 2);
                    string _strKey = LuaAPI.lua_tostring(L, 3);
                    
                        bool gen_ret = gen_to_be_invoked.IsGetFreeRewardVideoReady( _bShowToast, _strKey );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 2&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 2))
                {
                    bool _bShowToast = LuaAPI.lua_toboolean(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.IsGetFreeRewardVideoReady( _bShowToast );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Only the target is present, so the parameterless overload is used and its result
                // is pushed.
                if(gen_param_count == 1)
                {
                    
                        bool gen_ret = gen_to_be_invoked.IsGetFreeRewardVideoReady(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.IsGetFreeRewardVideoReady!");
            
        }
        
        /// <summary>
        /// Here the key comes first and the flag second, the reverse of IsGetFreeRewardVideoReady.
        /// obj:PlayGetFreeRewardVideo(true, "k") puts a boolean in slot 2, fails both checks and
        /// ends in the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PlayGetFreeRewardVideo(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
            
            
                
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)) && LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3))
                {
                    string _strKey = LuaAPI.lua_tostring(L, 2);
                    bool _bShowToast = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.PlayGetFreeRewardVideo( _strKey, _bShowToast );
                    
                    return 0;
                }
                // The key alone (string or nil) selects the one-argument overload, which leaves
                // the flag to that method.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2)))
                {
                    string _strKey = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.PlayGetFreeRewardVideo( _strKey );
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.LBNative_IOS.PlayGetFreeRewardVideo!");
            
        }
        
        /// <summary>
        /// Slot 2 is read with lua_toboolean, which uses Lua truth rules and no type check. nil and
        /// false give false; anything else gives true, including the number 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetGDPRAdsConsent(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                bool _consentStatus = LuaAPI.lua_toboolean(L, 2);
                
                gen_to_be_invoked.SetGDPRAdsConsent( _consentStatus );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// The GDPRConsentStatus result goes to Lua through the translator's generic Push, which
        /// handles this enum type; one value is returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetGDPRAdsConsent(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                
                    TORVILOR.GDPRConsentStatus gen_ret = gen_to_be_invoked.GetGDPRAdsConsent(  );
                    translator.Push(L, gen_ret);
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        /// <summary>
        /// Slot 2 is read as an int without a type or range check and passed to
        /// PlayUIImpactFeedback unchanged. The stub returns no values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PlayUIImpactFeedback(RealStatePtr L)
        {
			
			int gen_param_count = LuaAPI.lua_gettop(L);
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.LBNative_IOS gen_to_be_invoked = (TORVILOR.LBNative_IOS)translator.FastGetCSObj(L, 1);
                int _int_value = LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.PlayUIImpactFeedback( _int_value );
                
                
                
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
		
		
		
    }
}
