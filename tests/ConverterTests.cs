/*
 * Converts each effect-settings kind and several document data types from managed objects to
 * native blocks and back, and checks the result is deeply equal to the input. Samples supplies one
 * populated instance per kind. Back picks the typed ToManaged for a native pointer from the
 * sample's runtime type, Delete releases a block through its first vtable slot, and
 * AssertEqualDeep compares by reflection. The copy tests read use counts through Uses and expect
 * nested children to be shared between copies, with the counts dropping when one owner is deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using GeneratedClasses;
using SnagitCommonDotNet;
using SnagitCommonDotNet.EffectVms;
using SnagitCommonDotNet.Outputs;
using SnagitCommonDotNet.ProgramOutput;
using WPFCommonControls;
using Xunit;

namespace CommonInterop.Tests
{
	/// <summary>Effect settings and document data managed -> native -> managed.</summary>
	public unsafe class ConverterTests
	{
		sealed class UnknownEffect : EffectSettings
		{
			/// <summary>
			/// Hands 42 straight to the base constructor as the effect type; the unknown-type test
			/// expects ToNative to carry that same number into the block it returns.
			/// </summary>
			public UnknownEffect() : base((EffectType)42) { }
		}

		/// <summary>
		/// Later samples give every channel its own number, such as (1, 2, 3) against (4, 5, 6), so
		/// a converter that swaps channels or colour slots fails the deep comparison.
		/// </summary>
		static InteropColor Color(int r, int g, int b) => new InteropColor { Red = r, Green = g, Blue = b };

		/// <summary>
		/// Both flags are true, the three colours differ and both widths have fractions (2.5,
		/// 1.25), so a truncated width or a mixed-up colour slot is caught. Each call returns a
		/// fresh object, so samples and expected values never share an instance.
		/// </summary>
		static EffectSettingsBorder Border() => new EffectSettingsBorder { Is3DBorder = true, IncreaseImageSize = true, MainColor = Color(1, 2, 3), HighlightColor = Color(4, 5, 6), ShadowColor = Color(7, 8, 9), Width = 2.5, ShadowWidth = 1.25 };

		/// <summary>
		/// Returns a fresh shadow on every call, with a size, colour and direction that differ from
		/// the Border defaults it is paired with.
		/// </summary>
		static EffectSettingsShadow Shadow() => new EffectSettingsShadow { Size = 6, Color = Color(10, 20, 30), Direction = Direction.Bottom };

		/// <summary>One sample of every effect kind, with every property set and neighbouring flags told apart.</summary>
		internal static List<EffectSettings> Samples() => new List<EffectSettings>
		{
			new EffectSettingsImageResolution { Resolution = 300 },
			new EffectSettingsPageCurl { Size = 12, Direction = Direction.Right },
			new EffectSettingsPerspectiveShear { Type = PerspectiveType.Shear, Horizontal = 0.25, Vertical = -0.5, Border = Border(), Shadow = Shadow() },
			new EffectSettingsSpotlightMagnify { Magnification = 2, Dim = 0.3, Blur = 4, HasDropShadow = true, ResizeCanvas = true, HorizontalOffset = 11, VerticalOffset = 22 },
			Border(),
			new EffectSettingsCaption
			{
				IncludeUserName = true, IncludeComputerName = false, IncludeUserComment = true, PromptForUserComment = false, IncludeTimeDate = true, PrintAtBottom = false,
				TimeFormat = "HH:mm", DateFormat = "yyyy-MM-dd", CustomTimeFormat = "h tt", CustomDateFormat = "d MMM", DateTimeOrder = TimeStampOrder.DateFirst,
				ImageCaption = new CaptionOptions
				{
					HasBorder = true, BorderColor = Color(1, 1, 1), TextColor = Color(2, 2, 2), BackgroundColor = Color(3, 3, 3), ShadowColor = Color(4, 4, 4), OutlineColor = Color(5, 5, 5),
					FontHeight = 14, FontWeight = 700, FontItalic = 1, FontUnderline = 1, FontPitchFamily = 34, FontFaceName = "Segoe", Caption = "hello",
				},
				IncludeAppName = true, IncludeAppVersion = false, IncludeOsVersion = true,
			},
			new EffectSettingsColorAdjustment { Brightness = 0.1, Contrast = 0.2, Hue = 0.3, Saturation = 0.4, Gamma = 0.5 },
			new EffectSettingsColorReplacement
			{
				ColorReplacements = new List<EffectColorReplacement>
				{
					new EffectColorReplacement { OldColor = Color(255, 0, 0), NewColor = Color(0, 255, 0), ColorReplacementMode = ColorReplacementMode.AllButSingle, ColorAccuracy = 0.75 },
					new EffectColorReplacement { OldColor = Color(1, 2, 3), NewColor = null, ColorReplacementMode = ColorReplacementMode.Single, ColorAccuracy = 0.5 },
				},
			},
			new EffectSettingsEdge { Size = 3.5, Type = EdgeType.Bevel, Directions = new ObservableCollection<Direction> { Direction.Top, Direction.Left, Direction.Bottom }, BevelDirection = Direction.Right, Border = Border(), Shadow = Shadow() },
			new EffectSettingsFilter { CurrentFilterType = FilterType.Sepia, Intensity = 80 },
			new EffectSettingsRotation { Angle = 270, ResizeImage = true },
			new EffectSettingsScale { EffectScaleType = ScaleType.Pixels, KeepAspectRatio = true, TargetWidth = 640, TargetHeight = 480, ScalePercentageWidth = 50, ScalePercentageHeight = 75 },
			Shadow(),
			new EffectSettingsTrim { AutoTrim = true, Left = 1, Top = 2, Right = 3, Bottom = 4 },
			new EffectSettingsWatermark { FilePath = "C:\\mark.png", HorizontalOffset = 5, VerticalOffset = 6, ImageScale = 0.5, Emboss = true, EmbossDirection = Direction.Top, EmbossDepth = 2, Overlay = true, SmoothScale = false, UseTransparentColor = true, TransparentColor = Color(9, 9, 9) },
		};

		/// <summary>The native object back to managed through the ToManaged of its kind.</summary>
		internal static EffectSettings Back(EffectSettings kind, CEffectSettings* p)
		{
			// Matches on the managed sample's runtime type, not on anything read from the block,
			// and casts the pointer to that kind's native struct. The caller must pass the block
			// that ToNative produced from this same sample, or the cast reads the wrong layout.
			switch (kind)
			{
				case EffectSettingsImageResolution _: return Module1.ToManaged((CEffectSettingsImageResolution*)p);
				case EffectSettingsPageCurl _: return Module1.ToManaged((CEffectSettingsPageCurl*)p);
				case EffectSettingsPerspectiveShear _: return Module1.ToManaged((CEffectSettingsPerspectiveShear*)p);
				case EffectSettingsSpotlightMagnify _: return Module1.ToManaged((CEffectSettingsSpotlightMagnify*)p);
				case EffectSettingsBorder _: return Module1.ToManaged((CEffectSettingsBorder*)p);
				case EffectSettingsCaption _: return Module1.ToManaged((CEffectSettingsCaption*)p);
				case EffectSettingsColorAdjustment _: return Module1.ToManaged((CEffectSettingsColorAdjustment*)p);
				case EffectSettingsColorReplacement _: return Module1.ToManaged((CEffectSettingsColorReplacement*)p);
				case EffectSettingsEdge _: return Module1.ToManaged((CEffectSettingsEdge*)p);
				case EffectSettingsFilter _: return Module1.ToManaged((CEffectSettingsFilter*)p);
				case EffectSettingsRotation _: return Module1.ToManaged((CEffectSettingsRotation*)p);
				case EffectSettingsScale _: return Module1.ToManaged((CEffectSettingsScale*)p);
				case EffectSettingsShadow _: return Module1.ToManaged((CEffectSettingsShadow*)p);
				case EffectSettingsTrim _: return Module1.ToManaged((CEffectSettingsTrim*)p);
				case EffectSettingsWatermark _: return Module1.ToManaged((CEffectSettingsWatermark*)p);
			}
			// A kind with no case, such as UnknownEffect, ends here, with its type name as the
			// message.
			throw new ArgumentException(kind.GetType().Name);
		}

		/// <summary>Deletes a native object the way its native owner does: vtable slot 0, flags 1.</summary>
		internal static void Delete(void* p) => ((delegate*<void*, uint, void*>)(*(void***)p)[0])(p, 1u);

		/// <summary>
		/// Takes the pointer stored 4 bytes into the given slot, then reads the int 4 bytes into
		/// what that pointer addresses. Tests pass the address of a child member, such as
		/// &amp;shear-&gt;Border, and expect 2 while two blocks hold the child and 1 after one of
		/// them is deleted.
		/// </summary>
		static int Uses(void* sharedPtr) => *(int*)(*(byte**)((byte*)sharedPtr + 4) + 4);

		/// <summary>Equal public properties, compared member by member down through nested objects and lists.</summary>
		static void AssertEqualDeep(object expected, object actual, string path = "")
		{
			// Two nulls pass. A single null fails, and the message names where it happened, for
			// example "EffectSettingsEdge.Shadow is null on one side only".
			if (expected == null || actual == null)
			{
				Assert.True(expected == actual, path + " is null on one side only");
				return;
			}
			Type type = expected.GetType();
			// The runtime types must match exactly, so a subclass that comes back fails even if
			// its properties agree.
			Assert.Equal(type, actual.GetType());
			// Primitives, enums, strings and Size are treated as leaves and compared whole with
			// Equals instead of being walked property by property.
			if (type.IsPrimitive || type.IsEnum || expected is string || expected is Size)
			{
				Assert.True(expected.Equals(actual), $"{path}: expected {expected}, got {actual}");
			}
			else if (expected is IList list)
			{
				// ObservableCollection also implements IList, so Edge.Directions takes this
				// branch. The counts must match, then each pair of elements is compared with its
				// index added to the path, for example ".ColorReplacements[1].NewColor".
				var other = (IList)actual;
				Assert.Equal(list.Count, other.Count);
				for (int i = 0; i < list.Count; i++)
				{
					AssertEqualDeep(list[i], other[i], $"{path}[{i}]");
				}
			}
			else
			{
				// Any other object is walked through every public property that reflection
				// returns, and each property name is appended to the path. A deep mismatch is
				// therefore reported as, for example,
				// "EffectSettingsPerspectiveShear.Border.Width".
				foreach (var property in type.GetProperties())
				{
					AssertEqualDeep(property.GetValue(expected), property.GetValue(actual), path + "." + property.Name);
				}
			}
		}

		// ---- effect settings ----

		[Fact]
		public void EveryEffectKindRoundTripsThroughTheDispatcher()
		{
			foreach (EffectSettings effect in Samples())
			{
				// Each sample is converted through the single ToNative overload that takes the
				// base type, so this also checks that the dispatcher picks the right kind.
				CEffectSettings* native = Module1.ToNative(effect);
				// Reads the raw int 4 bytes into the block and compares it with the managed
				// EffectType, without going through any typed struct.
				Assert.Equal((int)effect.EffectType, *(int*)((byte*)native + 4));
				// The block is read back before it is deleted, so ToManaged must copy every value
				// into managed objects instead of keeping pointers into the block.
				AssertEqualDeep(effect, Back(effect, native), effect.GetType().Name);
				Delete(native);
			}
		}

		[Fact]
		public void UnknownEffectTypeGivesTheGenericBlockWithItsType()
		{
			// The type is not one of the known kinds, yet ToNative still returns a block, and that
			// block keeps the number 42.
			CEffectSettings* native = Module1.ToNative(new UnknownEffect());
			Assert.Equal(42, native->EffectType);
			// A null managed effect must give a null pointer, and there is nothing to delete.
			Assert.True(Module1.ToNative((EffectSettings)null) == null);
			Delete(native);
		}

		[Fact]
		public void NullChildrenStayNull()
		{
			// Border and Shadow are left unset, so they must come back null. The empty Directions
			// collection must come back as an empty list.
			var edge = new EffectSettingsEdge { Directions = new ObservableCollection<Direction>() };
			var native = (CEffectSettingsEdge*)Module1.ToNative((EffectSettings)edge);
			AssertEqualDeep(edge, Module1.ToManaged(native));
			Delete(native);
			// No ColorReplacements list is set here. Assert.Empty throws on null, so the list must
			// come back empty but not null.
			var replacement = (CEffectSettingsColorReplacement*)Module1.ToNative((EffectSettings)new EffectSettingsColorReplacement());
			Assert.Empty(Module1.ToManaged(replacement).ColorReplacements);
			Delete(replacement);
		}

		[Fact]
		public void CopyAssignSharesNestedChildrenWithReferenceCounts()
		{
			// @new only provides 64 raw bytes; blz is run on them before bma copies shear into
			// that memory.
			var shear = (CEffectSettingsPerspectiveShear*)Module1.ToNative(new EffectSettingsPerspectiveShear { Horizontal = 1, Border = Border(), Shadow = Shadow() });
			var copy = Module1.blz((CEffectSettingsPerspectiveShear*)Module1.@new(64));
			// Saves the first word of the copy before copying, so the test can show that bma
			// leaves it unchanged.
			void* vtable = *(void**)copy;
			Module1.bma(copy, shear);
			// Pointer equality means the children are shared with the copy, not cloned. Each
			// child's count is 2, and after shear is deleted the copy still holds a Border with
			// the original values and a count of 1.
			Assert.True(copy->Border == shear->Border && copy->Shadow == shear->Shadow);
			Assert.Equal(2, Uses(&shear->Border));
			Assert.Equal(2, Uses(&shear->Shadow));
			Assert.True(*(void**)copy == vtable, "+0 is kept");
			Delete(shear);
			Assert.Equal(1, Uses(&copy->Border));
			AssertEqualDeep(Border(), Module1.ToManaged(copy->Border));
			Delete(copy);

			var border = (CEffectSettingsBorder*)Module1.ToNative(Border());
			var borderCopy = Module1.ConstructEffectSettingsBorder((CEffectSettingsBorder*)Module1.@new(56));
			// For a border, the colour children are shared the same way: HighlightColor reaches a
			// count of 2, and the copy still converts correctly after the original is deleted.
			Module1.bmi(borderCopy, border);
			Assert.Equal(2, Uses(&border->HighlightColor));
			Delete(border);
			AssertEqualDeep(Border(), Module1.ToManaged(borderCopy));
			Delete(borderCopy);

			// Index 8 is the EffectSettingsEdge in Samples; reordering that list breaks this cast.
			var edgeSample = (EffectSettingsEdge)Samples()[8];
			var edge = (CEffectSettingsEdge*)Module1.ToNative(edgeSample);
			var edgeCopy = Module1.bnf((CEffectSettingsEdge*)Module1.@new(64));
			Module1.bng(edgeCopy, edge);
			// The first word of Directions differs between the original and the copy, so
			// directions are not shared, while Border is (a count of 2). The copy still converts
			// to the full edge sample after the original is gone.
			Assert.NotEqual(*(int*)&edge->Directions, *(int*)&edgeCopy->Directions);
			Assert.Equal(2, Uses(&edge->Border));
			Delete(edge);
			AssertEqualDeep(edgeSample, Module1.ToManaged(edgeCopy));
			Delete(edgeCopy);
		}

		[Fact]
		public void DeletingDestructorsFreeOnlyWhenBitZeroIsSet()
		{
			// The test relies on the allocator returning a just-freed 56-byte block on the next
			// request of the same size.
			var border = Module1.ConstructEffectSettingsBorder((CEffectSettingsBorder*)Module1.@new(56));
			// With flags 0 the object is destroyed but its memory stays allocated, so the next
			// allocation must return a different address.
			Module1.DeletingDestructor(border, 0u);
			void* other = Module1.@new(56);
			Assert.True(other != border, "flags 0 keeps the memory");
			// Frees the probe block so that it does not affect the reuse check below.
			Module1.delete(other, 56);
			// The object was already destroyed with flags 0, so it is rebuilt in the same memory
			// before being destroyed again with flags 1, which must free it.
			Module1.DeletingDestructor(Module1.ConstructEffectSettingsBorder(border), 1u);
			void* reused = Module1.@new(56);
			Assert.True(reused == border, "flags 1 frees it");
			Module1.delete(reused, 56);
		}

		// ---- document data ----

		[Fact]
		public void DocumentDataRoundTrips()
		{
			var color = Color(12, 34, 56);
			var nativeColor = Module1.ToNative(color);
			AssertEqualDeep(color, Module1.ToManaged(nativeColor));
			// Even a colour block is released through its vtable, like the effect blocks.
			Delete(nativeColor);

			var output = new ProgramOutputSettings { Executable = "paint.exe", DisplayName = "Paint", Parameters = "/p \"%1\"", IsImageOutput = true, IsVideoOutput = false, IsAnimatedGIFOutput = true };
			var nativeOutput = Module1.ToNative(output);
			AssertEqualDeep(output, Module1.ToManaged(nativeOutput));
			Delete(nativeOutput);

			// Every flag has a different value from its neighbours and FileSize has a fraction, so
			// a swapped or truncated field shows up in the comparison.
			var document = new DocumentInfo { FilePath = "C:\\a.png", Dimensions = new Size(640, 480), FileSize = 1234.5, IsAnimatedGif = true, IsImage = false, IsVideo = true, DurationInSeconds = 90, ShouldCleanupFile = true, ThumbnailHandle = (IntPtr)0x12345678, DocumentName = "a" };
			var nativeDocument = Module1.ToNative(document);
			// Checks two raw ints in the native layout: the int at byte 44 holds the thumbnail
			// handle value, and the int at byte 12 holds the width.
			Assert.Equal(0x12345678, *(int*)((byte*)nativeDocument + 44));
			Assert.Equal(640, *(int*)((byte*)nativeDocument + 12));
			AssertEqualDeep(document, Module1.ToManaged(nativeDocument));
			Delete(nativeDocument);
		}

		[Fact]
		public void SizeGoesToCSizeTruncatedAndBack()
		{
			CSize size = default;
			// This overload writes into storage owned by the caller, here a local, so nothing
			// needs deleting. The width 10.7 becomes 10, which shows truncation rather than
			// rounding.
			Module1.ToNative(&size, new Size(10.7, 3));
			Assert.Equal(new Size(10, 3), Module1.ToManaged(size));
		}

		[Fact]
		public void StringListAppendsIntoAReusedListAfterTheOldValues()
		{
			var native = Module1.ToNative(new StringListContainer { Values = new List<string> { "a", "b", "c" } });
			Assert.Equal(new[] { "a", "b", "c" }, Module1.ToManaged(native).Values);
			var reused = new StringListContainer { Values = new List<string> { "old" } };
			// CopyToManaged appends to the list it is given instead of clearing it, so "old" stays
			// first and the three native values follow it.
			Assert.Equal(new[] { "old", "a", "b", "c" }, Module1.CopyToManaged(native, reused).Values);
			Delete(native);
		}
	}
}
