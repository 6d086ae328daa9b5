/*
 * Builds a lookup from a receiver type to the static extension methods that Lua scripts may call
 * on values of that type, and wires the array get and set hooks. The static constructor assigns
 * the inherited extensionMethodMap a dictionary. Its keys are the types of the methods' first
 * parameters, and its values are lists of MethodInfo. It then points genTryArrayGetPtr and
 * genTryArraySetPtr at StaticLuaCallbacks.__tryArrayGet and __tryArraySet. Nothing here invokes
 * any of the listed methods. The entries only describe them, through static fields of
 * InternalGlobals that other code reads.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace XLua
{
    /// <summary>
    /// Derives from InternalGlobals so that its static constructor can write that class's static
    /// fields. It declares no fields, properties or methods of its own and holds no instance state.
    /// Because the fields it fills live on InternalGlobals, every reader of those fields sees the
    /// values assigned here. They see them only once this derived type has been initialised, and
    /// until then they see whatever InternalGlobals holds on its own.
    /// </summary>
    internal class InternalGlobalsExtensions : InternalGlobals
    {
        /// <summary>
        /// Runs at most once, before the first instance of this class is created or a static member
        /// declared on this class is referenced. Reading an inherited InternalGlobals field does
        /// not trigger it, even when written through this class's name, because inherited static
        /// members belong to the base type. Code that needs the map or the two array hooks must
        /// therefore cause this type to be initialised first. If any statement here throws, for
        /// example on a duplicate dictionary key, the runtime raises TypeInitializationException,
        /// and every later use of this type fails the same way.
        /// </summary>
        static InternalGlobalsExtensions()
        {
            // Every key is the exact type of the first parameter of the methods in its list,
            // closed generic types included, such as TweenerCore<Vector2, Vector2, VectorOptions>.
            // Casting a method group to a specific Func or Action picks one overload at compile
            // time. SetOptions has several overloads, and the Func taking that TweenerCore, an
            // AxisConstraint and a Boolean selects only the overload with an axis argument. Its
            // MethodInfo is then read from .Method. A renamed or re-signed method therefore breaks
            // the build instead of failing at run time. The collection initializer calls Add, so
            // repeating a key type throws ArgumentException.
            extensionMethodMap = new Dictionary<Type, IEnumerable<MethodInfo>>
            {
                {typeof(RSG.PromiseUnity), new List<MethodInfo>{ 
                    ((Func<RSG.PromiseUnity, Action<UnityEngine.Texture2D>, RSG.PromiseUnity>)RSG.PromiseExtensions.ToTexture2D).Method, 
                    ((Func<RSG.PromiseUnity, Action<UnityEngine.GameObject>, RSG.PromiseUnity>)RSG.PromiseExtensions.ToGameObject).Method, 
                    ((Func<RSG.PromiseUnity, Action<UnityEngine.GameObject>, UnityEngine.Transform, RSG.PromiseUnity>)RSG.PromiseExtensions.ToGameObjectInstantiate).Method, 
                    ((Func<RSG.PromiseUnity, Action<UnityEngine.Transform>, RSG.PromiseUnity>)RSG.PromiseExtensions.ToTransform).Method, 
                    ((Func<RSG.PromiseUnity, Action<global::LuaBehaviour>, RSG.PromiseUnity>)RSG.PromiseExtensions.ToLuaBehaviour).Method, 
                }},{typeof(System.Collections.Generic.List<UnityEngine.Object>), new List<MethodInfo>{ 
                    ((Func<System.Collections.Generic.List<UnityEngine.Object>, UnityEngine.Texture2D[]>)LBLibraryUnityContainerCore.ContainerCoreXLua.LuaBehaviour.LuaExtensions.ToTextureArray).Method, 
                    ((Func<System.Collections.Generic.List<UnityEngine.Object>, UnityEngine.Texture2D[]>)LBLibraryUnityContainerCore.ContainerCoreXLua.LuaBehaviour.LuaExtensions.ToTextureArray).Method, 
                    ((Func<System.Collections.Generic.List<UnityEngine.Object>, UnityEngine.Texture2D[]>)ContainerCoreMain.Extensions.ToTextureArray).Method, 
                }},{typeof(UnityEngine.Texture2D), new List<MethodInfo>{ 
                    ((Func<UnityEngine.Texture2D, UnityEngine.Texture2D>)Texture2DIO.FixTransparency).Method, 
                    ((Func<UnityEngine.Texture2D, UnityEngine.Rect, Int32, Int32, UnityEngine.Texture2D>)ContainerCoreMain.Extensions.CreateTextureFromAtlas).Method, 
                }},{typeof(string), new List<MethodInfo>{ 
                    ((Func<string, UnityEngine.Transform>)ContainerCoreMain.Extensions.FindByHierarchyPath).Method, 
                }},{typeof(UnityEngine.Texture), new List<MethodInfo>{ 
                    ((Func<UnityEngine.Texture, Single, Single, Single, Boolean, UnityEngine.Rect>)ContainerCoreMain.Extensions.BestFit).Method, 
                }},{typeof(UnityEngine.CanvasGroup), new List<MethodInfo>{ 
                    ((Func<UnityEngine.CanvasGroup, System.Single, System.Single, DG.Tweening.Core.TweenerCore<System.Single, System.Single, DG.Tweening.Plugins.Options.FloatOptions>>)DG.Tweening.DOTweenModuleUI.DOFade).Method, 
                }},{typeof(UnityEngine.UI.LayoutElement), new List<MethodInfo>{ 
                    ((Func<UnityEngine.UI.LayoutElement, UnityEngine.Vector2, System.Single, Boolean, DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>)DG.Tweening.DOTweenModuleUI.DOFlexibleSize).Method, 
                    ((Func<UnityEngine.UI.LayoutElement, UnityEngine.Vector2, System.Single, Boolean, DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>)DG.Tweening.DOTweenModuleUI.DOMinSize).Method, 
                    ((Func<UnityEngine.UI.LayoutElement, UnityEngine.Vector2, System.Single, Boolean, DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>)DG.Tweening.DOTweenModuleUI.DOPreferredSize).Method, 
                }},{typeof(UnityEngine.UI.Outline), new List<MethodInfo>{ 
                    ((Func<UnityEngine.UI.Outline, UnityEngine.Color, System.Single, DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>)DG.Tweening.DOTweenModuleUI.DOColor).Method, 
                    ((Func<UnityEngine.UI.Outline, System.Single, System.Single, DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>)DG.Tweening.DOTweenModuleUI.DOFade).Method, 
                    ((Func<UnityEngine.UI.Outline, UnityEngine.Vector2, System.Single, DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>>)DG.Tweening.DOTweenModuleUI.DOScale).Method, 
                }},{typeof(UnityEngine.AudioSource), new List<MethodInfo>{ 
                    ((Func<UnityEngine.AudioSource, System.Single, System.Single, DG.Tweening.Core.TweenerCore<System.Single, System.Single, DG.Tweening.Plugins.Options.FloatOptions>>)DG.Tweening.DOTweenModuleAudio.DOFade).Method, 
                    ((Func<UnityEngine.AudioSource, System.Single, System.Single, DG.Tweening.Core.TweenerCore<System.Single, System.Single, DG.Tweening.Plugins.Options.FloatOptions>>)DG.Tweening.DOTweenModuleAudio.DOPitch).Method, 
                }},{typeof(UnityEngine.Audio.AudioMixer), new List<MethodInfo>{ 
                    ((Func<UnityEngine.Audio.AudioMixer, System.String, System.Single, System.Single, DG.Tweening.Core.TweenerCore<System.Single, System.Single, DG.Tweening.Plugins.Options.FloatOptions>>)DG.Tweening.DOTweenModuleAudio.DOSetFloat).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Boolean, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOComplete).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Boolean, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOKill).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOFlip).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Single, System.Boolean, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOGoto).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOPause).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOPlay).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOPlayBackwards).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOPlayForward).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DORestart).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DORewind).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOSmoothRewind).Method, 
                    ((Func<UnityEngine.Audio.AudioMixer, System.Int32>)DG.Tweening.DOTweenModuleAudio.DOTogglePause).Method, 
                }},{typeof(UnityEngine.Light), new List<MethodInfo>{ 
                    ((Func<UnityEngine.Light, UnityEngine.Color, System.Single, DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>)DG.Tweening.ShortcutExtensions.DOColor).Method, 
                    ((Func<UnityEngine.Light, System.Single, System.Single, DG.Tweening.Core.TweenerCore<System.Single, System.Single, DG.Tweening.Plugins.Options.FloatOptions>>)DG.Tweening.ShortcutExtensions.DOIntensity).Method, 
                    ((Func<UnityEngine.Light, System.Single, System.Single, DG.Tweening.Core.TweenerCore<System.Single, System.Single, DG.Tweening.Plugins.Options.FloatOptions>>)DG.Tweening.ShortcutExtensions.DOShadowStrength).Method, 
                    ((Func<UnityEngine.Light, UnityEngine.Color, System.Single, DG.Tweening.Tweener>)DG.Tweening.ShortcutExtensions.DOBlendableColor).Method, 
                }},{typeof(UnityEngine.LineRenderer), new List<MethodInfo>{ 
                    ((Func<UnityEngine.LineRenderer, DG.Tweening.Color2, DG.Tweening.Color2, System.Single, DG.Tweening.Tweener>)DG.Tweening.ShortcutExtensions.DOColor).Method, 
                }},{typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>), new List<MethodInfo>{ 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>, System.Single, Boolean, Boolean, DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>>)DG.Tweening.TweenSettingsExtensions.From).Method, 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Color, UnityEngine.Color, DG.Tweening.Plugins.Options.ColorOptions>, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                }},{typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>), new List<MethodInfo>{ 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector2, UnityEngine.Vector2, DG.Tweening.Plugins.Options.VectorOptions>, DG.Tweening.AxisConstraint, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                }},{typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>), new List<MethodInfo>{ 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector4, UnityEngine.Vector4, DG.Tweening.Plugins.Options.VectorOptions>, DG.Tweening.AxisConstraint, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                }},{typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>), new List<MethodInfo>{ 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Quaternion, UnityEngine.Vector3, DG.Tweening.Plugins.Options.QuaternionOptions>, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                }},{typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions>), new List<MethodInfo>{ 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Rect, UnityEngine.Rect, DG.Tweening.Plugins.Options.RectOptions>, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                }},{typeof(DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>), new List<MethodInfo>{ 
                    ((Func<DG.Tweening.Core.TweenerCore<string, string, DG.Tweening.Plugins.Options.StringOptions>, Boolean, DG.Tweening.ScrambleMode, System.String, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                }},{typeof(DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>), new List<MethodInfo>{ 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                    ((Func<DG.Tweening.Core.TweenerCore<UnityEngine.Vector3, UnityEngine.Vector3[], DG.Tweening.Plugins.Options.Vector3ArrayOptions>, DG.Tweening.AxisConstraint, Boolean, DG.Tweening.Tweener>)DG.Tweening.TweenSettingsExtensions.SetOptions).Method, 
                }},{typeof(Spine.VertexAttachment), new List<MethodInfo>{ 
                    ((Func<Spine.VertexAttachment, Boolean>)Spine.SkeletonExtensions.IsWeighted).Method, 
                }},{typeof(Spine.Attachment), new List<MethodInfo>{ 
                    ((Func<Spine.Attachment, Boolean>)Spine.SkeletonExtensions.IsRenderable).Method, 
                }},{typeof(Spine.TransformMode), new List<MethodInfo>{ 
                    ((Func<Spine.TransformMode, Boolean>)Spine.SkeletonExtensions.InheritsRotation).Method, 
                    ((Func<Spine.TransformMode, Boolean>)Spine.SkeletonExtensions.InheritsScale).Method, 
                }},{typeof(Spine.Animation), new List<MethodInfo>{ 
                    ((Action<Spine.Animation, Spine.Skeleton>)Spine.SkeletonExtensions.SetKeyedItemsToSetupPose).Method, 
                }},{typeof(Spine.TrackEntry), new List<MethodInfo>{ 
                    ((Action<Spine.TrackEntry>)Spine.SkeletonExtensions.AllowImmediateQueue).Method, 
                }}
            }; InternalGlobals.genTryArrayGetPtr = StaticLuaCallbacks.__tryArrayGet; InternalGlobals.genTryArraySetPtr = StaticLuaCallbacks.__tryArraySet;
        }
    }
}
