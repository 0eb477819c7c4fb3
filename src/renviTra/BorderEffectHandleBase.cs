/*
 * Wraps a raw pointer to a native BorderEffect so managed code can read and write its fields in
 * place. The base handle only stores the pointer and sets it to null on disposal. The owned
 * subclass adds a flag that decides whether disposal also deletes the native object through
 * Module1.delete before the base clears the pointer. ClrBorderEffect passes false for that flag,
 * so disposing it never frees the native memory. Its properties read fixed offsets: an int at 0,
 * an int at 4 and a byte at 8.
 */
using System;
using System.Runtime.InteropServices;

namespace renviTra
{
	namespace nsPdfEditor
	{
		namespace Interop
		{
			namespace detail
			{
				public abstract class BorderEffectHandleBase : IDisposable
				{
					private unsafe global::renviTra.BorderEffect* mPointer;

					unsafe public BorderEffectHandleBase(global::renviTra.BorderEffect* ptr)
					{
						this.mPointer = ptr;
					}

					unsafe private void ReleaseOnFinalize()
					{
						mPointer = null;
					}


					unsafe private void Release()
					{
						mPointer = null;
					}

					protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
					{
						if (disposing)
						{
						Release();
						}
						else
						{
						ReleaseOnFinalize();
						}
					}

					unsafe protected global::renviTra.BorderEffect* GetPointer()
					{
						return mPointer;
					}


					unsafe protected global::renviTra.BorderEffect* GetReference()
					{
						return mPointer;
					}

					public void  Dispose()
					{
						this.Dispose(true);
						GC.SuppressFinalize(this);
					}

					/// <summary>
					/// Dereferences other, so converting a null handle throws
					/// NullReferenceException instead of yielding null.
					/// </summary>
					unsafe public static implicit operator global::renviTra.BorderEffect*(BorderEffectHandleBase other)
					{
						return other.mPointer;
					}

				}

				public abstract class OwnedBorderEffectHandle : global::renviTra.nsPdfEditor.Interop.detail.BorderEffectHandleBase
				{
					private bool mNeedRelease;

					unsafe public OwnedBorderEffectHandle(global::renviTra.BorderEffect* ptr, [MarshalAs(UnmanagedType.U1)]  bool needRelease) : base(ptr)
					{
						this.mNeedRelease = needRelease;
					}

					unsafe private void ReleaseOnFinalize()
					{
						if (this.mNeedRelease)
						{
						global::renviTra.Module1.delete((void*)GetPointer());
						}
						this.mNeedRelease = false;

					}


					unsafe private void Release()
					{
						if (this.mNeedRelease)
						{
						global::renviTra.Module1.delete((void*)GetPointer());
						}
						// Cleared so that a second Dispose cannot delete the same native object
						// twice.
						this.mNeedRelease = false;

					}

					/// <summary>
					/// Release must run before the base call, because GetPointer has to still
					/// return the pointer and base.Dispose sets it to null; the finally still
					/// clears it if delete throws.
					/// </summary>
					protected override void Dispose([MarshalAs(UnmanagedType.U1)]  bool disposing)
					{
						if (disposing)
						{
							try
							{
							Release();
							return;
							}
							finally
							{
							 base.Dispose(true);
							}
						}
						try
						{
						ReleaseOnFinalize();
						return;
						}
						finally
						{
						 base.Dispose(false);
						}

					}
				}
			}


		}

	}
}

namespace nsPDFEditor_CLR
{
	public partial class ClrBorderEffect : global::renviTra.nsPdfEditor.Interop.detail.OwnedBorderEffectHandle
	{
		unsafe public ClrBorderEffect(global::renviTra.BorderEffect* ins) : base(ins, false)
		{
		}

		unsafe public bool Valid
		{
			// Any nonzero byte at offset 8 reads as true, while the setter only ever writes 1 or
			// 0.
			[return: MarshalAs(UnmanagedType.U1)]
			get{			return *(byte*)((nint)GetReference() + 8) != 0;}
			[param: MarshalAs(UnmanagedType.U1)]
			set{if (value)
{
				*(byte*)((nint)GetReference() + 8) = 1;
		}
		else
		{
				*(byte*)((nint)GetReference() + 8) = 0;
		}
		}

		}

		unsafe public ClrBorderEffectEnum Name
		{
			get{			return (ClrBorderEffectEnum)(*(int*)GetReference());}
			set{*(int*)GetReference() = (int)value;}
		}

		unsafe public int Intensity
		{
			// Adding 1 to an int pointer moves 4 bytes, which is the same offset the setter
			// writes.
			get{			return (*((int*)GetReference() + 1));}
			set{*(int*)((nint)GetReference() + 4) = value;}
		}

		unsafe private global::renviTra.BorderEffect* mBorderEffect
		{
			get{			return GetReference();}
		}
	}
}
