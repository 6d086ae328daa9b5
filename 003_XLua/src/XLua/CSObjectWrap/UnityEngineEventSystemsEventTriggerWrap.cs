/*
 * Exposes UnityEngine.EventSystems.EventTrigger to Lua through xLua. __Register installs 34
 * instance methods, plus a getter and a setter for triggers, under this type. Each installed
 * method, getter and setter follows the same pattern: it finds the ObjectTranslator for the
 * calling Lua state, reads the target EventTrigger from stack slot 1 and its argument from slot 2,
 * calls into C#, and returns how many values it pushed back. The On* callbacks forward to the
 * trigger's own event handlers, while the AddOn* callbacks wrap a Lua function as a UnityAction
 * and pass it, with the trigger, to static helpers on UIExtFun. C# exceptions are caught and
 * reported to Lua as Lua errors rather than thrown across the native callback boundary.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no fields or state of its own; every member is static, and per-state data is reached
    /// only through the translator looked up from the Lua state pointer each callback receives.
    /// </summary>
    public class UnityEngineEventSystemsEventTriggerWrap
    {
		/// <summary>
		/// Fills the instance-side tables first (methods, then the getter and setter), then the
		/// class-side table, each with a Begin and End pair around it. The numbers passed to
		/// BeginObjectRegister, 34 and then 1 and 1, equal the 34 method registrations, the one
		/// getter and the one setter below. When a RegisterFunc call is added or removed, those
		/// numbers are kept equal to the new totals.
		/// </summary>
		public static void __Register(RealStatePtr L)
		{
			// Each Lua state has its own translator, which converts between Lua stack values and
			// C# objects for that state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The same Type value keys both the instance registration and the class registration,
			// so both sides describe one C# type.
			System.Type type = typeof(UnityEngine.EventSystems.EventTrigger);
			// Opens the tables that Utils.METHOD_IDX, GETTER_IDX and SETTER_IDX refer to, so the
			// RegisterFunc calls below are only valid between this call and EndObjectRegister.
			Utils.BeginObjectRegister(type, L, translator, 0, 34, 1, 1);
			
			// The string is the key Lua code uses after the colon. For example,
			// trigger:OnPointerEnter(data) arrives in _m_OnPointerEnter with the trigger in slot 1
			// and data in slot 2.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerEnter", _m_OnPointerEnter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerExit", _m_OnPointerExit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDrag", _m_OnDrag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDrop", _m_OnDrop);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerDown", _m_OnPointerDown);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerUp", _m_OnPointerUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPointerClick", _m_OnPointerClick);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSelect", _m_OnSelect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDeselect", _m_OnDeselect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnScroll", _m_OnScroll);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMove", _m_OnMove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnUpdateSelected", _m_OnUpdateSelected);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInitializePotentialDrag", _m_OnInitializePotentialDrag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnBeginDrag", _m_OnBeginDrag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnEndDrag", _m_OnEndDrag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSubmit", _m_OnSubmit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnCancel", _m_OnCancel);
			// The AddOn* entries route to UIExtFun helpers rather than to EventTrigger's own
			// handlers, yet Lua calls them with colon syntax like any other method. The Lua name
			// AddOnUpdateSelect maps to _m_AddOnUpdateSelect, which is a separate entry from
			// OnUpdateSelected.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnPointerEnter", _m_AddOnPointerEnter);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnPointerExit", _m_AddOnPointerExit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnPointerDown", _m_AddOnPointerDown);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnPointerUp", _m_AddOnPointerUp);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnPointerClick", _m_AddOnPointerClick);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnDrag", _m_AddOnDrag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnDrop", _m_AddOnDrop);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnScroll", _m_AddOnScroll);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnSelect", _m_AddOnSelect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnUpdateSelect", _m_AddOnUpdateSelect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnDeselect", _m_AddOnDeselect);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnMove", _m_AddOnMove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnSubmit", _m_AddOnSubmit);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnCancel", _m_AddOnCancel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnInitializePotentialDrag", _m_AddOnInitializePotentialDrag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnBeginDrag", _m_AddOnBeginDrag);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnEndDrag", _m_AddOnEndDrag);
			
			// triggers is the only member registered with a getter and a setter. Reading
			// trigger.triggers runs _g_get_triggers and assigning it runs _s_set_triggers.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "triggers", _g_get_triggers);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "triggers", _s_set_triggers);
			
			
			// Closes the instance-side registration opened by BeginObjectRegister, after every
			// method, getter and setter has been added.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Installs __CreateInstance as the class's creator, so calling the EventTrigger class
		    // from Lua reaches that error. Nothing is registered between this call and
		    // EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        
		/// <summary>
		/// Raises a Lua error whatever arguments are given, so no EventTrigger is ever created from
		/// this entry.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
			return LuaAPI.luaL_error(L, "UnityEngine.EventSystems.EventTrigger does not have a constructor!");
        }
        
		
		/// <summary>
		/// Handles trigger:OnPointerEnter(eventData) by converting slot 2 to PointerEventData and
		/// calling the trigger's OnPointerEnter. It returns 0 because nothing is pushed back to
		/// Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPointerEnter(RealStatePtr L)
        {
			try {
			    // Looked up on every call from L, because the same static callback serves
			    // whichever Lua state invokes it.
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    // Slot 1 holds self from the colon call. FastGetCSObj returns the C# object behind
			    // it, and if that object is some other C# type the cast throws and the catch
			    // reports it.
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					// GetObject converts the slot 2 value to PointerEventData. A value that
					// converts to an unrelated type makes the cast throw, which ends in the catch.
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    // An exception thrown by the handler itself also lands in the catch below.
                    __cs_obj.OnPointerEnter( _data2 );
                    
                    
                    
                    // Zero results, so the Lua call expression evaluates to nothing.
                    return 0;
            } catch(System.Exception __gen_e) {
                // Raises a Lua error whose message is "c# exception:" followed by the exception's
                // ToString, so the C# type, message and stack trace reach the Lua side.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnPointerExit(eventData) with a PointerEventData from slot 2. Failure
		/// handling matches the pointer-enter callback.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPointerExit(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnPointerExit( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnDrag(eventData), converting slot 2 to PointerEventData before the
		/// call.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnDrag(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnDrag( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnDrop(eventData), with the second Lua argument converted to
		/// PointerEventData.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnDrop(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnDrop( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnPointerDown(eventData). Slot 2 is converted to PointerEventData, and
		/// nothing is returned to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPointerDown(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnPointerDown( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnPointerUp(eventData), taking a PointerEventData from slot 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPointerUp(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnPointerUp( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnPointerClick(eventData), taking a PointerEventData from slot 2.
		/// Exceptions become Lua errors as elsewhere.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPointerClick(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnPointerClick( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnSelect(eventData). The argument type is BaseEventData, so any subclass
		/// such as PointerEventData or AxisEventData also passes the cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnSelect(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.BaseEventData _data2 = (UnityEngine.EventSystems.BaseEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
					
                    __cs_obj.OnSelect( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnDeselect(eventData), converting slot 2 to the base BaseEventData type.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnDeselect(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.BaseEventData _data2 = (UnityEngine.EventSystems.BaseEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
					
                    __cs_obj.OnDeselect( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnScroll(eventData). Unlike select and deselect, it requires
		/// PointerEventData in slot 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnScroll(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnScroll( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnMove(eventData). This is the only On* callback whose argument is
		/// converted to AxisEventData, so a plain BaseEventData or PointerEventData fails the cast.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnMove(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.AxisEventData _data2 = (UnityEngine.EventSystems.AxisEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.AxisEventData));
					
                    __cs_obj.OnMove( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnUpdateSelected(eventData) with a BaseEventData from slot 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnUpdateSelected(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.BaseEventData _data2 = (UnityEngine.EventSystems.BaseEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
					
                    __cs_obj.OnUpdateSelected( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnInitializePotentialDrag(eventData) with a PointerEventData from slot
		/// 2.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnInitializePotentialDrag(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnInitializePotentialDrag( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnBeginDrag(eventData), converting slot 2 to PointerEventData.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnBeginDrag(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnBeginDrag( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnEndDrag(eventData), converting slot 2 to PointerEventData.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnEndDrag(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.PointerEventData _data2 = (UnityEngine.EventSystems.PointerEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.PointerEventData));
					
                    __cs_obj.OnEndDrag( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnSubmit(eventData). The argument is converted to BaseEventData.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnSubmit(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.BaseEventData _data2 = (UnityEngine.EventSystems.BaseEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
					
                    __cs_obj.OnSubmit( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:OnCancel(eventData), the last of the On* callbacks. The argument is
		/// converted to BaseEventData.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnCancel(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger __cs_obj = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
					UnityEngine.EventSystems.BaseEventData _data2 = (UnityEngine.EventSystems.BaseEventData)translator.GetObject(L, 2, typeof(UnityEngine.EventSystems.BaseEventData));
					
                    __cs_obj.OnCancel( _data2 );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnPointerEnter(fn) by wrapping the Lua value in slot 2 as a
		/// UnityAction and passing the trigger and delegate to UIExtFun.AddOnPointerEnter. Unlike
		/// AddOnMove, it checks neither the argument count nor the argument type first. It only
		/// reads slots 1 and 2, so extra Lua arguments are ignored.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnPointerEnter(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Read from slot 1 exactly as __cs_obj is in the On* callbacks; only the local
			    // name differs.
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    // UnityAction takes no parameters, so when it fires the wrapped Lua function
			    // receives no event data.
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnPointerEnter( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnPointerExit(fn), passing the wrapped parameterless delegate to
		/// UIExtFun.AddOnPointerExit.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnPointerExit(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnPointerExit( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnPointerDown(fn). The slot 2 value becomes a UnityAction and goes to
		/// UIExtFun.AddOnPointerDown with the trigger.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnPointerDown(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnPointerDown( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnPointerUp(fn) through UIExtFun.AddOnPointerUp. Only the first two
		/// stack slots are read.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnPointerUp(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnPointerUp( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnPointerClick(fn), passing the trigger and wrapped delegate to
		/// UIExtFun.AddOnPointerClick.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnPointerClick(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnPointerClick( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnDrag(fn) through UIExtFun.AddOnDrag, with the same parameterless
		/// delegate shape.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnDrag(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnDrag( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnDrop(fn), forwarding to UIExtFun.AddOnDrop.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnDrop(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnDrop( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnScroll(fn), forwarding the wrapped delegate to
		/// UIExtFun.AddOnScroll.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnScroll(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnScroll( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnSelect(fn) through UIExtFun.AddOnSelect. The Lua function will be
		/// called without arguments.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnSelect(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnSelect( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Registered under the Lua name AddOnUpdateSelect. It forwards to
		/// UIExtFun.AddOnUpdateSelect and has no counterpart named AddOnUpdateSelected.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnUpdateSelect(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnUpdateSelect( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnDeselect(fn), forwarding to UIExtFun.AddOnDeselect.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnDeselect(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnDeselect( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// The only overloaded entry in this wrapper. UIExtFun.AddOnMove is called with either a
		/// parameterless UnityAction or a UnityAction&lt;BaseEventData&gt;, so the callback
		/// inspects the stack to choose one instead of converting blindly.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnMove(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Self is read before any overload test, so a wrong self fails through the catch
			    // even when the argument count is also wrong.
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
            
            
            
            
                // lua_gettop counts the values on the stack, self included. For example,
                // trigger:AddOnMove(fn) gives 2.
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Tested first, so if the slot 2 value is assignable to both delegate types, the
                // parameterless overload wins and the Lua function receives no event data.
                if(__gen_param_count == 2&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 2))
                {
                    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
                    
                   
                    UIExtFun.AddOnMove( _this, _call );
                    
                    
                    
                    return 0;
                }
                // Reached only when the first test fails. This delegate passes the BaseEventData
                // through to the Lua function when it fires.
                if(__gen_param_count == 2&& translator.Assignable<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>(L, 2))
                {
                    UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> _call = translator.GetDelegate<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>(L, 2);
                    
                   
                    UIExtFun.AddOnMove( _this, _call );
                    
                    
                    
                    return 0;
                }
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            
            // Reached when neither branch matched. For example, trigger:AddOnMove() gives a count
            // of 1 and trigger:AddOnMove(fn, extra) gives 3. The error is raised outside the try
            // because no exception occurred.
            return LuaAPI.luaL_error(L, "invalid arguments to UnityEngine.EventSystems.EventTrigger.AddOnMove!");
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnSubmit(fn), forwarding a parameterless delegate to
		/// UIExtFun.AddOnSubmit.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnSubmit(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnSubmit( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnCancel(fn), forwarding to UIExtFun.AddOnCancel.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnCancel(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnCancel( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnInitializePotentialDrag(fn) through
		/// UIExtFun.AddOnInitializePotentialDrag, with no argument checks beyond the casts and
		/// conversions.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnInitializePotentialDrag(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnInitializePotentialDrag( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnBeginDrag(fn), forwarding to UIExtFun.AddOnBeginDrag.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnBeginDrag(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnBeginDrag( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		/// <summary>
		/// Handles trigger:AddOnEndDrag(fn), the last AddOn* entry, forwarding to
		/// UIExtFun.AddOnEndDrag.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddOnEndDrag(RealStatePtr L)
        {
			try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    UnityEngine.EventSystems.EventTrigger _this = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
			    UnityEngine.Events.UnityAction _call = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
            
                    UIExtFun.AddOnEndDrag( _this, _call );
                    
                    
                    
                    return 0;
            } catch(System.Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
		/// <summary>
		/// Runs when Lua reads trigger.triggers. It pushes the trigger's list of entries and
		/// returns 1 for that single result. The return sits after the try, so a failure exits
		/// through luaL_error in the catch instead.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_triggers(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger gen_to_be_invoked = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
                // Push converts the List<EventTrigger.Entry> into a Lua value through the
                // translator for this state.
                translator.Push(L, gen_to_be_invoked.triggers);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Runs when Lua assigns trigger.triggers = value. It reads self from slot 1 and the new
        /// value from slot 2, assigns the list to the trigger and returns 0.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_triggers(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			    UnityEngine.EventSystems.EventTrigger gen_to_be_invoked = (UnityEngine.EventSystems.EventTrigger)translator.FastGetCSObj(L, 1);
				// If the Lua value converts to something other than this list type, the cast
				// throws before the assignment runs, so triggers keeps its old value and Lua gets
				// the error.
				System.Collections.Generic.List<UnityEngine.EventSystems.EventTrigger.Entry> gen_value = (System.Collections.Generic.List<UnityEngine.EventSystems.EventTrigger.Entry>)translator.GetObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.EventSystems.EventTrigger.Entry>));
				gen_to_be_invoked.triggers = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
