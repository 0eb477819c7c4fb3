// Stand-in for the native engine: the native helpers the wrapper calls (allocation and delete,
// native strings and arrays, the C runtime's invalid-parameter handler and bitmaps), doing the
// real work on memory the stand-in allocates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using std;

namespace renviTra
{
	public static unsafe class Module1
	{
		private const int StringLengthOffset = 8;
		private const int RangeFirstOffset = 12;
		private const int RangeLastOffset = 20;
		private const int AnnotationSize = 240;
		private static readonly int[] AnnotationStringOffsets = { 28, 172 };
		private static readonly int[] AnnotationArrayOffsets = { 100, 144, 204 };

		private static readonly HashSet<IntPtr> mAllocated = new HashSet<IntPtr>();
		private static readonly char* mEmpty = (char*)New(sizeof(char));

		/// <summary>
		/// A zeroed block of size bytes, freed by delete.
		/// </summary>
		internal static void* New(int size)
		{
			IntPtr block = Marshal.AllocHGlobal(Math.Max(size, 1));
			for (int i = 0; i < size; i++)
			{
				((byte*)block)[i] = 0;
			}
			lock (mAllocated)
			{
				mAllocated.Add(block);
			}
			return (void*)block;
		}

		/// <summary>
		/// A zeroed native record of type T, freed by delete.
		/// </summary>
		public static T* New<T>() where T : unmanaged
		{
			return (T*)New(sizeof(T));
		}

		/// <summary>
		/// Frees a block that New allocated; null is a no-op. Freeing any other pointer, or the
		/// same block twice, throws instead of corrupting memory.
		/// </summary>
		public static void delete(void* block)
		{
			if (block == null)
			{
				return;
			}
			lock (mAllocated)
			{
				if (!mAllocated.Remove((IntPtr)block))
				{
					throw new InvalidOperationException("delete of a block that is not allocated");
				}
			}
			Marshal.FreeHGlobal((IntPtr)block);
		}

		/// <summary>
		/// Frees a data buffer.
		/// </summary>
		public static void DeleteBuffer(void* buffer)
		{
			delete(buffer);
		}

		/// <summary>
		/// The characters of a native string; a zeroed string reads as "".
		/// </summary>
		public static char* StringChars(NativeCString* text)
		{
			char* chars = *(char**)text;
			return chars != null ? chars : mEmpty;
		}

		/// <summary>
		/// Deep assignment: target gets its own copy of the source's characters.
		/// </summary>
		public static void AssignString(NativeCString* target, NativeCString* source)
		{
			if (target != source)
			{
				AssignChars(target, StringChars(source), *(int*)((byte*)source + StringLengthOffset));
			}
		}

		/// <summary>
		/// Destroys a native string, leaving it empty.
		/// </summary>
		public static void DestroyString(NativeCString* text)
		{
			delete(*(char**)text);
			*(char**)text = null;
			*(int*)((byte*)text + StringLengthOffset) = 0;
		}

		/// <summary>
		/// Sets a native string from a managed one, as the engine does when it loads a document.
		/// </summary>
		public static void AssignString(NativeCString* text, string value)
		{
			fixed (char* chars = value)
			{
				AssignChars(text, chars, value.Length);
			}
		}

		private static void AssignChars(NativeCString* text, char* chars, int length)
		{
			char* copy = (char*)New((length + 1) * sizeof(char));
			Buffer.MemoryCopy(chars, copy, length * sizeof(char), length * sizeof(char));
			delete(*(char**)text);
			*(char**)text = copy;
			*(int*)((byte*)text + StringLengthOffset) = length;
		}

		public static void AssignDashArray(StdDashArray* target, StdDashArray* source)
		{
			AssignArray(target, source);
		}

		public static void AssignNameArray(StdNameArray* target, StdNameArray* source)
		{
			AssignArray(target, source);
		}

		public static void AssignPropertyList(StdPropertyList* target, StdPropertyList* source)
		{
			AssignArray(target, source);
		}

		internal static void AssignNativeValue(NativeValueA* target, NativeValueA* source)
		{
			AssignArray(target, source);
		}

		/// <summary>
		/// Destroys the dash array inside a BorderEntry before it is deleted.
		/// </summary>
		public static void DestroyBorderEntry(BorderEntry* entry)
		{
			DestroyArray((byte*)entry + 12);
		}

		/// <summary>
		/// Destroys the name array inside a BorderStyle before it is deleted.
		/// </summary>
		public static void DestroyBorderStyle(BorderStyle* style)
		{
			DestroyArray((byte*)style + 8);
		}

		/// <summary>
		/// Destroys the property list of an AnnotImplementProperties before it is deleted.
		/// </summary>
		public static void DestroyImplementProperties(AnnotImplementProperties* properties)
		{
			DestroyArray(properties);
		}

		/// <summary>
		/// A native array (first, last and end pointers) gets a copy of the bytes, as the engine
		/// fills one.
		/// </summary>
		public static void AssignArray(void* array, byte[] bytes)
		{
			fixed (byte* first = bytes)
			{
				AssignBytes((byte**)array, first, bytes.Length);
			}
		}

		/// <summary>
		/// The bytes a native array holds.
		/// </summary>
		public static byte[] ArrayBytes(void* array)
		{
			byte** pointers = (byte**)array;
			byte[] bytes = new byte[pointers[1] - pointers[0]];
			if (bytes.Length != 0)
			{
				Marshal.Copy((IntPtr)pointers[0], bytes, 0, bytes.Length);
			}
			return bytes;
		}

		/// <summary>
		/// A NativeBufferRange gets a copy of the bytes, as the engine fills an image's data.
		/// </summary>
		public static void AssignRange(NativeBufferRange* range, byte[] bytes)
		{
			byte** first = (byte**)((byte*)range + RangeFirstOffset);
			byte** last = (byte**)((byte*)range + RangeLastOffset);
			delete(*first);
			*first = null;
			*last = null;
			if (bytes.Length != 0)
			{
				*first = (byte*)New(bytes.Length);
				Marshal.Copy(bytes, 0, (IntPtr)(*first), bytes.Length);
				*last = *first + bytes.Length;
			}
		}

		private static void AssignArray(void* target, void* source)
		{
			if (target != source)
			{
				byte** pointers = (byte**)source;
				AssignBytes((byte**)target, pointers[0], pointers[1] - pointers[0]);
			}
		}

		private static void AssignBytes(byte** array, byte* bytes, long size)
		{
			byte* copy = null;
			if (size != 0)
			{
				copy = (byte*)New((int)size);
				Buffer.MemoryCopy(bytes, copy, size, size);
			}
			delete(array[0]);
			array[0] = copy;
			array[1] = copy + size;
			array[2] = copy + size;
		}

		private static void DestroyArray(void* array)
		{
			byte** pointers = (byte**)array;
			delete(pointers[0]);
			pointers[0] = pointers[1] = pointers[2] = null;
		}

		/// <summary>
		/// Whether a colour is valid: its byte at 28.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsColorValid(AnnotColor* color)
		{
			return *((byte*)color + 28) != 0;
		}

		/// <summary>
		/// Assignment of the 240-byte Annotation part: plain fields are copied, and the strings at
		/// 28 and 172 and the arrays at 100, 144 and 204 are deep-copied.
		/// </summary>
		public static void AssignAnnotation(Annotation* target, Annotation* source)
		{
			if (target == source)
			{
				return;
			}
			byte* to = (byte*)target;
			byte* from = (byte*)source;
			byte* saved = stackalloc byte[AnnotationSize];
			Buffer.MemoryCopy(to, saved, AnnotationSize, AnnotationSize);
			Buffer.MemoryCopy(from, to, AnnotationSize, AnnotationSize);
			// The target keeps its own storage, which the deep copies then replace.
			foreach (int offset in AnnotationStringOffsets)
			{
				Buffer.MemoryCopy(saved + offset, to + offset, sizeof(NativeCString), sizeof(NativeCString));
				AssignString((NativeCString*)(to + offset), (NativeCString*)(from + offset));
			}
			foreach (int offset in AnnotationArrayOffsets)
			{
				Buffer.MemoryCopy(saved + offset, to + offset, sizeof(StdDashArray), sizeof(StdDashArray));
				AssignArray(to + offset, from + offset);
			}
		}

		/// <summary>
		/// The C runtime's invalid-parameter handler: reports a CriticalError with EINVAL (22) and
		/// returns.
		/// </summary>
		public static void _invalid_parameter_noinfo()
		{
			MessageChannel.Report(ErrorMessageType.CriticalError, 22, "Invalid parameter");
		}

		/// <summary>
		/// A bitmap from 24-bit RGB pixels, three bytes a pixel with no row padding; null when the
		/// size does not fit.
		/// </summary>
		public static Bitmap CreateBitmap(uint width, uint height, void* pixels, uint size)
		{
			if (width == 0 || height == 0 || size != width * height * 3)
			{
				return null;
			}
			return ToBitmap((int)width, (int)height, (byte*)pixels, null);
		}

		/// <summary>
		/// A 32-bit ARGB bitmap from 24-bit RGB pixels whose alpha is a one-byte-a-pixel mask of the
		/// same width and height; null when a size does not fit.
		/// </summary>
		public static Bitmap CreateMaskedBitmap(uint width, uint height, void* pixels, uint pixelSize, void* mask, uint maskSize)
		{
			if (width == 0 || height == 0 || pixelSize != width * height * 3 || maskSize != width * height)
			{
				return null;
			}
			return ToBitmap((int)width, (int)height, (byte*)pixels, (byte*)mask);
		}

		private static Bitmap ToBitmap(int width, int height, byte* pixels, byte* mask)
		{
			PixelFormat format = mask == null ? PixelFormat.Format24bppRgb : PixelFormat.Format32bppArgb;
			int step = mask == null ? 3 : 4;
			Bitmap bitmap = new Bitmap(width, height, format);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int index = y * width + x;
					byte* rgb = pixels + index * 3;
					byte* pixel = (byte*)data.Scan0 + y * data.Stride + x * step;
					// Bitmaps keep blue, green, red (and alpha) in that order.
					pixel[0] = rgb[2];
					pixel[1] = rgb[1];
					pixel[2] = rgb[0];
					if (mask != null)
					{
						pixel[3] = mask[index];
					}
				}
			}
			bitmap.UnlockBits(data);
			return bitmap;
		}
	}
}
