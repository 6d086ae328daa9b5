#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

#if XLUA_GENERAL
using XLua.LuaDLL;
using System;
#endif

using XLua;
namespace XLua.CSObjectWrap
{
    public class TORVILORGameStateInfoWrap
    {
        public static void __Register(RealStatePtr L)
        {
#if USE_UNI_LUA
			ObjectTranslator translator = ((LuaEnv.LuaEnvImpl)LuaAPI.xlua_get_lua_env(L)).translator;
#else
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
#endif
			System.Type type = typeof(TORVILOR.GameStateInfo);
			Utils.BeginObjectRegister(
			type, L, translator, 0, 8, 7, 7, -1);
			Utils.RegisterFunc(L, -3, "GetGameState", _m_GetGameState);
			Utils.RegisterFunc(L, -3, "SetGameState", _m_SetGameState);
			Utils.RegisterFunc(L, -3, "GetIcon", _m_GetIcon);
			Utils.RegisterFunc(L, -3, "DownloadIcon", _m_DownloadIcon);
			Utils.RegisterFunc(L, -3, "DownloadAdPic", _m_DownloadAdPic);
			Utils.RegisterFunc(L, -3, "OnAdPicDownloadCallback", _e_OnAdPicDownloadCallback);
			Utils.RegisterFunc(L, -3, "OnIconDownloadCallback", _e_OnIconDownloadCallback);
			Utils.RegisterFunc(L, -3, "OnGameStateChangeCallback", _e_OnGameStateChangeCallback);

			Utils.RegisterFunc(L, -2, "gameName", _g_get_gameName);
            	Utils.RegisterFunc(L, -2, "gameState", _g_get_gameState);
            	Utils.RegisterFunc(L, -2, "isNewGame", _g_get_isNewGame);
            	Utils.RegisterFunc(L, -2, "showName", _g_get_showName);
            	Utils.RegisterFunc(L, -2, "version", _g_get_version);
            	Utils.RegisterFunc(L, -2, "iconInfo", _g_get_iconInfo);
            	Utils.RegisterFunc(L, -2, "adPic", _g_get_adPic);
            
			Utils.RegisterFunc(L, -1, "gameName", _s_set_gameName);
            	Utils.RegisterFunc(L, -1, "gameState", _s_set_gameState);
            	Utils.RegisterFunc(L, -1, "isNewGame", _s_set_isNewGame);
            	Utils.RegisterFunc(L, -1, "showName", _s_set_showName);
            	Utils.RegisterFunc(L, -1, "version", _s_set_version);
            	Utils.RegisterFunc(L, -1, "iconInfo", _s_set_iconInfo);
            	Utils.RegisterFunc(L, -1, "adPic", _s_set_adPic);
            	
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    TORVILOR.GameStateInfo gen_ret = new TORVILOR.GameStateInfo();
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
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.GameStateInfo constructor!");
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetGameState(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        TORVILOR.GameState gen_ret = gen_to_be_invoked.GetGameState(  );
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
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetGameState(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                TORVILOR.GameState _state;translator.Get(L, 2, out _state);
            
            
                
                {
                    gen_to_be_invoked.SetGameState( _state );
                    
                    
                    return 0;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetIcon(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        UnityEngine.Texture2D gen_ret = gen_to_be_invoked.GetIcon(  );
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
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DownloadIcon(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.DownloadIcon(  );
                        if (translator != null)
                        {
                            translator.PushAny(L, gen_ret);
                        }
                        else
                        {
                            
                            translator.PushAny(L, gen_ret);
                        }
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DownloadAdPic(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
        
            
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.DownloadAdPic(  );
                        if (translator != null)
                        {
                            translator.PushAny(L, gen_ret);
                        }
                        else
                        {
                            
                            translator.PushAny(L, gen_ret);
                        }
                    
                    
                    
                    return 1;
                }
                
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_gameName(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.gameName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_gameState(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.gameState);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_isNewGame(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.isNewGame);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_showName(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.showName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_version(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushint64(L, gen_to_be_invoked.version);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_iconInfo(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                if (translator != null)
                {
                    translator.Push(L, gen_to_be_invoked.iconInfo);
                }
                else
                {
                    
                    translator.Push(L, gen_to_be_invoked.iconInfo);
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_adPic(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                if (translator != null)
                {
                    translator.Push(L, gen_to_be_invoked.adPic);
                }
                else
                {
                    
                    translator.Push(L, gen_to_be_invoked.adPic);
                }
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_gameName(RealStatePtr L)
        {
		    try {
                
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.gameName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_gameState(RealStatePtr L)
        {
		    try {
                
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.gameState = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_isNewGame(RealStatePtr L)
        {
		    try {
                
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.isNewGame = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_showName(RealStatePtr L)
        {
		    try {
                
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.showName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_version(RealStatePtr L)
        {
		    try {
                
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.version = LuaAPI.lua_toint64(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_iconInfo(RealStatePtr L)
        {
		    try {
                
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.iconInfo = (TORVILOR.IconInfo)translator.GetObject(L, 2, typeof(TORVILOR.IconInfo));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_adPic(RealStatePtr L)
        {
		    try {
                
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                    gen_to_be_invoked.adPic = (System.Collections.Generic.List<TORVILOR.AdPicInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<TORVILOR.AdPicInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnAdPicDownloadCallback(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                TORVILOR.GameStateInfo.DownloadAdPicCallback gen_delegate = translator.GetDelegate<TORVILOR.GameStateInfo.DownloadAdPicCallback>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need TORVILOR.GameStateInfo.DownloadAdPicCallback!");
                }
                
                if(gen_param_count == 3)
                {
                    if(LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnAdPicDownloadCallback += gen_delegate;
                        return 0;
                    }
                    if(LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnAdPicDownloadCallback -= gen_delegate;
                        return 0;
                    }
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.GameStateInfo.OnAdPicDownloadCallback!");
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnIconDownloadCallback(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                TORVILOR.GameStateInfo.DownloadIconCallback gen_delegate = translator.GetDelegate<TORVILOR.GameStateInfo.DownloadIconCallback>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need TORVILOR.GameStateInfo.DownloadIconCallback!");
                }
                
                if(gen_param_count == 3)
                {
                    if(LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnIconDownloadCallback += gen_delegate;
                        return 0;
                    }
                    if(LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnIconDownloadCallback -= gen_delegate;
                        return 0;
                    }
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.GameStateInfo.OnIconDownloadCallback!");
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _e_OnGameStateChangeCallback(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                TORVILOR.GameStateInfo gen_to_be_invoked = (TORVILOR.GameStateInfo)translator.FastGetCSObj(L, 1);
                TORVILOR.GameStateInfo.OnGameStateChange gen_delegate = translator.GetDelegate<TORVILOR.GameStateInfo.OnGameStateChange>(L, 3);
                if(gen_delegate == null) {
                    return LuaAPI.luaL_error(L, "#3 need TORVILOR.GameStateInfo.OnGameStateChange!");
                }
                
                if(gen_param_count == 3)
                {
                    if(LuaAPI.xlua_is_eq_str(L, 2, "+"))
                    {
                        gen_to_be_invoked.OnGameStateChangeCallback += gen_delegate;
                        return 0;
                    }
                    if(LuaAPI.xlua_is_eq_str(L, 2, "-"))
                    {
                        gen_to_be_invoked.OnGameStateChangeCallback -= gen_delegate;
                        return 0;
                    }
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            LuaAPI.luaL_error(L, "invalid arguments to TORVILOR.GameStateInfo.OnGameStateChangeCallback!");
            return 0;
        }
        
		
        
		
        
        
        
        
    }
}
