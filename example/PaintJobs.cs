// 003_XLua: painting with TexturePainterManager, then undo/redo and canvas IO.
using System;
using System.IO;
using SkeletonPainter;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// Drives one painting session through a single TexturePainterManager. It runs each paint type
    /// in turn, then undo and redo, saving, loading a picture, clipping with a mask, clearing and
    /// the None type, and prints probed canvas pixels after each step.
    /// </summary>
    public static class PaintJob
    {
        /// <summary>
        /// Shared by Run and Pixel. Pixel reads manager.Rt unless it is given another texture, so
        /// this field must be set before the first probe.
        /// </summary>
        private static TexturePainterManager manager;

        public static void Run()
        {
            // The screen size, camera and canvas size fix the mapping that At assumes: canvas
            // pixel x sits at screen 160 + 5x, so the 64-pixel canvas spans screen 160 to 480.
            Screen.SetResolution(640, 640, true);
            // Tagged MainCamera so that Camera.main returns this camera.
            var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            camera.orthographicSize = 0.64f;
            camera.transform.position = new Vector3(0, 0, -10);
            manager = new GameObject("Painter").AddComponent<TexturePainterManager>();
            manager.CanvasSize = new Vector2(64, 64);
            // Two 12x12 brushes from Brush: radius 6 gives the wide disc and radius 2 the small
            // dot.
            manager.PenTextures = new Texture[] { Brush(6), Brush(2) };
            manager.BrushScale = 1;
            manager.DrawLerpDamp = 0.25f;
            Console.WriteLine("camera: orthographic, screen 640x640; the 64x64 canvas covers screen 160..480 (5 screen px a canvas px)");
            Console.WriteLine("brushes: a 12 px disc and a 4 px dot; taps at canvas (32,32), strokes along row 12 from x 4 to 60 in 16 px moves");
            Console.WriteLine("(edge pixels in row 16 are reached by the disc only; pixels are counted from the bottom left)");

            var types = new[] { TexturePainterManager.PaintTypes.Line, TexturePainterManager.PaintTypes.GlitterLine, TexturePainterManager.PaintTypes.Scribble,
                TexturePainterManager.PaintTypes.SequenceImage, TexturePainterManager.PaintTypes.Bucket, TexturePainterManager.PaintTypes.Spray };
            int undo, redo;
            for (int i = 0; i < types.Length; i++)
            {
                // Even indexes paint red first and blue second, and odd indexes the reverse, so
                // consecutive types leave different colours in the same pixels.
                manager.PenColors = i % 2 == 0 ? new[] { Color.red, Color.blue } : new[] { Color.blue, Color.red };
                manager.PType = types[i];
                // Each type gets a tap at the canvas centre, screen (320, 320). Five moves then
                // follow along row 12, screen y 220, at screen x 180, 260, 340, 420 and 460, and
                // EndDraw closes the stroke. The probes below sit near these points, plus the
                // corner (2,60), far from both.
                manager.ClickDraw(At(32, 32), null);
                foreach (var x in new[] { 4, 20, 36, 52, 60 }) manager.Drawing(At(x, 12));
                manager.EndDraw();
                Console.WriteLine("\n" + types[i] + " -> " + manager.Painter.GetType().Name + ", pens " + Name(manager.PenColors[0]) + "/" + Name(manager.PenColors[1]));
                Console.WriteLine("  tap (32,32) " + Pixel(32, 32) + " | stroke (6,12) " + Pixel(6, 12) + ", (58,12) " + Pixel(58, 12)
                    + ", edge (12,16) " + Pixel(12, 16) + ", (28,16) " + Pixel(28, 16) + " | corner (2,60) " + Pixel(2, 60));
                // Passing manager.PMRt makes Pixel read that second render texture, the one the
                // output calls the sparkle layer, instead of the canvas.
                Console.WriteLine("  sparkle layer: tap " + Pixel(32, 32, manager.PMRt) + ", stroke " + Pixel(30, 12, manager.PMRt));
                // Called once per type, after its stroke has ended; the undo and redo counts come
                // back through the out parameters.
                manager.PushRecording(out undo, out redo);
                Console.WriteLine("  recorded: undo " + undo + ", redo " + redo);
            }

            Console.WriteLine();
            // Two undos, then one redo. The centre pixel and the counts printed after each show
            // which recorded step the canvas went back to.
            manager.PopUndoRecording(out undo, out redo);
            Console.WriteLine("undo: tap pixel " + Pixel(32, 32) + ", undo " + undo + ", redo " + redo);
            manager.PopUndoRecording(out undo, out redo);
            Console.WriteLine("undo: tap pixel " + Pixel(32, 32) + ", undo " + undo + ", redo " + redo);
            manager.PopRedoRecording(out undo, out redo);
            Console.WriteLine("redo: tap pixel " + Pixel(32, 32) + ", undo " + undo + ", redo " + redo);
            var png = Path.Combine(Path.GetTempPath(), "paint-job.png");
            // The canvas is copied into an RGBA32 Texture2D and written as a PNG in the temp
            // folder, overwriting any earlier paint-job.png.
            File.WriteAllBytes(png, Texture2DIO.RenderTextureToTexture2D(manager.Rt, TextureFormat.RGBA32).EncodeToPNG());
            Console.WriteLine("canvas saved to " + png);

            // A 32x32 picture, green where x is below 16 and yellow (1,1,0) elsewhere. The probes
            // at canvas x 16 and 48 lie in the left and right halves of the 64-wide canvas.
            var picture = new Texture2D(32, 32);
            for (int y = 0; y < 32; y++)
                for (int x = 0; x < 32; x++) picture.SetPixel(x, y, x < 16 ? Color.green : new Color(1, 1, 0));
            manager.SetRtFromTex(picture, null);
            Console.WriteLine("\nSetRtFromTex(32x32 green|yellow): (16,32) " + Pixel(16, 32) + ", (48,32) " + Pixel(48, 32));
            // Called with a null texture; the probe that follows shows whether the canvas kept the
            // picture.
            manager.SetRtFromTex(null, null);
            Console.WriteLine("SetRtFromTex(null): ignored, (16,32) " + Pixel(16, 32));
            // ClipCanvas runs once before MaskTex is set and once after, so the two returned sizes
            // can be compared.
            var clip = manager.ClipCanvas();
            Console.WriteLine("ClipCanvas without a mask -> " + clip.width + "x" + clip.height);
            // Only the left 16 columns of the mask are set, to (1, 0.5, 0). The other columns keep
            // whatever a new Texture2D holds, and the pixel read later at (8,16) lies in the set
            // half.
            var mask = new Texture2D(32, 32);
            for (int y = 0; y < 32; y++)
                for (int x = 0; x < 16; x++) mask.SetPixel(x, y, new Color(1, 0.5f, 0));
            manager.MaskTex = mask;
            clip = manager.ClipCanvas();
            Console.WriteLine("ClipCanvas with a 32x32 mask -> " + clip.width + "x" + clip.height + ", (8,16) " + Name(clip.GetPixel(8, 16)));

            manager.ClearCanvas();
            Console.WriteLine("ClearCanvas: (16,32) " + Pixel(16, 32) + ", (48,32) " + Pixel(48, 32) + ", sparkle " + Pixel(32, 32, manager.PMRt));
            // Canvas x 65 maps to screen 485, past the canvas's right edge at 160 + 5 * 64 = 480.
            // The probes at x 62 and 63, the last two columns, show whether any of the brush lands
            // inside.
            manager.ClickDraw(At(65, 32), null);
            Console.WriteLine("tap off the canvas at (65,32): edge (62,32) " + Pixel(62, 32) + ", (63,32) " + Pixel(63, 32));
            // Canvas x -4 maps to screen 140, left of where the canvas starts at screen 160.
            Console.WriteLine("ColorTest on the mask: left half (16,32) " + manager.ColorTest(At(16, 32), null)
                + ", right half (48,32) " + manager.ColorTest(At(48, 32), null) + ", off the canvas (-4,32) " + manager.ColorTest(At(-4, 32), null));
            // The painter component is held before PType becomes None. The later !painter check
            // uses UnityEngine.Object's bool conversion, which turns false once the component is
            // destroyed.
            var painter = manager.Painter.SelfComponent;
            manager.PType = TexturePainterManager.PaintTypes.None;
            manager.ClickDraw(At(16, 32), null);
            Console.WriteLine("PType = None: painter removed " + !painter + ", manager still there " + (bool)manager + ", PType " + manager.PType
                + ", Painter " + (manager.Painter == null ? "none" : "kept") + ", tap (16,32) " + Pixel(16, 32) + ", ColorTest " + manager.ColorTest(At(16, 32), null));
            // CanvasColor is set before ClearCanvas and the Spray tap. The probe (48,32) lies 32
            // canvas pixels from the tap at (16,32).
            manager.CanvasColor = Color.black;
            manager.PType = TexturePainterManager.PaintTypes.Spray;
            manager.ClearCanvas();
            manager.ClickDraw(At(16, 32), null);
            Console.WriteLine("CanvasColor black, PType = Spray -> " + manager.Painter.GetType().Name + ": (48,32) " + Pixel(48, 32) + ", tap (16,32) " + Pixel(16, 32));
        }

        /// <summary>The screen point over canvas pixel coordinates (x, y), counted from the bottom left.</summary>
        private static Vector3 At(float x, float y)
        {
            // Canvas pixel (x, y) maps to screen (160 + 5x, 160 + 5y). For example, (32, 32) gives
            // (320, 320), the middle of the 640x640 screen.
            return new Vector3(160 + 5 * x, 160 + 5 * y, 0);
        }

        /// <summary>A 12x12 brush with an opaque disc of the given radius in the middle.</summary>
        private static Texture2D Brush(float radius)
        {
            // Each pixel is tested by its distance from the centre at 5.5. With radius 2, pixel
            // (5,4) gives 0.25 + 2.25 = 2.5 <= 4 and is white, while (4,4) gives 4.5 and stays
            // clear. With radius 6, corner (0,0) gives 60.5 > 36 and stays clear.
            var tex = new Texture2D(12, 12) { name = "brush" + radius };
            for (int y = 0; y < 12; y++)
                for (int x = 0; x < 12; x++)
                    tex.SetPixel(x, y, (x - 5.5f) * (x - 5.5f) + (y - 5.5f) * (y - 5.5f) <= radius * radius ? Color.white : Color.clear);
            return tex;
        }

        /// <summary>
        /// On every call, copies the whole render texture (the canvas unless rt is given) into a
        /// new RGBA32 Texture2D, then names the one pixel read.
        /// </summary>
        private static string Pixel(int x, int y, RenderTexture rt = null)
        {
            return Name(Texture2DIO.RenderTextureToTexture2D(rt ?? manager.Rt, TextureFormat.RGBA32).GetPixel(x, y));
        }

        private static string Name(Color c)
        {
            // Converting to Color32 turns each channel into a byte. Only r, g and b go into the
            // string, so alpha is ignored and a fully clear pixel reads as black.
            Color32 k = c;
            var hex = string.Format("#{0:X2}{1:X2}{2:X2}", k.r, k.g, k.b);
            switch (hex)
            {
                case "#FFFFFF": return "white";
                case "#000000": return "black";
                case "#FF0000": return "red";
                case "#0000FF": return "blue";
                case "#00FF00": return "green";
                case "#FFFF00": return "yellow";
                // Any colour other than the six named ones prints as its hex code.
                default: return hex;
            }
        }
    }
}
