/*
 * Drives the texture painter manager on a 64x64 canvas through screen coordinates: taps and
 * strokes, mask colour tests, clearing, undo/redo snapshots, loading and clipping the canvas, and
 * switching painter types. The constructor sets up an orthographic main camera and a manager with
 * one 4x4 white pen and red and blue pen colours. Pixels are checked by reading the manager's
 * render texture back into a Texture2D. At maps canvas pixels to screen points, and undo and redo
 * hold the counts that each recording call reports back.
 */
using System.Collections.Generic;
using System.Linq;
using SkeletonPainter;
using UnityEngine;
using Xunit;
using PaintTypes = SkeletonPainter.TexturePainterManager.PaintTypes;

namespace Game.Tests
{
    public class PainterTests
    {
        private readonly TexturePainterManager manager;
        /// <summary>
        /// Undo and redo step counts, written through the out parameters of the Push and Pop calls.
        /// </summary>
        private int undo, redo;

        /// <summary>A 64x64 canvas over screen 160..480 of a 640x640 screen: 5 screen px a canvas px.</summary>
        public PainterTests()
        {
            Engine.Reset();
            Screen.SetResolution(640, 640, true);
            new GameObject("cam") { tag = "MainCamera" }.AddComponent<Camera>().orthographicSize = 0.64f;
            manager = new GameObject("Painter").AddComponent<TexturePainterManager>();
            manager.CanvasSize = new Vector2(64, 64);
            // The pen is a 4x4 white square; strokes come out red, the first pen colour, unless a
            // test changes the list.
            manager.PenTextures = new Texture[] { Square(4) };
            manager.PenColors = new[] { Color.red, Color.blue };
            manager.BrushScale = 1;
        }

        private static Texture2D Square(int size)
        {
            var tex = new Texture2D(size, size);
            tex.SetPixels(Enumerable.Repeat(Color.white, size * size).ToArray());
            return tex;
        }

        /// <summary>
        /// Maps canvas pixels to screen points at 5 screen pixels per canvas pixel from an origin
        /// of 160; for example, (32, 32) maps to (320, 320), the screen centre.
        /// </summary>
        private static Vector3 At(float x, float y) { return new Vector3(160 + 5 * x, 160 + 5 * y, 0); }

        /// <summary>
        /// The render texture is copied on every call, so each read reflects the latest painting.
        /// </summary>
        private Color Pixel(int x, int y) { return Texture2DIO.RenderTextureToTexture2D(manager.Rt, TextureFormat.RGBA32).GetPixel(x, y); }

        /// <summary>
        /// A tap is a ClickDraw at the mapped point with null as the second argument.
        /// </summary>
        private void Tap(float x, float y) { manager.ClickDraw(At(x, y), null); }

        /// <summary>
        /// Records the rect of every stamp and still passes each one to the base class, so painting
        /// happens as usual.
        /// </summary>
        private class CountingPainter : LinePainter
        {
            public readonly List<Rect> Stamps = new List<Rect>();
            protected override void UpdateDrawingSate(Material mat, Rect rect) { Stamps.Add(rect); base.UpdateDrawingSate(mat, rect); }
        }

        [Fact]
        public void PaintingTapsStrokesTestsTheMaskAndClears()
        {
            manager.PType = PaintTypes.Line;
            Tap(32, 32);
            // A stroke from (8,12) to (56,12) paints the row between them, while (30,20), off the
            // stroke, stays white.
            manager.Drawing(At(8, 12));
            manager.Drawing(At(56, 12));
            manager.EndDraw();
            Assert.Equal(Color.red, Pixel(32, 32));
            Assert.Equal(Color.red, Pixel(30, 12));
            Assert.Equal(Color.white, Pixel(30, 20));
            // The mask is green only on row 40 for x below 32, so the colour test passes at
            // (16,40.5) and fails at (48,40.5).
            var mask = new Texture2D(64, 64);
            for (int x = 0; x < 32; x++) mask.SetPixel(x, 40, Color.green);
            manager.MaskTex = mask;
            Assert.True(manager.ColorTest(At(16, 40.5f), null));
            Assert.False(manager.ColorTest(At(48, 40.5f), null));
            manager.ClearCanvas();
            Assert.Equal(Color.white, Pixel(32, 32));
        }

        [Fact]
        public void ATapWithParticlesMarksTheSparkleLayerRedInAnyPenColour()
        {
            // The pen is blue, yet the particle layer PMRt turns red where the tap lands.
            manager.PenColors = new[] { Color.blue };
            manager.PType = PaintTypes.GlitterLine;
            Tap(32, 32);
            Assert.Equal(Color.red, Texture2DIO.RenderTextureToTexture2D(manager.PMRt, TextureFormat.RGBA32).GetPixel(32, 32));
        }

        [Fact]
        public void WithoutPenColoursAStrokeDrawsWhite()
        {
            // A black canvas lets the white stroke show; no EndDraw is needed before reading.
            manager.CanvasColor = Color.black;
            manager.PType = PaintTypes.Line;
            manager.PenColors = null;
            manager.Drawing(At(8, 12));
            manager.Drawing(At(56, 12));
            Assert.Equal(Color.white, Pixel(30, 12));
        }

        [Fact]
        public void UndoRedoAndCanvasIo()
        {
            manager.PType = PaintTypes.Line;
            // Snapshots are taken before and after the tap. Undo returns to the white first
            // snapshot with one redo step, and redo brings the red back.
            manager.PushRecording(out undo, out redo);
            Tap(32, 32);
            manager.PushRecording(out undo, out redo);
            manager.PopUndoRecording(out undo, out redo);
            Assert.Equal((0, 1, Color.white), (undo, redo, Pixel(32, 32)));
            manager.PopRedoRecording(out undo, out redo);
            Assert.Equal((1, 0, Color.red), (undo, redo, Pixel(32, 32)));

            // Only the 16x16 block from (16,16) to (31,31) of the 32x32 picture is set to green.
            var picture = new Texture2D(32, 32);
            for (int i = 0; i < 16 * 16; i++) picture.SetPixel(16 + i % 16, 16 + i / 16, Color.green);
            // The 32x32 picture is stretched over the 64x64 canvas, so green covers 32..63 on both
            // axes, and (30,63), which comes from picture pixel 15, is clear.
            manager.SetRtFromTex(picture, null);
            Assert.Equal((Color.green, Color.clear), (Pixel(63, 63), Pixel(30, 63)));
            Assert.Equal(64, manager.ClipCanvas().width);
            // With a mask set, the clipped texture takes the mask's 16x8 size instead of the full
            // canvas.
            manager.MaskTex = new Texture2D(16, 8);
            var clip = manager.ClipCanvas();
            Assert.Equal((16, 8, Color.green, Color.clear), (clip.width, clip.height, clip.GetPixel(15, 7), clip.GetPixel(7, 7)));
        }

        [Fact]
        public void TapsJustOffTheCanvasPaintNothing()
        {
            manager.PType = PaintTypes.Line;
            Tap(32, 32);
            // Canvas x 65 lies off the 64-pixel canvas, and the 4-pixel pen there must not reach
            // column 63.
            Tap(65, 32);
            Assert.Equal(Color.white, Pixel(63, 32));
        }

        [Fact]
        public void StrokeStampsFromThePreviousPointAtBrushSizeTimesDamp()
        {
            // With damp 0.5, a 4-pixel pen and scale 1, stamps are 2 pixels apart.
            manager.DrawLerpDamp = 0.5f;
            var painter = manager.InitPainterType<CountingPainter>();
            manager.Drawing(At(10, 20));
            // The first point only sets the start, so nothing is stamped yet.
            Assert.Empty(painter.Stamps);
            manager.Drawing(At(29, 20));
            manager.EndDraw();
            // From x 10 to 29 in steps of 2 gives centres 10, 12, … 28, ten stamps in all. Canvas
            // row 20 shows up as 44 in the rects, which is 64 - 20.
            Assert.Equal(10, painter.Stamps.Count);
            for (int i = 0; i < 10; i++)
            {
                Assert.Equal(10 + 2 * i, painter.Stamps[i].center.x, 3);
                Assert.Equal(44, painter.Stamps[i].center.y, 3);
            }
        }

        [Fact]
        public void RecordingAfterUndoCutsTheRedoBranch()
        {
            manager.PType = PaintTypes.Line;
            manager.PushRecording(out undo, out redo);
            Tap(10, 10);
            manager.PushRecording(out undo, out redo);
            Tap(20, 20);
            manager.PushRecording(out undo, out redo);
            // Two undos return to the first snapshot, leaving both later snapshots on the redo
            // side.
            manager.PopUndoRecording(out undo, out redo);
            manager.PopUndoRecording(out undo, out redo);
            Assert.Equal((0, 2), (undo, redo));
            // Painting and recording after an undo drops the redo branch, so the next redo does
            // nothing. (10,10) stays white because its snapshot was undone.
            Tap(50, 50);
            manager.PushRecording(out undo, out redo);
            Assert.Equal((1, 0), (undo, redo));
            manager.PopRedoRecording(out undo, out redo);
            Assert.Equal((1, 0), (undo, redo));
            Assert.Equal((Color.white, Color.red), (Pixel(10, 10), Pixel(50, 50)));
        }

        [Fact]
        public void RecordingMaxNumDropsTheOldestSnapshot()
        {
            manager.PType = PaintTypes.Line;
            // With room for two snapshots, the third push drops the first one, leaving a single
            // undo step.
            manager.recordingMaxNum = 2;
            manager.PushRecording(out undo, out redo);
            Tap(10, 10);
            manager.PushRecording(out undo, out redo);
            Tap(20, 20);
            manager.PushRecording(out undo, out redo);
            Assert.Equal((1, 0), (undo, redo));
            // The second undo finds nothing left, so the canvas stays at the second snapshot:
            // (10,10) painted and (20,20) not.
            manager.PopUndoRecording(out undo, out redo);
            manager.PopUndoRecording(out undo, out redo);
            Assert.Equal((0, 1), (undo, redo));
            Assert.Equal((Color.red, Color.white), (Pixel(10, 10), Pixel(20, 20)));
        }

        [Fact]
        public void UndoAndRedoStopAtTheEnds()
        {
            manager.PType = PaintTypes.Line;
            // Undo with no snapshots leaves both counts at zero.
            manager.PopUndoRecording(out undo, out redo);
            Assert.Equal((0, 0), (undo, redo));
            manager.PushRecording(out undo, out redo);
            Tap(32, 32);
            manager.PushRecording(out undo, out redo);
            manager.PopUndoRecording(out undo, out redo);
            // An undo with nothing left to undo keeps this unrecorded paint at (10,10).
            Tap(10, 10);
            manager.PopUndoRecording(out undo, out redo);
            Assert.Equal((0, 1, Color.red), (undo, redo, Pixel(10, 10)));
            manager.PopRedoRecording(out undo, out redo);
            // Likewise, a redo with nothing to redo keeps the new paint at (50,50).
            Tap(50, 50);
            manager.PopRedoRecording(out undo, out redo);
            Assert.Equal((1, 0, Color.red), (undo, redo, Pixel(50, 50)));
        }

        [Fact]
        public void TheSameTypeSetTwiceKeepsItsPainter()
        {
            // Setting the same type again, or asking InitPainterType for the current type, returns
            // the existing painter. Switching to Line destroys the bucket's component, which then
            // compares equal to null.
            manager.PType = PaintTypes.Bucket;
            var bucket = manager.Painter;
            manager.PType = PaintTypes.Bucket;
            Assert.Same(bucket, manager.Painter);
            Assert.Same(bucket, manager.InitPainterType(PaintTypes.Bucket));
            var line = manager.InitPainterType(PaintTypes.Line);
            Assert.Equal(PaintTypes.Line, manager.PType);
            Assert.Same(line, manager.InitPainterType(PaintTypes.Line));
            Assert.True(bucket.SelfComponent == null && line.SelfComponent);
        }

        [Fact]
        public void TheCanvasColorReachesEveryNewPainter()
        {
            // Setting the type creates a painter that fills the canvas with the manager's colour.
            manager.CanvasColor = Color.black;
            manager.PType = PaintTypes.Line;
            Assert.Equal(Color.black, Pixel(32, 32));
            // Passing the current painter as the parameter carries its canvas colour to the new
            // spray painter, whose ClearCanvas then fills blue.
            var param = manager.Painter;
            param.CanvasColor = Color.blue;
            manager.InitPainterType<SprayPainter>(param).ClearCanvas();
            Assert.Equal(Color.blue, Pixel(32, 32));
        }

        [Fact]
        public void AfterTypeNoneThereIsNoPainterUntilTheNextType()
        {
            manager.PType = PaintTypes.Line;
            manager.MaskTex = Square(64);
            Assert.True(manager.ColorTest(At(32, 32), null));
            // Type None leaves no painter, so taps paint nothing and the colour test fails even
            // over a white mask. The next type creates a painter again.
            manager.PType = PaintTypes.None;
            Tap(32, 32);
            Assert.Equal((null, false, Color.white), (manager.Painter, manager.ColorTest(At(32, 32), null), Pixel(32, 32)));
            manager.PType = PaintTypes.Spray;
            Tap(32, 32);
            Assert.IsType<SprayPainter>(manager.Painter);
            Assert.NotEqual(Color.white, Pixel(32, 32));
        }
    }
}
