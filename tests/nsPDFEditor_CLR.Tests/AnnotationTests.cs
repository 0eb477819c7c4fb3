/*
 * Exercises the managed annotation wrappers over native records made by ClrAnnotFactory. The
 * factory picks a wrapper class per annotation kind. Property getters and setters read and write
 * fields of that record. Setters that take another wrapper copy its data, arrays and strings
 * included, into the annotation's own storage rather than keeping the source's pointers. Many
 * checks write straight into the record at a byte offset through Native or Module1 and then read
 * the value back through a wrapper property, which pins the layout the wrappers expect.
 */
using System;
using System.Collections.Generic;
using renviTra;
using Xunit;

namespace nsPDFEditor_CLR.Tests
{
    public unsafe class AnnotationTests
    {
        [Fact]
        public void FactoryGivesEachSupportedKindItsWrapperAndKind()
        {
            // Several kinds share one wrapper class: Highlight, Underline and StrikeOut map to
            // ClrTextMarkupAnnot, Square and Circle share one, and Polygon and PolyLine share one.
            var wrappers = new Dictionary<ClrAnnotTypesEnum, Type>
            {
                { ClrAnnotTypesEnum.Highlight, typeof(ClrTextMarkupAnnot) },
                { ClrAnnotTypesEnum.Underline, typeof(ClrTextMarkupAnnot) },
                { ClrAnnotTypesEnum.StrikeOut, typeof(ClrTextMarkupAnnot) },
                { ClrAnnotTypesEnum.Text, typeof(ClrTextAnnot) },
                { ClrAnnotTypesEnum.FreeText, typeof(ClrFreeTextAnnot) },
                { ClrAnnotTypesEnum.Link, typeof(ClrLinkAnnot) },
                { ClrAnnotTypesEnum.Line, typeof(ClrLineAnnot) },
                { ClrAnnotTypesEnum.Square, typeof(ClrSquareCircleAnnot) },
                { ClrAnnotTypesEnum.Circle, typeof(ClrSquareCircleAnnot) },
                { ClrAnnotTypesEnum.Polygon, typeof(ClrPolyAnnot) },
                { ClrAnnotTypesEnum.PolyLine, typeof(ClrPolyAnnot) },
                { ClrAnnotTypesEnum.Ink, typeof(ClrInkAnnot) },
                { ClrAnnotTypesEnum.Popup, typeof(ClrPopupAnnot) },
            };
            foreach (var wrapper in wrappers)
            {
                ClrAnnotation annot = ClrAnnotFactory.GetAnnot(wrapper.Key);
                Assert.IsType(wrapper.Value, annot);
                // Type is checked as well as the class, because a shared wrapper class alone
                // cannot tell, for example, Square from Circle.
                Assert.Equal(wrapper.Key, annot.Type);
            }
            // The factory has no wrapper for Stamp, so GetAnnot returns null rather than a bare
            // ClrAnnotation.
            Assert.Null(ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Stamp));
        }

        [Fact]
        public void CommonPropertiesAndEquality()
        {
            ClrAnnotation annot = ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Highlight);
            // Flags is a bit set: two flags combined round-trip as one value.
            annot.Flags = ClrAnnotFlagsEnum.Print | ClrAnnotFlagsEnum.NoZoom;
            annot.ModifiedDate = 20261214L;
            annot.StructParent = 7;
            // Contents and Name are filled by writing native strings at offsets 28 and 172 of the
            // record; the asserts below show the getters read those fields.
            Native.SetString(annot.op_Implicit(), 28, "contents");
            Native.SetString(annot.op_Implicit(), 172, "name");
            Assert.Equal(ClrAnnotFlagsEnum.Print | ClrAnnotFlagsEnum.NoZoom, annot.Flags);
            Assert.Equal(20261214L, annot.ModifiedDate);
            Assert.Equal(7, annot.StructParent);
            Assert.Equal("contents", annot.Contents);
            Assert.Equal("name", annot.Name);

            var same = new ClrAnnotation(annot.op_Implicit(), null);
            // == and the typed Equals compare the native pointer, so a second wrapper over the
            // same record is equal to the first and hashes alike.
            Assert.True(same == annot);
            Assert.True(same.Equals(annot));
            Assert.Equal(annot.GetHashCode(), same.GetHashCode());
            // Equals(object) also compares wrapper classes. A plain ClrAnnotation and a
            // ClrTextMarkupAnnot over one pointer are unequal, while two ClrTextMarkupAnnot
            // wrappers over it are equal.
            Assert.False(same.Equals((object)annot));
            Assert.True(annot.Equals((object)new ClrTextMarkupAnnot((TextMarkupAnnot*)annot.op_Implicit(), null)));
            // Each factory call allocates a new record, so a second Highlight has a different
            // pointer.
            Assert.True(annot != ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Highlight));

            // The factory gives no parent page, so mPage has none to read.
            Assert.True(new PageReader(annot.op_Implicit(), null).Page == null);
            // The ClrAnnotation constructor stores the parent's native page in mPage: passing a
            // ClrPage gives back exactly page.op_Implicit().
            var page = new ClrPage(Module1.New<Page>());
            Assert.True(new PageReader(annot.op_Implicit(), page).Page == page.op_Implicit());
        }

        /// <summary>
        /// Subclass used only to read the protected mPage field from a test.
        /// </summary>
        private class PageReader : ClrAnnotation
        {
            public PageReader(Annotation* ins, ClrPage parent) : base(ins, parent) { }

            public Page* Page => mPage;
        }

        [Fact]
        public void ColorFollowsItsSpaceAndAlphaNeedsFlagAndValue()
        {
            // The Color property of an Ink annotation is a view over that annotation's colour
            // record, so values set through it persist.
            ClrAnnotColor color = ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Ink).Color;
            // The length of Color follows ColorSpace: Gray gives 1 component, RGB 3 and CMYK 4.
            // ColorSpace must be set before reading Color, because the component count read back
            // depends on it.
            color.ColorSpace = ClrColorSpecification.Gray;
            color.Color = new[] { 0.5f };
            Assert.Equal(new[] { 0.5f }, color.Color);
            color.ColorSpace = ClrColorSpecification.RGB;
            color.Color = new[] { 0.1f, 0.2f, 0.3f };
            Assert.Equal(new[] { 0.1f, 0.2f, 0.3f }, color.Color);
            color.ColorSpace = ClrColorSpecification.CMYK;
            color.Color = new[] { 0.1f, 0.2f, 0.3f, 0.4f };
            Assert.Equal(new[] { 0.1f, 0.2f, 0.3f, 0.4f }, color.Color);
            // With ColorSpace Unknown, the Color getter returns null even though components are
            // still stored.
            color.ColorSpace = ClrColorSpecification.Unknown;
            Assert.Null(color.Color);
            color.Valid = true;
            Assert.True(color.Valid);

            // Setting the flag alone still reads false. Only after a value is written at offset 24
            // of the colour record does Valid report true, and clearing the flag makes it false
            // again even with a value present.
            color.Alpha.Valid = true;
            Assert.False(color.Alpha.Valid);
            *(float*)((byte*)color.op_Implicit() + 24) = 0.5f;
            Assert.True(color.Alpha.Valid);
            Assert.Equal(0.5f, color.Alpha.Alpha);
            color.Alpha.Valid = false;
            Assert.False(color.Alpha.Valid);
        }

        [Fact]
        public void BorderSettersCopyIntoTheAnnotationsOwnStorage()
        {
            ClrAnnotation annot = ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Square);
            // A separate native BorderEntry serves as the source, so the test can change it after
            // assignment.
            BorderEntry* entry = Module1.New<BorderEntry>();
            var source = new ClrBorderEntry(entry) { BorderWidth = 3, HorizontalCornerRadius = 1, VerticalConnerRadius = 2, Valid = true };
            // This gives the source entry a native byte array, reached through the pointer at
            // offset 12.
            Module1.AssignArray((byte*)entry + 12, new byte[] { 1, 2, 3 });
            // The Border setter copies width, both radii, Valid and the array contents into the
            // annotation's own record.
            annot.Border = source;
            **(byte**)((byte*)entry + 12) = 9;
            // The source array's first byte was just overwritten with 9, yet the annotation's copy
            // at offset 100 still holds 1, 2, 3. This proves the array was copied, not shared.
            ClrBorderEntry border = annot.Border;
            Assert.Equal(new[] { 3, 1, 2 }, new[] { border.BorderWidth, border.HorizontalCornerRadius, border.VerticalConnerRadius });
            Assert.True(border.Valid);
            Assert.Equal(new byte[] { 1, 2, 3 }, Module1.ArrayBytes((byte*)annot.op_Implicit() + 100));

            // Clone gives an owned BorderStyle that is separate from the Line annotation's own
            // one.
            ClrBorderStyle style = ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Line).BorderStyle.Clone();
            style.Style = ClrBorderStylesEnum.Dashed;
            style.Width = 4;
            style.Valid = true;
            Module1.AssignArray((byte*)style.op_Implicit() + 8, new byte[] { 5, 6 });
            // The BorderStyle setter copies style, width, Valid and the array at offset 8 into the
            // annotation's record at offset 144.
            annot.BorderStyle = style;
            **(byte**)((byte*)style.op_Implicit() + 8) = 9;
            // Disposing the owned clone frees its record and array. The asserts after this only
            // pass because the annotation holds its own copy.
            style.Dispose();
            Assert.Equal(ClrBorderStylesEnum.Dashed, annot.BorderStyle.Style);
            Assert.Equal(4, annot.BorderStyle.Width);
            Assert.True(annot.BorderStyle.Valid);
            Assert.Equal(new byte[] { 5, 6 }, Module1.ArrayBytes((byte*)annot.op_Implicit() + 144));
            // The annotation's names were not freed with the source's.
            Module1.DestroyBorderStyle(annot.BorderStyle.op_Implicit());
        }

        [Fact]
        public void CloneIsAnIndependentOwnedCopy()
        {
            // This is a view over the Line annotation's own BorderStyle, not an owned copy.
            ClrBorderStyle original = ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Line).BorderStyle;
            original.Width = 2;
            original.Valid = true;
            Module1.AssignArray((byte*)original.op_Implicit() + 8, new byte[] { 7 });
            // Cloning through ICloneable gives an owned copy with its own record and its own
            // array.
            var copy = (ClrBorderStyle)((ICloneable)original).Clone();
            copy.Width = 5;
            **(byte**)((byte*)copy.op_Implicit() + 8) = 8;
            // Changing the copy's width and its first array byte left the original's 2 and 7
            // untouched.
            Assert.Equal(2, original.Width);
            Assert.True(copy.Valid);
            Assert.Equal(new byte[] { 7 }, Module1.ArrayBytes((byte*)original.op_Implicit() + 8));
            // The pointer is saved before Dispose so it can be checked after the wrapper has
            // released it.
            BorderStyle* copied = copy.op_Implicit();
            copy.Dispose();
            // Module1.delete throws InvalidOperationException here, which shows Dispose has
            // already freed the copied record.
            Assert.Throws<InvalidOperationException>(() => Module1.delete(copied));
        }

        [Fact]
        public void ImpPropertiesSetterCopiesTheListAndValidByte()
        {
            ClrAnnotation annot = ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Text);
            AnnotImplementProperties* properties = Module1.New<AnnotImplementProperties>();
            // The list pointer is the record's first field, so the array is assigned at offset 0.
            Module1.AssignArray(properties, new byte[] { 4, 5 });
            // The ImpProperties setter copies the list bytes and the Valid flag into the
            // annotation.
            annot.ImpProperties = new ClrAnnotImplementProperties(properties) { Valid = true };
            **(byte**)properties = 9;
            Assert.True(annot.ImpProperties.Valid);
            // The annotation still holds 4, 5 even though the source's first byte was changed to 9
            // just before.
            Assert.Equal(new byte[] { 4, 5 }, Module1.ArrayBytes(annot.ImpProperties.op_Implicit()));
        }

        [Fact]
        public void MarkupProperties()
        {
            // The cast holds because the factory returns ClrTextAnnot for Text.
            var text = (ClrTextAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Text);
            // Author, Subject and RichTextPopup read native strings at offsets 240, 280 and 360,
            // which lie past the fields of the base annotation.
            Native.SetString(text.op_Implicit(), 240, "author");
            Native.SetString(text.op_Implicit(), 280, "subject");
            Native.SetString(text.op_Implicit(), 360, "<p>rich</p>");
            text.CreateDate = 42L;
            text.Alpha = 0.25f;
            text.ReplyType = ClrRTRelationshipEnum.Reply;
            // BorderEffect, InnerColor and ExData return views over the annotation's own records,
            // so writes through the returned objects show on later reads of the property.
            text.BorderEffect.Name = ClrBorderEffectEnum.Cloudy;
            text.BorderEffect.Intensity = 2;
            text.BorderEffect.Valid = true;
            text.InnerColor.ColorSpace = ClrColorSpecification.RGB;
            text.InnerColor.Color = new[] { 1f, 0f, 0f };
            text.ExData.EnumExData = ClrMarkupExDataEnum.Unknown;
            text.ExData.Valid = true;

            Assert.Equal("author", text.Author);
            Assert.Equal("subject", text.Subject);
            Assert.Equal("<p>rich</p>", text.RichTextPopup);
            Assert.Equal(42L, text.CreateDate);
            Assert.Equal(0.25f, text.Alpha);
            Assert.Equal(ClrRTRelationshipEnum.Reply, text.ReplyType);
            Assert.Equal(ClrBorderEffectEnum.Cloudy, text.BorderEffect.Name);
            Assert.Equal(2, text.BorderEffect.Intensity);
            Assert.True(text.BorderEffect.Valid);
            Assert.Equal(new[] { 1f, 0f, 0f }, text.InnerColor.Color);
            Assert.Equal(ClrMarkupExDataEnum.Unknown, text.ExData.EnumExData);
            Assert.True(text.ExData.Valid);
            // On a fresh annotation, InReplyTo returns a wrapper whose pointer is null, not a null
            // wrapper.
            Assert.True(text.InReplyTo.op_Implicit() == null);
        }

        [Fact]
        public void PopupIsEmbeddedAndItsSetterCopies()
        {
            var text = (ClrTextAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Text);
            // A fresh Text annotation already carries a Popup-typed popup. It is embedded at
            // offset 400 of the Text record, not allocated separately.
            Assert.Equal(ClrAnnotTypesEnum.Popup, text.Popup.Type);
            Assert.True(text.Popup.op_Implicit() == (PopupAnnot*)((byte*)text.op_Implicit() + 400));

            var source = (ClrPopupAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Popup);
            source.IsOpen = true;
            source.Valid = true;
            source.Flags = ClrAnnotFlagsEnum.Print;
            Native.SetString(source.op_Implicit(), 28, "popup");
            // The Popup setter copies flags, open state, Valid and the Contents string. Changing
            // the source's contents afterwards is not seen.
            text.Popup = source;
            Native.SetString(source.op_Implicit(), 28, "changed");
            ClrPopupAnnot popup = text.Popup;
            Assert.True(popup.IsOpen);
            Assert.True(popup.Valid);
            Assert.Equal(ClrAnnotFlagsEnum.Print, popup.Flags);
            Assert.Equal("popup", popup.Contents);

            // Assigning the embedded popup onto itself keeps its values, so the setter copes when
            // source and destination are the same record.
            text.Popup = text.Popup;
            Assert.True(text.Popup.IsOpen);
            Assert.Equal("popup", text.Popup.Contents);
        }

        [Fact]
        public void TextAnnotationStateFollowsItsModel()
        {
            var text = (ClrTextAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Text);
            text.TextName = ClrTextNameEnum.Key;
            text.IsOpen = true;
            Assert.Equal(ClrTextNameEnum.Key, text.TextName);
            Assert.True(text.IsOpen);

            // states is a live view, so each write through it shows in text.AnnotState.
            ClrAnnotStates states = text.AnnotState;
            // StateModel selects how State is read: Review uses ReviewState and MigarationStatus
            // uses MigarationState.
            states.StateModel = ClrStateModelEnum.Review;
            states.State = new ClrAnnotStates.States { ReviewState = ClrReviewStateEnum.Rejected };
            Assert.True(text.AnnotState.Valid);
            Assert.Equal(ClrReviewStateEnum.Rejected, text.AnnotState.State.ReviewState);
            states.StateModel = ClrStateModelEnum.MigarationStatus;
            states.State = new ClrAnnotStates.States { MigarationState = ClrMigarationStateEnum.None };
            Assert.Equal(ClrMigarationStateEnum.None, text.AnnotState.State.MigarationState);
            // With StateModel Unknown, Valid reads false and the state reads as
            // default(ClrMarkStateEnum), whatever was assigned.
            states.StateModel = ClrStateModelEnum.Unknown;
            states.State = new ClrAnnotStates.States { MarkState = ClrMarkStateEnum.Unmarked };
            Assert.False(text.AnnotState.Valid);
            Assert.Equal(default(ClrMarkStateEnum), text.AnnotState.State.MarkState);
        }

        [Fact]
        public void LineAnnotationParts()
        {
            var line = (ClrLineAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Line);
            line.Cap.Cap = true;
            line.Cap.Pos = ClrLineCapPosEnum.Top;
            // The cap offset pair may hold negative values.
            line.Cap.CapOffset = new[] { 3, -4 };
            line.Intent = ClrLineIntentEnum.LineDimension;
            line.EndingStyle = new[] { ClrLineEndingStylesEnum.OpenArrow, ClrLineEndingStylesEnum.Slash };
            // The leader is compared by value at the later assert, so all three numbers must
            // round-trip.
            line.LineLeader = new ClrLineLeader(-2, 5, 6);
            line.Measure.Type = ClrMeasureTypeEnum.None;
            line.Measure.Valid = true;

            Assert.True(line.Cap.Cap);
            Assert.Equal(ClrLineCapPosEnum.Top, line.Cap.Pos);
            Assert.Equal(new[] { 3, -4 }, line.Cap.CapOffset);
            Assert.Equal(ClrLineIntentEnum.LineDimension, line.Intent);
            Assert.Equal(new[] { ClrLineEndingStylesEnum.OpenArrow, ClrLineEndingStylesEnum.Slash }, line.EndingStyle);
            Assert.Equal(new ClrLineLeader(-2, 5, 6), line.LineLeader);
            Assert.Equal(ClrMeasureTypeEnum.None, line.Measure.Type);
            Assert.True(line.Measure.Valid);
            *(int*)((byte*)line.op_Implicit() + 832) = -1;
            // LineLeaderExtension is unsigned: the int -1 written at offset 832 reads back as
            // 4294967295 (2^32 − 1), so the getter reinterprets the bits with no sign check.
            Assert.Equal(4294967295u, line.LineLeader.LineLeaderExtension);
        }

        [Fact]
        public void SquareCircleAndPolygonParts()
        {
            var square = (ClrSquareCircleAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Square);
            // All four rect differences round-trip in order.
            square.RectDifferences = new[] { 1f, 2f, 3f, 4f };
            Assert.Equal(new[] { 1f, 2f, 3f, 4f }, square.RectDifferences);

            var poly = (ClrPolyAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.PolyLine);
            poly.Intent = ClrPolyIntentEnum.PolyLineDimension;
            poly.LineEndingStyle = new[] { ClrLineEndingStylesEnum.Circle, ClrLineEndingStylesEnum.Diamond };
            poly.Measure.Type = ClrMeasureTypeEnum.RL;
            poly.Measure.Valid = true;
            Assert.Equal(ClrPolyIntentEnum.PolyLineDimension, poly.Intent);
            Assert.Equal(new[] { ClrLineEndingStylesEnum.Circle, ClrLineEndingStylesEnum.Diamond }, poly.LineEndingStyle);
            // A poly annotation's Measure is embedded at offset 820 of its record, not allocated
            // separately.
            Assert.True(poly.Measure.op_Implicit() == (Measure*)((byte*)poly.op_Implicit() + 820));
            Assert.True(poly.Measure.Valid);
        }

        [Fact]
        public void LinkPropertiesAndActionUriCopy()
        {
            var link = (ClrLinkAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Link);
            link.LinkType = ClrLinkTypeEnum.URI;
            link.HighlightMode = ClrLinkHighlightingModeEnum.Push;
            Assert.Equal(ClrLinkTypeEnum.URI, link.LinkType);
            Assert.Equal(ClrLinkHighlightingModeEnum.Push, link.HighlightMode);

            // A separate native ActionURI holds the URI string at offset 0 and serves as the
            // source.
            ActionURI* action = Module1.New<ActionURI>();
            Native.SetString(action, 0, "https://example.org/");
            // The setter copies the URI and IsMap into the link's embedded ActionURI at offset
            // 284. Overwriting the source's first character with 'X' afterwards leaves the link's
            // URI unchanged.
            link.ActionURI = new ClrActionURI(action) { IsMap = true };
            **(char**)action = 'X';
            Assert.Equal("https://example.org/", link.ActionURI.URI);
            Assert.True(link.ActionURI.IsMap);
            Assert.True(link.ActionURI.op_Implicit() == (ActionURI*)((byte*)link.op_Implicit() + 284));
        }

        [Fact]
        public void FreeTextProperties()
        {
            var freeText = (ClrFreeTextAnnot)ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.FreeText);
            // DefaultAppearanceStr and DefaultStyleStr read native strings at offsets 400 and 436
            // of the FreeText record.
            Native.SetString(freeText.op_Implicit(), 400, "/Helv 12 Tf");
            Native.SetString(freeText.op_Implicit(), 436, "font: 12pt");
            freeText.Quarding = ClrFreeTextQuaddingEnum.Centered;
            freeText.Intent = ClrFreeTextIntentEnum.FreeTextCallout;
            freeText.LineEnding = ClrLineEndingStylesEnum.ROpenArrow;
            Assert.Equal("/Helv 12 Tf", freeText.DefaultAppearanceStr);
            Assert.Equal("font: 12pt", freeText.DefaultStyleStr);
            Assert.Equal(ClrFreeTextQuaddingEnum.Centered, freeText.Quarding);
            Assert.Equal(ClrFreeTextIntentEnum.FreeTextCallout, freeText.Intent);
            Assert.Equal(ClrLineEndingStylesEnum.ROpenArrow, freeText.LineEnding);
        }
    }
}
