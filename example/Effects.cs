/*
 * Round-trips each effect settings view model through the native converters and back, then does
 * the same for a colour, program output settings, document info and a string list. Both sides are
 * rendered with EffectsDescribe, a reflection walk over public properties, and the two strings are
 * compared. Each native object is freed through its own vtable deleting destructor once its line
 * has been printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using GeneratedClasses;
using SnagitCommonDotNet;
using SnagitCommonDotNet.EffectVms;
using SnagitCommonDotNet.Outputs;
using SnagitCommonDotNet.ProgramOutput;
using WPFCommonControls;

partial class Program
{
	/// <summary>
	/// Its type value matches no case in EffectsBack, so its round trip ends with back set to null.
	/// </summary>
	sealed class UnknownEffect : EffectSettings
	{
		public UnknownEffect() : base((EffectType)42) { }
	}

	static InteropColor EffectsColor(int r, int g, int b) => new InteropColor { Red = r, Green = g, Blue = b };

	// Public properties, nested objects in braces and lists in brackets.
	static string EffectsDescribe(object value)
	{
		if (value == null) return "null";
		if (value is string text) return "\"" + text + "\"";
		// Lists recurse element by element, so a list of colour replacements prints as brace
		// groups inside brackets.
		if (value is IList list) return "[" + string.Join(", ", list.Cast<object>().Select(EffectsDescribe)) + "]";
		Type type = value.GetType();
		// Size is printed whole through its own ToString rather than walked property by property.
		if (type.IsPrimitive || type.IsEnum || value is Size) return value.ToString();
		// EffectType is left out because the CopyToManaged methods do not copy it back. The new
		// object's value comes from its constructor, so comparing it would test nothing. Property
		// order comes from GetProperties and is the same for both objects of one type.
		return "{" + string.Join(", ", type.GetProperties().Where(p => p.Name != "EffectType").Select(p => p.Name + "=" + EffectsDescribe(p.GetValue(value)))) + "}";
	}

	// The native object back through the ToManaged of its kind.
	static unsafe object EffectsBack(EffectSettings kind, CEffectSettings* p)
	{
		// Each case casts the native pointer to the layout of the same kind as the managed object.
		// Any kind not listed, such as UnknownEffect, falls through to null.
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
		return null;
	}

	// The native owner's delete: vtable slot 0, the scalar deleting destructor, with flags 1.
	static unsafe void EffectsDelete(void* p) => ((delegate*<void*, uint, void*>)(*(void***)p)[0])(p, 1u);

	static unsafe void Effects()
	{
		// border and shadow are shared objects. They appear in the list and also nested inside the
		// perspective shear and edge settings, so each is converted more than once.
		var border = new EffectSettingsBorder { Is3DBorder = true, MainColor = EffectsColor(255, 0, 0), HighlightColor = EffectsColor(255, 128, 128), ShadowColor = EffectsColor(64, 0, 0), Width = 3, ShadowWidth = 1.5 };
		var shadow = new EffectSettingsShadow { Size = 5, Color = EffectsColor(0, 0, 0), Direction = Direction.Bottom };
		var effects = new List<EffectSettings>
		{
			new EffectSettingsImageResolution { Resolution = 300 },
			new EffectSettingsPageCurl { Size = 12, Direction = Direction.Right },
			new EffectSettingsPerspectiveShear { Type = PerspectiveType.Shear, Horizontal = 0.25, Vertical = -0.5, Border = border, Shadow = shadow },
			new EffectSettingsSpotlightMagnify { Magnification = 2, Dim = 0.3, Blur = 4, HasDropShadow = true, HorizontalOffset = 11, VerticalOffset = 22 },
			border,
			new EffectSettingsCaption
			{
				IncludeUserName = true, IncludeTimeDate = true, TimeFormat = "HH:mm", DateFormat = "yyyy-MM-dd", CustomTimeFormat = "h tt", CustomDateFormat = "d MMM", DateTimeOrder = TimeStampOrder.DateFirst, IncludeAppName = true,
				ImageCaption = new CaptionOptions { HasBorder = true, BorderColor = EffectsColor(1, 1, 1), TextColor = EffectsColor(2, 2, 2), BackgroundColor = EffectsColor(3, 3, 3), ShadowColor = EffectsColor(4, 4, 4), OutlineColor = EffectsColor(5, 5, 5), FontHeight = 14, FontWeight = 700, FontItalic = 1, FontPitchFamily = 34, FontFaceName = "Segoe", Caption = "hello" },
			},
			new EffectSettingsColorAdjustment { Brightness = 0.1, Contrast = 0.2, Hue = 0.3, Saturation = 0.4, Gamma = 0.5 },
			new EffectSettingsColorReplacement { ColorReplacements = new List<EffectColorReplacement> { new EffectColorReplacement { OldColor = EffectsColor(255, 0, 0), NewColor = EffectsColor(0, 255, 0), ColorReplacementMode = ColorReplacementMode.AllButSingle, ColorAccuracy = 0.75 }, new EffectColorReplacement { OldColor = EffectsColor(1, 2, 3), NewColor = EffectsColor(4, 5, 6), ColorAccuracy = 0.5 } } },
			new EffectSettingsEdge { Size = 3.5, Type = EdgeType.Bevel, Directions = new ObservableCollection<Direction> { Direction.Top, Direction.Left }, BevelDirection = Direction.Right, Border = border, Shadow = shadow },
			new EffectSettingsFilter { CurrentFilterType = FilterType.Sepia, Intensity = 80 },
			new EffectSettingsRotation { Angle = 270, ResizeImage = true },
			new EffectSettingsScale { EffectScaleType = ScaleType.Pixels, KeepAspectRatio = true, TargetWidth = 640, TargetHeight = 480, ScalePercentageWidth = 50, ScalePercentageHeight = 75 },
			shadow,
			new EffectSettingsTrim { AutoTrim = true, Left = 1, Top = 2, Right = 3, Bottom = 4 },
			new EffectSettingsWatermark { FilePath = "C:\\mark.png", HorizontalOffset = 5, VerticalOffset = 6, ImageScale = 0.5, Emboss = true, EmbossDirection = Direction.Top, EmbossDepth = 2, Overlay = true, UseTransparentColor = true, TransparentColor = EffectsColor(9, 9, 9) },
			new UnknownEffect(),
		};
		foreach (EffectSettings effect in effects)
		{
			// The native object's own EffectType field is printed beside the managed one, so a
			// type written wrongly by a converter shows on the same line.
			CEffectSettings* native = Module1.ToNative(effect);
			object back = EffectsBack(effect, native);
			// A null back is labelled as the generic block. Otherwise the two descriptions are
			// compared, and DIFFERENT marks a property that did not survive the trip.
			string same = back == null ? "generic 8-byte block, type only" : EffectsDescribe(back) == EffectsDescribe(effect) ? "equal" : "DIFFERENT";
			Console.WriteLine($"effect {effect.EffectType} -> native type {native->EffectType} -> back ({same}): {EffectsDescribe(back)}");
			// The delete comes last because the WriteLine above still reads native->EffectType.
			EffectsDelete(native);
		}

		var color = EffectsColor(12, 34, 56);
		CInteropColor* nativeColor = Module1.ToNative(color);
		Console.WriteLine($"InteropColor -> back: {EffectsDescribe(Module1.ToManaged(nativeColor))}");
		EffectsDelete(nativeColor);

		var output = new ProgramOutputSettings { Executable = "paint.exe", DisplayName = "Paint", Parameters = "/p \"%1\"", IsImageOutput = true, IsAnimatedGIFOutput = true };
		CProgramOutputSettings* nativeOutput = Module1.ToNative(output);
		Console.WriteLine($"ProgramOutputSettings -> back: {EffectsDescribe(Module1.ToManaged(nativeOutput))}");
		EffectsDelete(nativeOutput);

		// Dimensions go native as int width and height, which truncate toward zero, so 640.9 comes
		// back as 640. ThumbnailHandle travels as a 32-bit int.
		var document = new DocumentInfo { FilePath = "C:\\a.png", Dimensions = new Size(640.9, 480), FileSize = 1234.5, IsImage = true, DurationInSeconds = 90, ThumbnailHandle = (IntPtr)0x1234, DocumentName = "a" };
		CDocumentInfo* nativeDocument = Module1.ToNative(document);
		Console.WriteLine($"DocumentInfo -> back: {EffectsDescribe(Module1.ToManaged(nativeDocument))}");
		EffectsDelete(nativeDocument);

		CStringListContainer* nativeList = Module1.ToNative(new StringListContainer { Values = new List<string> { "a", "b" } });
		var reused = new StringListContainer { Values = new List<string> { "old" } };
		// CopyToManaged appends without clearing. With native values a and b, the count is (end -
		// begin) / 4 = 2, so the reused list ends as old, a, b.
		Console.WriteLine($"StringListContainer -> back into a list holding \"old\": {EffectsDescribe(Module1.CopyToManaged(nativeList, reused))}");
		EffectsDelete(nativeList);
	}
}
